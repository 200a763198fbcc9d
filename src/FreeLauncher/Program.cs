using System;
using System.Windows.Forms;

namespace FreeLauncher
{
    internal static class Program
    {
        /// <summary>
        /// Runs the default Form2, the splash, as the startup form.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(My.MyProject.Forms.Form2);
        }
    }
}

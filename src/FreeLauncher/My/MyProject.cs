using System.Windows.Forms;

namespace FreeLauncher.My
{
    /// <summary>
    /// Visual Basic's default form instances, which the converted forms still call: each form is
    /// made on first use and made anew once the old one is disposed.
    /// </summary>
    internal static class MyProject
    {
        internal static class Forms
        {
            private static Form1 _Form1;
            private static Form2 _Form2;
            private static Form3 _Form3;

            public static Form1 Form1 => GetInstance(ref _Form1);
            public static Form2 Form2 => GetInstance(ref _Form2);
            public static Form3 Form3 => GetInstance(ref _Form3);

            private static T GetInstance<T>(ref T instance) where T : Form, new()
            {
                if (instance == null || instance.IsDisposed)
                    instance = new T();
                return instance;
            }
        }
    }
}

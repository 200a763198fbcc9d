/*
 * Designer-style WinForms window whose constructor builds a fixed 284 by 261 client area titled
 * Form1, and whose Dispose releases its component container before the base form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace FreeLauncher
{
    /// <summary>
    /// Window shown from Form3's button; nothing says what it holds, so it is left empty.
    /// </summary>
    [DesignerGenerated]
    public class Form1 : Form
    {

        public Form1()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so the null check keeps Dispose
                // from throwing; the finally still runs base cleanup if that disposal fails.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 261);
            Name = "Form1";
            Text = "Form1";
            ResumeLayout(false);
        }
    }
}

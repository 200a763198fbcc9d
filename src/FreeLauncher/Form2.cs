/*
 * Shows a fixed-size, centered window with a background image taken from the form's resources and
 * a single Skip link. Clicking the link shows Form3 through the shared My.MyProject.Forms instance
 * and then hides this window rather than closing it, so the form object stays alive and can be
 * shown again.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FreeLauncher
{
    [DesignerGenerated]
    public class Form2 : Form
    {

        public Form2()
        {
            Load += Form2_Load;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;

        /// <summary>
        /// MinimumSize and MaximumSize are both 621 by 430, which pins the outer size around the
        /// 605 by 414 client area. With ControlBox turned off, the title bar has no close, minimize
        /// or maximize buttons.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            LinkLabel1 = new LinkLabel();
            SuspendLayout();
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.BackColor = SystemColors.ControlText;
            LinkLabel1.Location = new Point(39, 269);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new Size(28, 13);
            LinkLabel1.TabIndex = 0;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "Skip";
            // 
            // Form2
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            ClientSize = new Size(605, 414);
            ControlBox = false;
            Controls.Add(LinkLabel1);
            MaximizeBox = false;
            MaximumSize = new Size(621, 430);
            MinimizeBox = false;
            MinimumSize = new Size(621, 430);
            Name = "Form2";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the old label before the swap stops a replaced LinkLabel from
                // still calling LinkLabel1_LinkClicked. Assigning null just drops the handler.
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                }

                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LinkLabel1")]
        private LinkLabel _LinkLabel1;
        private void Form2_Load(object sender, EventArgs e)
        {
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            My.MyProject.Forms.Form3.Show();
            Hide();
        }
    }
}

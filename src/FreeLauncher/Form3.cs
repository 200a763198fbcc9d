/*
 * Shows a small fixed-size error window with a stretched background image, a message label and one
 * button. Pressing the button hides this window and shows the shared Form1 instance from
 * My.MyProject.Forms. The form is hidden rather than disposed, so it can be shown again. Only the
 * button is wired to an event, so the Label1 setter does nothing but store the field.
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
    public class Form3 : Form
    {

        public Form3()
        {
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
        /// Controls are configured between SuspendLayout and ResumeLayout so that layout runs once
        /// at the end. Equal minimum and maximum sizes of 246 by 117 fix the window around its 230
        /// by 78 client area. The label font passes 204 as its GDI character set, which is the
        /// Cyrillic set used by the label and button text.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            Label1 = new Label();
            Button1 = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 204);
            Label1.Location = new Point(81, 24);
            Label1.Name = "Label1";
            Label1.Size = new Size(63, 20);
            Label1.TabIndex = 0;
            Label1.Text = "нельзя";
            // 
            // Button1
            // 
            Button1.Location = new Point(85, 47);
            Button1.Name = "Button1";
            Button1.Size = new Size(55, 22);
            Button1.TabIndex = 1;
            Button1.Text = "ПОН";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Form3
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(230, 78);
            Controls.Add(Button1);
            Controls.Add(Label1);
            MaximizeBox = false;
            MaximumSize = new Size(246, 117);
            MinimizeBox = false;
            MinimumSize = new Size(246, 117);
            Name = "Form3";
            Text = "error";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Unhooking Click from the previous button before replacing it keeps a discarded
                // button from still running Button1_Click.
                if (_Button1 != null)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button1")]
        private Button _Button1;
        private void Button1_Click(object sender, EventArgs e)
        {
            Hide();
            My.MyProject.Forms.Form1.Show();
        }
    }
}

/*
 * Asks for a password and stores it in Declarations.ThePassWord. The OK button or the Return key
 * stores the trimmed text and closes the form. Escape stores an empty string and closes it.
 * Closing the form any other way leaves ThePassWord unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    [DesignerGenerated()]
    public partial class PassWordForm : Form
    {
        private IContainer components;

        private TextBox _PasswordText;

        private Button _Button1;

        private TextBox _TextBox2;

        public PassWordForm()
        {
            // KeyDown is attached to the form itself. Together with KeyPreview it sees Return and
            // Escape even while the text box has focus.
            KeyDown += PassWordForm_KeyDown;
            Load += PassWordForm_Load;
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only managed components are released, and only when disposing is true. The base
                // class always runs, even if that release throws.
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            PasswordText = new TextBox();
            Button1 = new Button();
            TextBox2 = new TextBox();
            SuspendLayout();
            // 
            // PasswordText
            // 
            PasswordText.Location = new Point(12, 12);
            PasswordText.Name = "PasswordText";
            PasswordText.UseSystemPasswordChar = true;
            PasswordText.Size = new Size(143, 20);
            PasswordText.TabIndex = 0;
            // 
            // Button1
            // 
            Button1.Location = new Point(107, 82);
            Button1.Name = "Button1";
            Button1.Size = new Size(48, 24);
            Button1.TabIndex = 1;
            Button1.Text = "OK";
            Button1.UseVisualStyleBackColor = true;
            // 
            // TextBox2
            // 
            TextBox2.Location = new Point(13, 35);
            TextBox2.Multiline = true;
            TextBox2.Name = "TextBox2";
            TextBox2.ReadOnly = true;
            TextBox2.Size = new Size(141, 41);
            TextBox2.TabIndex = 2;
            TextBox2.Text = "Enter the password to use to access this radio's user interface.";
            TextBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // PassWordForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(160, 110);
            Controls.Add(TextBox2);
            Controls.Add(Button1);
            Controls.Add(PasswordText);
            KeyPreview = true;
            Name = "PassWordForm";
            Text = "Password";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox PasswordText
        {
            get
            {
                return _PasswordText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PasswordText = value;
            }
        }

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The setter moves the Click handler from the old button to the new one, so
                // Button1_Click is attached exactly once. Because InitializeComponent assigns
                // through this property, the OK button is wired when the form is built.
                EventHandler val = Button1_Click;
                if (_Button1 is not null)
                {
                    _Button1.Click -= val;
                }

                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += val;
                }
            }
        }

        internal virtual TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Trimming drops leading and trailing spaces, so an entry of only spaces is stored as
            // an empty string.
            Declarations.ThePassWord = PasswordText.Text.Trim();

            Close();
        }

        private void PassWordForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Declarations.ThePassWord = PasswordText.Text.Trim();

                Close();
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape stores an empty string, which a caller cannot tell apart from an
                // all-space entry.
                Declarations.ThePassWord = "";
                Close();
            }
        }

        private void PassWordForm_Load(object sender, EventArgs e)
        {
        }
    }
}

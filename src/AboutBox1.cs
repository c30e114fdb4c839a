using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    [DesignerGenerated()]
    public partial class AboutBox1 : Form
    {
        private IContainer components;

        private Label _LabelProductName;

        private Label _LabelVersion;

        private Label _LabelCopyright;

        private Button _OKButton;

        public AboutBox1()
        {
            // Subscribing before InitializeComponent is fine because Load fires only when the form
            // is first shown, and by then every label exists.
            Load += AboutBox1_Load;
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Components are released only on an explicit Dispose (disposing true), not from
                // the finalizer. base.Dispose sits in the finally so the form's own handle and
                // controls are released even if components.Dispose throws.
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
            LabelProductName = new Label();
            LabelVersion = new Label();
            LabelCopyright = new Label();
            OKButton = new Button();
            SuspendLayout();
            // 
            // LabelProductName
            // 
            LabelProductName.Location = new Point(12, 12);
            LabelProductName.Name = "LabelProductName";
            LabelProductName.Size = new Size(260, 20);
            // 
            // LabelVersion
            // 
            LabelVersion.Location = new Point(12, 36);
            LabelVersion.Name = "LabelVersion";
            LabelVersion.Size = new Size(260, 20);
            // 
            // LabelCopyright
            // 
            LabelCopyright.Location = new Point(12, 60);
            LabelCopyright.Name = "LabelCopyright";
            LabelCopyright.Size = new Size(260, 20);
            // 
            // OKButton
            // 
            OKButton.DialogResult = DialogResult.Cancel;
            OKButton.Location = new Point(197, 90);
            OKButton.Name = "OKButton";
            OKButton.Size = new Size(75, 23);
            OKButton.TabIndex = 0;
            OKButton.Text = "&OK";
            // 
            // AboutBox1
            // 
            AcceptButton = OKButton;
            CancelButton = OKButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 125);
            Controls.Add(LabelProductName);
            Controls.Add(LabelVersion);
            Controls.Add(LabelCopyright);
            Controls.Add(OKButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        internal virtual Label LabelProductName
        {
            get
            {
                return _LabelProductName;
            }

            // Synchronized makes the setter lock on the form instance while it runs; the getter
            // takes no lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LabelProductName = value;
            }
        }

        internal virtual Label LabelVersion
        {
            get
            {
                return _LabelVersion;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LabelVersion = value;
            }
        }

        internal virtual Label LabelCopyright
        {
            get
            {
                return _LabelCopyright;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LabelCopyright = value;
            }
        }

        internal virtual Button OKButton
        {
            get
            {
                return _OKButton;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The handler moves from the old button to the new one. The assignment in
                // InitializeComponent is therefore what connects OKButton_Click, and a replaced or
                // nulled button keeps no handler.
                EventHandler val = OKButton_Click;
                if (_OKButton is not null)
                {
                    _OKButton.Click -= val;
                }

                _OKButton = value;
                if (_OKButton is not null)
                {
                    _OKButton.Click += val;
                }
            }
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            // Name, version and copyright come from the assembly's attributes.
            Assembly asm = typeof(AboutBox1).Assembly;
            var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            var copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            Text = "About " + product.Product;
            LabelProductName.Text = product.Product;
            LabelVersion.Text = "Version " + asm.GetName().Version.ToString();
            LabelCopyright.Text = copyright is null ? "" : copyright.Copyright;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Close also covers a form opened with Show, where the button's DialogResult alone
            // would not close it.
            Close();
        }
    }
}

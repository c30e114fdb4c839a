/*
 * A plain window holding one read-only, multiline text box with both scroll bars, docked to fill
 * the client area. The form sets no text of its own, so its content can only come through the
 * internal TextBox1 property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    [DesignerGenerated()]
    public partial class TextViewer : Form
    {
        private IContainer components;

        private TextBox _TextBox1;

        public TextViewer()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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
            TextBox1 = new TextBox();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.Dock = DockStyle.Fill;
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.ScrollBars = ScrollBars.Both;
            // 
            // TextViewer
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 300);
            Controls.Add(TextBox1);
            Name = "TextViewer";
            Text = "Text Viewer";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            // Synchronized locks on the form instance during the assignment; reads through the
            // getter take no lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }
    }
}

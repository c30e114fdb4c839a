/*
 * Keeps a running log of raw received bytes in a read-only Courier New text box, but only while
 * the window is visible. CR becomes a line break, LF is dropped, printable ASCII is shown as is
 * and every other byte appears as a hex code. A close by the user only hides the form, so the
 * instance and the text it has collected survive until it is shown again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    [DesignerGenerated()]
    public partial class WMXform : Form
    {
        private IContainer components;

        private TextBox _WMXText;

        public WMXform()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, so it governs every close of the
            // finished form.
            FormClosing += WMXform_FormClosing;
        }

        // A user close only hides the window, as the other tool windows do, so File > WMX can show it again.
        private void WMXform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as application exit, shutdown or an owner closing, go
            // through normally. If they were cancelled too, the form would block those exits.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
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
            WMXText = new TextBox();
            SuspendLayout();
            // 
            // WMXText
            // 
            WMXText.Dock = DockStyle.Fill;
            WMXText.Font = new Font("Courier New", 9f);
            WMXText.Multiline = true;
            WMXText.Name = "WMXText";
            WMXText.ReadOnly = true;
            WMXText.ScrollBars = ScrollBars.Vertical;
            // 
            // WMXform
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 300);
            Controls.Add(WMXText);
            Name = "WMXform";
            Text = "WMX";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox WMXText
        {
            get
            {
                return _WMXText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _WMXText = value;
            }
        }

        /// <summary>
        /// Takes one received byte and shows it while the window is open: printable bytes as
        /// they are, others as a two-digit hex code in angle brackets; CR starts a new line.
        /// </summary>
        public void InputWMXchars(byte TheByte)
        {
            // Bytes arriving while the window is hidden are dropped, not buffered, so nothing
            // received in that time appears later.
            if (!Visible)
                return;
            if (TheByte == 13)
            {
                WMXText.AppendText("\r\n");
            }
            else if (TheByte >= 32 && TheByte < 127)
            {
                // Only 32 to 126 count as printable, so DEL (127) falls through to the hex branch
                // as "<7F>".
                WMXText.AppendText(((char)TheByte).ToString());
            }
            else if (TheByte != 10)
            {
                // LF (10) is skipped, so a CR LF pair produces one line break. Other bytes become
                // two upper-case hex digits, e.g. 27 gives "<1B>" and 200 gives "<C8>".
                WMXText.AppendText("<" + TheByte.ToString("X2") + ">");
            }
        }
    }
}

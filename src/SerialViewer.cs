/*
 * Lists received bytes in a read-only two-column grid that fills the window, one row per byte: the
 * character, then its numeric value. Each call to UpdateRXviewer appends a row and scrolls to it,
 * and the form keeps no other state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    [DesignerGenerated()]
    public partial class SerialViewer : Form
    {
        private IContainer components;

        private DataGridView _DataGridViewRX;

        public SerialViewer()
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
            DataGridViewRX = new DataGridView();
            ((ISupportInitialize)DataGridViewRX).BeginInit();
            SuspendLayout();
            // 
            // DataGridViewRX
            // 
            DataGridViewRX.AllowUserToAddRows = false;
            DataGridViewRX.ColumnCount = 2;
            DataGridViewRX.Columns[0].HeaderText = "Char";
            DataGridViewRX.Columns[1].HeaderText = "ASCII";
            DataGridViewRX.Dock = DockStyle.Fill;
            DataGridViewRX.Name = "DataGridViewRX";
            DataGridViewRX.ReadOnly = true;
            DataGridViewRX.RowHeadersVisible = false;
            // 
            // SerialViewer
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(240, 400);
            Controls.Add(DataGridViewRX);
            Name = "SerialViewer";
            Text = "Serial Viewer";
            ((ISupportInitialize)DataGridViewRX).EndInit();
            ResumeLayout(false);
        }

        internal virtual DataGridView DataGridViewRX
        {
            get
            {
                return _DataGridViewRX;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DataGridViewRX = value;
            }
        }

        /// <summary>
        /// Adds one received byte to the grid: the character as received and its decimal value.
        /// The caller refreshes the grid once per buffer.
        /// </summary>
        public void UpdateRXviewer(char TheChar, int AsciiValue)
        {
            // Control characters get an empty cell and only the number identifies them. A received
            // CR gives "" and 13, while 'A' gives "A" and 65.
            string shown = char.IsControl(TheChar) ? "" : TheChar.ToString();
            // AllowUserToAddRows is off, so there is no trailing new-row placeholder and the
            // returned index is the last row.
            int row = DataGridViewRX.Rows.Add(shown, AsciiValue);
            // Making the new row the first displayed one keeps the view on the newest byte,
            // scrolling on every call.
            DataGridViewRX.FirstDisplayedScrollingRowIndex = row;
        }
    }
}

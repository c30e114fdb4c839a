/*
 * A form holding a grid, an interval box and a counter label, whose timer is started in the
 * constructor and raises NumOfIntervals by one on each tick, shown in the label. Editing the
 * interval box resets the timer period only when the text parses to a value that is valid for it.
 * A user close hides the form instead of disposing it, so the count keeps running. Resizing keeps
 * the grid 100 pixels shorter than the form.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RadioManager
{
    [DesignerGenerated()]
    public class IDlist : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is null if InitializeComponent never ran; Timer1 was created with
                // this container, so disposing it disposes the timer too.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.TB_IntervalTime = new System.Windows.Forms.TextBox();
            this.LBL_IntervalCount = new System.Windows.Forms.Label();
            this.TB_Interval = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            //DataGridView1
            //
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.DataGridView1.Location = new System.Drawing.Point(0, 0);
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.Size = new System.Drawing.Size(424, 324);
            this.DataGridView1.TabIndex = 0;
            //
            //TB_IntervalTime
            //
            this.TB_IntervalTime.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.TB_IntervalTime.Location = new System.Drawing.Point(29, 356);
            this.TB_IntervalTime.Name = "TB_IntervalTime";
            this.TB_IntervalTime.Size = new System.Drawing.Size(55, 20);
            this.TB_IntervalTime.TabIndex = 1;
            //
            //LBL_IntervalCount
            //
            this.LBL_IntervalCount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.LBL_IntervalCount.AutoSize = true;
            this.LBL_IntervalCount.Location = new System.Drawing.Point(121, 359);
            this.LBL_IntervalCount.Name = "LBL_IntervalCount";
            this.LBL_IntervalCount.Size = new System.Drawing.Size(39, 13);
            this.LBL_IntervalCount.TabIndex = 2;
            this.LBL_IntervalCount.Text = "Label1";
            //
            //TB_Interval
            //
            this.TB_Interval.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.TB_Interval.AutoSize = true;
            this.TB_Interval.Location = new System.Drawing.Point(26, 340);
            this.TB_Interval.Name = "TB_Interval";
            this.TB_Interval.Size = new System.Drawing.Size(42, 13);
            this.TB_Interval.TabIndex = 3;
            this.TB_Interval.Text = "Interval";
            //
            //IDlist
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 393);
            this.Controls.Add(this.TB_Interval);
            this.Controls.Add(this.LBL_IntervalCount);
            this.Controls.Add(this.TB_IntervalTime);
            this.Controls.Add(this.DataGridView1);
            this.Name = "IDlist";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual DataGridView DataGridView1 {
            get {
                return _DataGridView1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _DataGridView1 = value;
            }
        }

        private DataGridView _DataGridView1;
        internal virtual TextBox TB_IntervalTime {
            get {
                return _TB_IntervalTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // The handler is detached from the old box before the new one is stored, so it
                // stays attached once, to the current box only; InitializeComponent assigns
                // through this setter, which is how the wiring happens.
                System.EventHandler handler = TB_IntervalTime_TextChanged;
                if (_TB_IntervalTime != null) {
                    _TB_IntervalTime.TextChanged -= handler;
                }

                _TB_IntervalTime = value;
                if (_TB_IntervalTime != null) {
                    _TB_IntervalTime.TextChanged += handler;
                }
            }
        }

        private TextBox _TB_IntervalTime;
        internal virtual Label LBL_IntervalCount {
            get {
                return _LBL_IntervalCount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _LBL_IntervalCount = value;
            }
        }

        private Label _LBL_IntervalCount;
        internal virtual Label TB_Interval {
            get {
                return _TB_Interval;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TB_Interval = value;
            }
        }

        private Label _TB_Interval;
        internal virtual Timer Timer1 {
            get {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // Same detach-then-attach pattern as TB_IntervalTime, so Timer1_Tick runs for the
                // current timer only.
                System.EventHandler handler = Timer1_Tick;
                if (_Timer1 != null) {
                    _Timer1.Tick -= handler;
                }

                _Timer1 = value;
                if (_Timer1 != null) {
                    _Timer1.Tick += handler;
                }
            }
        }

        private Timer _Timer1;
        /// <summary>
        /// Ticks counted since construction; it is never reset.
        /// </summary>
        public int NumOfIntervals;
        /// <summary>
        /// Timer period in seconds.
        /// </summary>
        public float IntervalSize;

        public IDlist()
        {
            this.FormClosing += this.IDlist_FormClosing;
            this.Load += this.IDlist_Load;
            this.Resize += this.IDlist_Resize;
            NumOfIntervals = 0;
            IntervalSize = 10;
            // Timer1 and TB_IntervalTime exist only after this call, so the lines that use them
            // must follow it.
            InitializeComponent();
            // Seconds to milliseconds, e.g. 10 gives 10000.
            Timer1.Interval = checked((int)Math.Round((double)(IntervalSize * 1000)));
            Timer1.Start();
            // Setting Text raises TextChanged, which parses "10" and sets the same 10000 ms
            // interval again.
            TB_IntervalTime.Text = IntervalSize.ToString();
        }

        private void IDlist_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // A user close only hides the form and cancels the close, so the same instance and its
                // interval count survive and can be shown again.
                if (e.CloseReason != CloseReason.UserClosing)
                    return;
                this.Hide();
                e.Cancel = true;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                ProjectData.ClearProjectError();
            }
        }

        private void IDlist_Load(object sender, EventArgs e)
        {
        }

        private void Timer1_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // At int.MaxValue the checked add throws; the catch drops it, so the counter and
                // label stay at that value.
                NumOfIntervals = checked(NumOfIntervals + 1);
                LBL_IntervalCount.Text = NumOfIntervals.ToString();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                ProjectData.ClearProjectError();
            }
        }

        private void TB_IntervalTime_TextChanged(System.Object sender, System.EventArgs e)
        {
            float fValue;
            try
            {
                // Empty or non-numeric text throws and leaves fValue at 0, which the test below
                // rejects, so the timer keeps its old period.
                fValue = Convert.ToSingle(TB_IntervalTime.Text);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                fValue = 0;
                ProjectData.ClearProjectError();
            }
            // Accepts values above 0.1 s whose millisecond count fits an int, so the cast below
            // cannot overflow; e.g. "2.5" gives 2500 ms, while "0.05" or "abc" change nothing.
            if (fValue > 0.1 && (double)fValue * 1000 <= int.MaxValue)
            {
                IntervalSize = fValue;
                Timer1.Interval = checked((int)Math.Round((double)(IntervalSize * 1000)));
            }
        }

        private void IDlist_Resize(System.Object sender, System.EventArgs e)
        {
            // Form height includes its border and title bar; the 100 pixels left below the grid
            // hold the bottom-anchored interval controls.
            DataGridView1.Height = this.Height - 100;
        }
    }
}

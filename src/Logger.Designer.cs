#pragma warning disable 1591

namespace RadioManager
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Logger : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            this.SplitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.GroupBox2 = new global::System.Windows.Forms.GroupBox();
            this.LBL_BytesLogged = new global::System.Windows.Forms.Label();
            this.Label1 = new global::System.Windows.Forms.Label();
            this.GroupBox1 = new global::System.Windows.Forms.GroupBox();
            this.LB_InsertDT = new global::System.Windows.Forms.Label();
            this.UD_StampInterval = new global::System.Windows.Forms.NumericUpDown();
            this.CB_InsertTimestamp = new global::System.Windows.Forms.CheckBox();
            this.GB_LogDir = new global::System.Windows.Forms.GroupBox();
            this.Button1 = new global::System.Windows.Forms.Button();
            this.BUT_ChangeLogFile = new global::System.Windows.Forms.Button();
            this.TB_LogFileName = new global::System.Windows.Forms.TextBox();
            this.BUT_StartLog = new global::System.Windows.Forms.Button();
            this.Timer1 = new global::System.Windows.Forms.Timer(this.components);
            this.CB_StampAll = new global::System.Windows.Forms.CheckBox();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.UD_StampInterval).BeginInit();
            this.GB_LogDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new global::System.Drawing.Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.GroupBox2);
            this.SplitContainer1.Panel1.Controls.Add(this.GroupBox1);
            this.SplitContainer1.Panel1.Controls.Add(this.GB_LogDir);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.BUT_StartLog);
            this.SplitContainer1.Size = new global::System.Drawing.Size(484, 288);
            this.SplitContainer1.SplitterDistance = 237;
            this.SplitContainer1.TabIndex = 0;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.LBL_BytesLogged);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Location = new global::System.Drawing.Point(244, 101);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new global::System.Drawing.Size(222, 100);
            this.GroupBox2.TabIndex = 2;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Statistics";
            // 
            // LBL_BytesLogged
            // 
            this.LBL_BytesLogged.AutoSize = true;
            this.LBL_BytesLogged.Location = new global::System.Drawing.Point(108, 25);
            this.LBL_BytesLogged.Name = "LBL_BytesLogged";
            this.LBL_BytesLogged.Size = new global::System.Drawing.Size(39, 13);
            this.LBL_BytesLogged.TabIndex = 1;
            this.LBL_BytesLogged.Text = "Label2";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new global::System.Drawing.Point(21, 25);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(75, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Bytes Logged:";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.CB_StampAll);
            this.GroupBox1.Controls.Add(this.LB_InsertDT);
            this.GroupBox1.Controls.Add(this.UD_StampInterval);
            this.GroupBox1.Controls.Add(this.CB_InsertTimestamp);
            this.GroupBox1.Location = new global::System.Drawing.Point(14, 102);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new global::System.Drawing.Size(211, 132);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Log Options";
            // 
            // LB_InsertDT
            // 
            this.LB_InsertDT.AutoSize = true;
            this.LB_InsertDT.Location = new global::System.Drawing.Point(12, 86);
            this.LB_InsertDT.Name = "LB_InsertDT";
            this.LB_InsertDT.Size = new global::System.Drawing.Size(173, 13);
            this.LB_InsertDT.TabIndex = 2;
            this.LB_InsertDT.Text = "Insert Timestamp Interval(Seconds)";
            // 
            // UD_StampInterval
            // 
            this.UD_StampInterval.Location = new global::System.Drawing.Point(31, 106);
            this.UD_StampInterval.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.UD_StampInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UD_StampInterval.Name = "UD_StampInterval";
            this.UD_StampInterval.Size = new global::System.Drawing.Size(122, 20);
            this.UD_StampInterval.TabIndex = 1;
            this.UD_StampInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // CB_InsertTimestamp
            // 
            this.CB_InsertTimestamp.AutoSize = true;
            this.CB_InsertTimestamp.Location = new global::System.Drawing.Point(15, 66);
            this.CB_InsertTimestamp.Name = "CB_InsertTimestamp";
            this.CB_InsertTimestamp.Size = new global::System.Drawing.Size(138, 17);
            this.CB_InsertTimestamp.TabIndex = 0;
            this.CB_InsertTimestamp.Text = "Insert Date/Time in Log";
            this.CB_InsertTimestamp.UseVisualStyleBackColor = true;
            // 
            // GB_LogDir
            // 
            this.GB_LogDir.Controls.Add(this.Button1);
            this.GB_LogDir.Controls.Add(this.BUT_ChangeLogFile);
            this.GB_LogDir.Controls.Add(this.TB_LogFileName);
            this.GB_LogDir.Location = new global::System.Drawing.Point(12, 12);
            this.GB_LogDir.Name = "GB_LogDir";
            this.GB_LogDir.Size = new global::System.Drawing.Size(462, 82);
            this.GB_LogDir.TabIndex = 0;
            this.GB_LogDir.TabStop = false;
            this.GB_LogDir.Text = "Log File";
            // 
            // Button1
            // 
            this.Button1.Location = new global::System.Drawing.Point(339, 44);
            this.Button1.Name = "Button1";
            this.Button1.Size = new global::System.Drawing.Size(116, 23);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "Explore Log Directory";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // BUT_ChangeLogFile
            // 
            this.BUT_ChangeLogFile.Location = new global::System.Drawing.Point(14, 44);
            this.BUT_ChangeLogFile.Name = "BUT_ChangeLogFile";
            this.BUT_ChangeLogFile.Size = new global::System.Drawing.Size(116, 23);
            this.BUT_ChangeLogFile.TabIndex = 1;
            this.BUT_ChangeLogFile.Text = "Change Log File";
            this.BUT_ChangeLogFile.UseVisualStyleBackColor = true;
            // 
            // TB_LogFileName
            // 
            this.TB_LogFileName.Location = new global::System.Drawing.Point(12, 19);
            this.TB_LogFileName.Name = "TB_LogFileName";
            this.TB_LogFileName.Size = new global::System.Drawing.Size(443, 20);
            this.TB_LogFileName.TabIndex = 0;
            // 
            // BUT_StartLog
            // 
            this.BUT_StartLog.Location = new global::System.Drawing.Point(17, 9);
            this.BUT_StartLog.Name = "BUT_StartLog";
            this.BUT_StartLog.Size = new global::System.Drawing.Size(100, 30);
            this.BUT_StartLog.TabIndex = 0;
            this.BUT_StartLog.Text = "Start Logging";
            this.BUT_StartLog.UseVisualStyleBackColor = true;
            // 
            // CB_StampAll
            // 
            this.CB_StampAll.AutoSize = true;
            this.CB_StampAll.Location = new global::System.Drawing.Point(15, 24);
            this.CB_StampAll.Name = "CB_StampAll";
            this.CB_StampAll.Size = new global::System.Drawing.Size(125, 17);
            this.CB_StampAll.TabIndex = 3;
            this.CB_StampAll.Text = "TimestampMessages";
            this.CB_StampAll.UseVisualStyleBackColor = true;
            // 
            // Logger
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(484, 288);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "Logger";
            this.Text = "Log File Manager";
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.UD_StampInterval).EndInit();
            this.GB_LogDir.ResumeLayout(false);
            this.GB_LogDir.PerformLayout();
            this.ResumeLayout(false);
        }

        private global::System.Windows.Forms.SplitContainer _SplitContainer1;

        internal virtual global::System.Windows.Forms.SplitContainer SplitContainer1
        {
            get
            {
                return this._SplitContainer1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._SplitContainer1 = value;
            }
        }

        private global::System.Windows.Forms.GroupBox _GB_LogDir;

        internal virtual global::System.Windows.Forms.GroupBox GB_LogDir
        {
            get
            {
                return this._GB_LogDir;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GB_LogDir = value;
            }
        }

        private global::System.Windows.Forms.TextBox _TB_LogFileName;

        internal virtual global::System.Windows.Forms.TextBox TB_LogFileName
        {
            get
            {
                return this._TB_LogFileName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TB_LogFileName = value;
            }
        }

        private global::System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual global::System.Windows.Forms.GroupBox GroupBox1
        {
            get
            {
                return this._GroupBox1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox1 = value;
            }
        }

        private global::System.Windows.Forms.Button _BUT_ChangeLogFile;

        internal virtual global::System.Windows.Forms.Button BUT_ChangeLogFile
        {
            get
            {
                return this._BUT_ChangeLogFile;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_Click = new global::System.EventHandler(this.BUT_ChangeLogFile_Click);
                if (this._BUT_ChangeLogFile != null)
                {
                    this._BUT_ChangeLogFile.Click -= value_Click;
                }

                this._BUT_ChangeLogFile = value;
                if (this._BUT_ChangeLogFile != null)
                {
                    this._BUT_ChangeLogFile.Click += value_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _BUT_StartLog;

        internal virtual global::System.Windows.Forms.Button BUT_StartLog
        {
            get
            {
                return this._BUT_StartLog;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_Click = new global::System.EventHandler(this.BUT_StartLog_Click);
                if (this._BUT_StartLog != null)
                {
                    this._BUT_StartLog.Click -= value_Click;
                }

                this._BUT_StartLog = value;
                if (this._BUT_StartLog != null)
                {
                    this._BUT_StartLog.Click += value_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _Button1;

        internal virtual global::System.Windows.Forms.Button Button1
        {
            get
            {
                return this._Button1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_Click = new global::System.EventHandler(this.Button1_Click);
                if (this._Button1 != null)
                {
                    this._Button1.Click -= value_Click;
                }

                this._Button1 = value;
                if (this._Button1 != null)
                {
                    this._Button1.Click += value_Click;
                }
            }
        }

        private global::System.Windows.Forms.Label _LB_InsertDT;

        internal virtual global::System.Windows.Forms.Label LB_InsertDT
        {
            get
            {
                return this._LB_InsertDT;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._LB_InsertDT = value;
            }
        }

        private global::System.Windows.Forms.NumericUpDown _UD_StampInterval;

        internal virtual global::System.Windows.Forms.NumericUpDown UD_StampInterval
        {
            get
            {
                return this._UD_StampInterval;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._UD_StampInterval = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _CB_InsertTimestamp;

        internal virtual global::System.Windows.Forms.CheckBox CB_InsertTimestamp
        {
            get
            {
                return this._CB_InsertTimestamp;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_CheckedChanged = new global::System.EventHandler(this.CB_LogWMX_CheckedChanged);
                if (this._CB_InsertTimestamp != null)
                {
                    this._CB_InsertTimestamp.CheckedChanged -= value_CheckedChanged;
                }

                this._CB_InsertTimestamp = value;
                if (this._CB_InsertTimestamp != null)
                {
                    this._CB_InsertTimestamp.CheckedChanged += value_CheckedChanged;
                }
            }
        }

        private global::System.Windows.Forms.Timer _Timer1;

        internal virtual global::System.Windows.Forms.Timer Timer1
        {
            get
            {
                return this._Timer1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler value_Tick = new global::System.EventHandler(this.Timer1_Tick);
                if (this._Timer1 != null)
                {
                    this._Timer1.Tick -= value_Tick;
                }

                this._Timer1 = value;
                if (this._Timer1 != null)
                {
                    this._Timer1.Tick += value_Tick;
                }
            }
        }

        private global::System.Windows.Forms.GroupBox _GroupBox2;

        internal virtual global::System.Windows.Forms.GroupBox GroupBox2
        {
            get
            {
                return this._GroupBox2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox2 = value;
            }
        }

        private global::System.Windows.Forms.Label _LBL_BytesLogged;

        internal virtual global::System.Windows.Forms.Label LBL_BytesLogged
        {
            get
            {
                return this._LBL_BytesLogged;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._LBL_BytesLogged = value;
            }
        }

        private global::System.Windows.Forms.Label _Label1;

        internal virtual global::System.Windows.Forms.Label Label1
        {
            get
            {
                return this._Label1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _CB_StampAll;

        internal virtual global::System.Windows.Forms.CheckBox CB_StampAll
        {
            get
            {
                return this._CB_StampAll;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._CB_StampAll = value;
            }
        }
    }
}

#pragma warning restore 1591

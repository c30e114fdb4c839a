using Microsoft.VisualBasic;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RadioManager
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FirmwareUpdate : Form
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            StopButton = new Button();
            GroupBox1 = new GroupBox();
            SkipInitBox = new CheckBox();
            ProgressBar1 = new ProgressBar();
            TransferStatusText = new TextBox();
            Label6 = new Label();
            BlockErrBox = new TextBox();
            Label5 = new Label();
            BlockCountBox = new TextBox();
            ProtocolBox = new Label();
            StateBox = new TextBox();
            BytesSentBox = new TextBox();
            Label2 = new Label();
            OpenFileDialog1 = new OpenFileDialog();
            CurrentRev = new TextBox();
            Label1 = new Label();
            Label3 = new Label();
            BootloadTypeBox = new TextBox();
            FileNameBox = new TextBox();
            GroupBox2 = new GroupBox();
            FileSizeTxt = new Label();
            Button2 = new Button();
            Button3 = new Button();
            Timer1 = new Timer(components);
            BootStateText = new Label();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // StopButton
            // 
            StopButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            StopButton.Location = new System.Drawing.Point(225, 351);
            StopButton.Name = "StopButton";
            StopButton.Size = new System.Drawing.Size(56, 23);
            StopButton.TabIndex = 0;
            StopButton.Text = "Stop";
            StopButton.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(SkipInitBox);
            GroupBox1.Controls.Add(ProgressBar1);
            GroupBox1.Controls.Add(TransferStatusText);
            GroupBox1.Controls.Add(Label6);
            GroupBox1.Controls.Add(BlockErrBox);
            GroupBox1.Controls.Add(Label5);
            GroupBox1.Controls.Add(BlockCountBox);
            GroupBox1.Controls.Add(ProtocolBox);
            GroupBox1.Controls.Add(StateBox);
            GroupBox1.Controls.Add(BytesSentBox);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Location = new System.Drawing.Point(1, 184);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(290, 149);
            GroupBox1.TabIndex = 1;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Transfer Status";
            // 
            // SkipInitBox
            // 
            SkipInitBox.AutoSize = true;
            SkipInitBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            SkipInitBox.Location = new System.Drawing.Point(170, 105);
            SkipInitBox.Name = "SkipInitBox";
            SkipInitBox.Size = new System.Drawing.Size(104, 17);
            SkipInitBox.TabIndex = 14;
            SkipInitBox.Text = "Skip Initialization";
            SkipInitBox.UseVisualStyleBackColor = true;
            // 
            // ProgressBar1
            // 
            ProgressBar1.Location = new System.Drawing.Point(199, 125);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new System.Drawing.Size(75, 18);
            ProgressBar1.TabIndex = 16;
            // 
            // TransferStatusText
            // 
            TransferStatusText.Location = new System.Drawing.Point(12, 19);
            TransferStatusText.Name = "TransferStatusText";
            TransferStatusText.ReadOnly = true;
            TransferStatusText.Size = new System.Drawing.Size(272, 20);
            TransferStatusText.TabIndex = 15;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(8, 105);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(64, 13);
            Label6.TabIndex = 14;
            Label6.Text = "Block Errors";
            // 
            // BlockErrBox
            // 
            BlockErrBox.Location = new System.Drawing.Point(11, 121);
            BlockErrBox.Name = "BlockErrBox";
            BlockErrBox.ReadOnly = true;
            BlockErrBox.Size = new System.Drawing.Size(59, 20);
            BlockErrBox.TabIndex = 13;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(107, 61);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(65, 13);
            Label5.TabIndex = 12;
            Label5.Text = "Block Count";
            // 
            // BlockCountBox
            // 
            BlockCountBox.Location = new System.Drawing.Point(116, 73);
            BlockCountBox.Name = "BlockCountBox";
            BlockCountBox.ReadOnly = true;
            BlockCountBox.Size = new System.Drawing.Size(46, 20);
            BlockCountBox.TabIndex = 11;
            // 
            // ProtocolBox
            // 
            ProtocolBox.AutoSize = true;
            ProtocolBox.Location = new System.Drawing.Point(205, 58);
            ProtocolBox.Name = "ProtocolBox";
            ProtocolBox.Size = new System.Drawing.Size(46, 13);
            ProtocolBox.TabIndex = 10;
            ProtocolBox.Text = "Protocol";
            // 
            // StateBox
            // 
            StateBox.Location = new System.Drawing.Point(178, 73);
            StateBox.Name = "StateBox";
            StateBox.ReadOnly = true;
            StateBox.Size = new System.Drawing.Size(106, 20);
            StateBox.TabIndex = 9;
            // 
            // BytesSentBox
            // 
            BytesSentBox.Location = new System.Drawing.Point(12, 73);
            BytesSentBox.Name = "BytesSentBox";
            BytesSentBox.ReadOnly = true;
            BytesSentBox.Size = new System.Drawing.Size(92, 20);
            BytesSentBox.TabIndex = 7;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(15, 59);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(90, 13);
            Label2.TabIndex = 8;
            Label2.Text = "Bytes Transferred";
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // CurrentRev
            // 
            CurrentRev.Location = new System.Drawing.Point(166, 13);
            CurrentRev.Name = "CurrentRev";
            CurrentRev.ReadOnly = true;
            CurrentRev.Size = new System.Drawing.Size(53, 20);
            CurrentRev.TabIndex = 2;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(6, 16);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(153, 13);
            Label1.TabIndex = 3;
            Label1.Text = "Device's Current Firmware Rev";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(28, 42);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(85, 13);
            Label3.TabIndex = 5;
            Label3.Text = "Bootloader Type";
            // 
            // BootloadTypeBox
            // 
            BootloadTypeBox.Location = new System.Drawing.Point(116, 39);
            BootloadTypeBox.Name = "BootloadTypeBox";
            BootloadTypeBox.ReadOnly = true;
            BootloadTypeBox.Size = new System.Drawing.Size(91, 20);
            BootloadTypeBox.TabIndex = 6;
            // 
            // FileNameBox
            // 
            FileNameBox.BackColor = System.Drawing.Color.SkyBlue;
            FileNameBox.Dock = DockStyle.Bottom;
            FileNameBox.Location = new System.Drawing.Point(3, 44);
            FileNameBox.Multiline = true;
            FileNameBox.Name = "FileNameBox";
            FileNameBox.ReadOnly = true;
            FileNameBox.Size = new System.Drawing.Size(267, 55);
            FileNameBox.TabIndex = 9;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(FileSizeTxt);
            GroupBox2.Controls.Add(Button2);
            GroupBox2.Controls.Add(FileNameBox);
            GroupBox2.Location = new System.Drawing.Point(12, 76);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(273, 102);
            GroupBox2.TabIndex = 11;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Firmware File";
            // 
            // FileSizeTxt
            // 
            FileSizeTxt.AutoSize = true;
            FileSizeTxt.Location = new System.Drawing.Point(10, 21);
            FileSizeTxt.Name = "FileSizeTxt";
            FileSizeTxt.Size = new System.Drawing.Size(27, 13);
            FileSizeTxt.TabIndex = 11;
            FileSizeTxt.Text = "Size";
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(143, 16);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(96, 21);
            Button2.TabIndex = 10;
            Button2.Text = "Change File";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            Button3.Location = new System.Drawing.Point(12, 350);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(193, 24);
            Button3.TabIndex = 12;
            Button3.Text = "Send New Firmware to Radio";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Timer1
            // 
            Timer1.Interval = 10;
            // 
            // BootStateText
            // 
            BootStateText.AutoSize = true;
            BootStateText.Location = new System.Drawing.Point(212, 43);
            BootStateText.Name = "BootStateText";
            BootStateText.Size = new System.Drawing.Size(52, 13);
            BootStateText.TabIndex = 13;
            BootStateText.Text = "Bootstate";
            // 
            // FirmwareUpdate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(293, 386);
            Controls.Add(BootStateText);
            Controls.Add(Button3);
            Controls.Add(GroupBox2);
            Controls.Add(BootloadTypeBox);
            Controls.Add(Label3);
            Controls.Add(Label1);
            Controls.Add(CurrentRev);
            Controls.Add(GroupBox1);
            Controls.Add(StopButton);
            Name = "FirmwareUpdate";
            Text = "Firmware Update";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        [AccessedThroughProperty("StopButton")]
        private Button _StopButton;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("CurrentRev")]
        private TextBox _CurrentRev;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("BootloadTypeBox")]
        private TextBox _BootloadTypeBox;
        [AccessedThroughProperty("BytesSentBox")]
        private TextBox _BytesSentBox;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("FileNameBox")]
        private TextBox _FileNameBox;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("Button3")]
        private Button _Button3;
        [AccessedThroughProperty("ProtocolBox")]
        private Label _ProtocolBox;
        [AccessedThroughProperty("StateBox")]
        private TextBox _StateBox;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("BlockCountBox")]
        private TextBox _BlockCountBox;
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        [AccessedThroughProperty("BlockErrBox")]
        private TextBox _BlockErrBox;
        [AccessedThroughProperty("TransferStatusText")]
        private TextBox _TransferStatusText;
        [AccessedThroughProperty("Timer1")]
        private Timer _Timer1;
        [AccessedThroughProperty("ProgressBar1")]
        private ProgressBar _ProgressBar1;
        [AccessedThroughProperty("FileSizeTxt")]
        private Label _FileSizeTxt;
        [AccessedThroughProperty("BootStateText")]
        private Label _BootStateText;
        [AccessedThroughProperty("SkipInitBox")]
        private CheckBox _SkipInitBox;

        internal virtual Button StopButton
        {
            get
            {
                return _StopButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button1_Click;
                if (_StopButton != null)
                {
                    _StopButton.Click -= EventHandler;
                }

                _StopButton = value;
                if (_StopButton != null)
                {
                    _StopButton.Click += EventHandler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler CancelEventHandler = OpenFileDialog1_FileOk;
                if (_OpenFileDialog1 is object)
                {
                    _OpenFileDialog1.FileOk -= CancelEventHandler;
                }

                _OpenFileDialog1 = value;
                if (_OpenFileDialog1 is object)
                {
                    _OpenFileDialog1.FileOk += CancelEventHandler;
                }
            }
        }

        internal virtual TextBox CurrentRev
        {
            get
            {
                return _CurrentRev;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = CurrentRev_TextChanged;
                if (_CurrentRev != null)
                {
                    _CurrentRev.TextChanged -= EventHandler;
                }

                _CurrentRev = value;
                if (_CurrentRev != null)
                {
                    _CurrentRev.TextChanged += EventHandler;
                }
            }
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

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual TextBox BootloadTypeBox
        {
            get
            {
                return _BootloadTypeBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BootloadTypeBox = value;
            }
        }

        internal virtual TextBox BytesSentBox
        {
            get
            {
                return _BytesSentBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BytesSentBox = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual TextBox FileNameBox
        {
            get
            {
                return _FileNameBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FileNameBox = value;
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= EventHandler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += EventHandler;
                }
            }
        }

        internal virtual Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= EventHandler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += EventHandler;
                }
            }
        }

        internal virtual Label ProtocolBox
        {
            get
            {
                return _ProtocolBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProtocolBox = value;
            }
        }

        internal virtual TextBox StateBox
        {
            get
            {
                return _StateBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StateBox = value;
            }
        }

        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Label5_Click;
                if (_Label5 != null)
                {
                    _Label5.Click -= EventHandler;
                }

                _Label5 = value;
                if (_Label5 != null)
                {
                    _Label5.Click += EventHandler;
                }
            }
        }

        internal virtual TextBox BlockCountBox
        {
            get
            {
                return _BlockCountBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BlockCountBox = value;
            }
        }

        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual TextBox BlockErrBox
        {
            get
            {
                return _BlockErrBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BlockErrBox = value;
            }
        }

        internal virtual TextBox TransferStatusText
        {
            get
            {
                return _TransferStatusText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TransferStatusText = value;
            }
        }

        internal virtual Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Timer1_Tick;
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= EventHandler;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += EventHandler;
                }
            }
        }

        internal virtual ProgressBar ProgressBar1
        {
            get
            {
                return _ProgressBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ProgressBar1 = value;
            }
        }

        internal virtual Label FileSizeTxt
        {
            get
            {
                return _FileSizeTxt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FileSizeTxt = value;
            }
        }

        internal virtual Label BootStateText
        {
            get
            {
                return _BootStateText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _BootStateText = value;
            }
        }

        internal virtual CheckBox SkipInitBox
        {
            get
            {
                return _SkipInitBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SkipInitBox = value;
            }
        }
    }
}

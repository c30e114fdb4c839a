/*
 * Builds the Manager window's control tree: it creates every control, sets its properties and
 * parents it while layout is suspended, then resumes layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UILibrary;

namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The debugger steps over this method; the BeginInit and EndInit pairs hold back property
        /// checks on spin boxes and the grid until setup finishes.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode txFrequencyNode = new System.Windows.Forms.TreeNode("TX Frequency");
            System.Windows.Forms.TreeNode rxFrequencyNode = new System.Windows.Forms.TreeNode("RX Frequency");
            System.Windows.Forms.TreeNode bandwidthNode = new System.Windows.Forms.TreeNode("Bandwidth");
            System.Windows.Forms.TreeNode channelNode = new System.Windows.Forms.TreeNode("Channel 1", new System.Windows.Forms.TreeNode[] {
                txFrequencyNode,
                rxFrequencyNode,
                bandwidthNode});
            System.Windows.Forms.DataGridViewCellStyle sourceIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle destinationIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Communications = new System.Windows.Forms.GroupBox();
            this.CB_DTROn = new System.Windows.Forms.CheckBox();
            this.CB_RTSOn = new System.Windows.Forms.CheckBox();
            this.TB_IO_CD = new System.Windows.Forms.Label();
            this.TB_IO_CTS = new System.Windows.Forms.Label();
            this.TB_IO_DSR = new System.Windows.Forms.Label();
            this.ParityCombo = new System.Windows.Forms.ComboBox();
            this.StopUD = new System.Windows.Forms.NumericUpDown();
            this.AutoDetect = new System.Windows.Forms.CheckBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.COMbits = new System.Windows.Forms.NumericUpDown();
            this.ComPortList = new System.Windows.Forms.ComboBox();
            this.COMBaudBox = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.ButtonBox = new System.Windows.Forms.GroupBox();
            this.ClearUpdates = new System.Windows.Forms.Button();
            this.RadioStatus = new System.Windows.Forms.Label();
            this.Button5 = new System.Windows.Forms.Button();
            this.StoreAllBut = new System.Windows.Forms.Button();
            this.OnLineButton = new System.Windows.Forms.Button();
            this.DiscoverButton = new System.Windows.Forms.Button();
            this.WriteButton = new System.Windows.Forms.Button();
            this.ReadButton = new System.Windows.Forms.Button();
            this.InfoBox = new System.Windows.Forms.GroupBox();
            this.BandFreqLabel = new System.Windows.Forms.Label();
            this.BandLabel = new System.Windows.Forms.Label();
            this.BandBox = new System.Windows.Forms.TextBox();
            this.ModelNumBox = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.SerialBox = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.VersionBox = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadRadioSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveRadioSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WMXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BasicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExpertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MyIPAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Interaction = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.GB_Paging = new System.Windows.Forms.GroupBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.CB_PgRate = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.CB_PgDataFormat = new System.Windows.Forms.ComboBox();
            this.UpdatePaging = new System.Windows.Forms.CheckBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.RB_PgPMoff = new System.Windows.Forms.CheckBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.MTB_PgCC1 = new System.Windows.Forms.MaskedTextBox();
            this.MTB_PgCC2 = new System.Windows.Forms.MaskedTextBox();
            this.GB_FreqGroup = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.ChannelNumber = new System.Windows.Forms.NumericUpDown();
            this.Update1 = new System.Windows.Forms.CheckBox();
            this.FreqTree = new System.Windows.Forms.TreeView();
            this.GB_SerialPortGroup = new System.Windows.Forms.GroupBox();
            this.CTSthrLabel = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.CTSthresholdUD = new System.Windows.Forms.NumericUpDown();
            this.CharEcho = new System.Windows.Forms.CheckBox();
            this.StopBitsUD = new System.Windows.Forms.NumericUpDown();
            this.SerTimeoutUnits = new System.Windows.Forms.Label();
            this.NumDataBits = new System.Windows.Forms.NumericUpDown();
            this.SerTimeoutLabel = new System.Windows.Forms.Label();
            this.SerTimeout = new System.Windows.Forms.NumericUpDown();
            this.HW_Flow_Control = new System.Windows.Forms.CheckBox();
            this.ParityLabel = new System.Windows.Forms.Label();
            this.DataBitsLabel = new System.Windows.Forms.Label();
            this.StopBitsLabel = new System.Windows.Forms.Label();
            this.ComParity = new System.Windows.Forms.ComboBox();
            this.Update3 = new System.Windows.Forms.CheckBox();
            this.Serial1BaudList = new System.Windows.Forms.ComboBox();
            this.SerialBaudLabel = new System.Windows.Forms.Label();
            this.GB_OTAgroup = new System.Windows.Forms.GroupBox();
            this.ListenIDlabel = new System.Windows.Forms.Label();
            this.TB_ListenAddr = new System.Windows.Forms.MaskedTextBox();
            this.RXmeButton = new System.Windows.Forms.RadioButton();
            this.RXallButton = new System.Windows.Forms.RadioButton();
            this.GroupLabel = new System.Windows.Forms.Label();
            this.GroupNum = new System.Windows.Forms.NumericUpDown();
            this.AddrMaskLabel = new System.Windows.Forms.Label();
            this.AddrMask = new System.Windows.Forms.MaskedTextBox();
            this.TOIDlabel = new System.Windows.Forms.Label();
            this.TOIDbox = new System.Windows.Forms.MaskedTextBox();
            this.BCLcheck = new System.Windows.Forms.CheckBox();
            this.Update2 = new System.Windows.Forms.CheckBox();
            this.MYIDlabel = new System.Windows.Forms.Label();
            this.MyIDBox = new System.Windows.Forms.MaskedTextBox();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.PNL_RFpower = new System.Windows.Forms.Panel();
            this.Label27 = new System.Windows.Forms.Label();
            this.CDoperationLabel = new System.Windows.Forms.Label();
            this.CDoperationCombo = new System.Windows.Forms.ComboBox();
            this.IOModeLabel = new System.Windows.Forms.Label();
            this.IOModeCombo = new System.Windows.Forms.ComboBox();
            this.SleepModeLabel = new System.Windows.Forms.Label();
            this.CarrDetLabel = new System.Windows.Forms.Label();
            this.CB_SleepModeListBox = new System.Windows.Forms.ComboBox();
            this.CarrDetectLevel = new System.Windows.Forms.NumericUpDown();
            this.LEDcombo = new System.Windows.Forms.ComboBox();
            this.LEDlabel = new System.Windows.Forms.Label();
            this.POlabel = new System.Windows.Forms.Label();
            this.PowerOutputSetting = new System.Windows.Forms.NumericUpDown();
            this.Update4 = new System.Windows.Forms.CheckBox();
            this.PNL_OTAbaud = new System.Windows.Forms.Panel();
            this.UpdateOTA = new System.Windows.Forms.CheckBox();
            this.LBL_AltProtocol = new System.Windows.Forms.Label();
            this.CB_AlternateProtocol = new System.Windows.Forms.ComboBox();
            this.LBL_PriProtocol = new System.Windows.Forms.Label();
            this.CB_PrimaryProtocol = new System.Windows.Forms.ComboBox();
            this.OB_OTABaudList = new System.Windows.Forms.ComboBox();
            this.OTAlabel = new System.Windows.Forms.Label();
            this.MaxPacket = new System.Windows.Forms.NumericUpDown();
            this.MaxPacketLabel = new System.Windows.Forms.Label();
            this.RemoteAccessLabel = new System.Windows.Forms.CheckBox();
            this.GB_RepeaterGroup = new System.Windows.Forms.GroupBox();
            this.RepeaterWarningBox = new System.Windows.Forms.TextBox();
            this.RptDelayLabel = new System.Windows.Forms.Label();
            this.RepeaterDelayUD = new System.Windows.Forms.NumericUpDown();
            this.SingleHopCB = new System.Windows.Forms.CheckBox();
            this.RepeatCaption = new System.Windows.Forms.Label();
            this.Update9 = new System.Windows.Forms.CheckBox();
            this.RepeaterGrid = new System.Windows.Forms.DataGridView();
            this.SourceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DestinationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RepeatEnable = new System.Windows.Forms.CheckBox();
            this.CompileDate = new System.Windows.Forms.Label();
            this.GXtab = new System.Windows.Forms.TabPage();
            this.GB_GPSmodeGroup = new System.Windows.Forms.GroupBox();
            this.Update10 = new System.Windows.Forms.CheckBox();
            this.GPSmode = new System.Windows.Forms.ComboBox();
            this.GB_GPSfunctionGroup = new System.Windows.Forms.GroupBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.NMEAListBox = new System.Windows.Forms.CheckedListBox();
            this.NMEAmessageLabel = new System.Windows.Forms.Label();
            this.NMEArateUD = new System.Windows.Forms.NumericUpDown();
            this.Label22 = new System.Windows.Forms.Label();
            this.WPLPrefix = new System.Windows.Forms.TextBox();
            this.Update5 = new System.Windows.Forms.CheckBox();
            this.GB_PositionGroup = new System.Windows.Forms.GroupBox();
            this.DigInBox = new System.Windows.Forms.GroupBox();
            this.In2Text = new System.Windows.Forms.Label();
            this.In1text = new System.Windows.Forms.Label();
            this.Trig2CLB = new System.Windows.Forms.CheckedListBox();
            this.Trig1CLB = new System.Windows.Forms.CheckedListBox();
            this.TrigBitLbl = new System.Windows.Forms.Label();
            this.In0List = new System.Windows.Forms.CheckedListBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.ProxTrigger = new System.Windows.Forms.NumericUpDown();
            this.Label25 = new System.Windows.Forms.Label();
            this.TrigSpeedUD = new System.Windows.Forms.NumericUpDown();
            this.Label24 = new System.Windows.Forms.Label();
            this.TrigDXbox = new System.Windows.Forms.NumericUpDown();
            this.Update8 = new System.Windows.Forms.CheckBox();
            this.GB_TDMAsettings = new System.Windows.Forms.GroupBox();
            this.NoReportWarning = new System.Windows.Forms.Label();
            this.UnitIdText = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.SlotNumLabel = new System.Windows.Forms.Label();
            this.SlotNumber = new System.Windows.Forms.NumericUpDown();
            this.DataMuteCheck = new System.Windows.Forms.CheckBox();
            this.SlotQtyCaption = new System.Windows.Forms.Label();
            this.SlotQty = new System.Windows.Forms.NumericUpDown();
            this.Label23 = new System.Windows.Forms.Label();
            this.IdleRate = new System.Windows.Forms.NumericUpDown();
            this.Update6 = new System.Windows.Forms.CheckBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.TXrateUD = new System.Windows.Forms.NumericUpDown();
            this.TDMAtimeLabel = new System.Windows.Forms.Label();
            this.FrameTime = new System.Windows.Forms.NumericUpDown();
            this.Label17 = new System.Windows.Forms.Label();
            this.SlotTimeBox = new System.Windows.Forms.NumericUpDown();
            this.PLtab = new System.Windows.Forms.TabPage();
            this.GB_PLGroupBox = new System.Windows.Forms.GroupBox();
            this.OFFbutton = new System.Windows.Forms.Button();
            this.ManDownGroup = new System.Windows.Forms.GroupBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.ManDownEnabled = new System.Windows.Forms.CheckBox();
            this.UpdatePL1 = new System.Windows.Forms.CheckBox();
            this.ManDownTimer = new System.Windows.Forms.NumericUpDown();
            this.SecurityTab = new System.Windows.Forms.TabPage();
            this.GB_EncryptionGroup = new System.Windows.Forms.GroupBox();
            this.EncryptionLabel = new System.Windows.Forms.Label();
            this.EncryptionDD = new System.Windows.Forms.ComboBox();
            this.Update7 = new System.Windows.Forms.CheckBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.KeyPhrase = new System.Windows.Forms.TextBox();
            this.InteractionTab = new System.Windows.Forms.TabPage();
            this.PingGroupBox = new System.Windows.Forms.GroupBox();
            this.PingResult = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.PingIDbox = new System.Windows.Forms.MaskedTextBox();
            this.PingButton = new System.Windows.Forms.Button();
            this.BandScopeButton = new System.Windows.Forms.Button();
            this.FactoryBox = new System.Windows.Forms.GroupBox();
            this.atctFixTime = new System.Windows.Forms.TextBox();
            this.resetATCTButton = new System.Windows.Forms.Button();
            this.Button13 = new System.Windows.Forms.Button();
            this.ConfigFileText = new System.Windows.Forms.Label();
            this.Button12 = new System.Windows.Forms.Button();
            this.FreqRangeText = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.RadioTypeBox = new System.Windows.Forms.TextBox();
            this.Button11 = new System.Windows.Forms.Button();
            this.Button10 = new System.Windows.Forms.Button();
            this.Label40 = new System.Windows.Forms.Label();
            this.RSSIval = new System.Windows.Forms.TextBox();
            this.Button9 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.PowerCalibration = new System.Windows.Forms.NumericUpDown();
            this.Label39 = new System.Windows.Forms.Label();
            this.CarrierDetectThreshold = new System.Windows.Forms.NumericUpDown();
            this.Button7 = new System.Windows.Forms.Button();
            this.Label38 = new System.Windows.Forms.Label();
            this.modulation = new System.Windows.Forms.NumericUpDown();
            this.Label37 = new System.Windows.Forms.Label();
            this.FreqOffset = new System.Windows.Forms.NumericUpDown();
            this.Button6 = new System.Windows.Forms.Button();
            this.LowBalance = new System.Windows.Forms.NumericUpDown();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.HighBalance = new System.Windows.Forms.NumericUpDown();
            this.Label34 = new System.Windows.Forms.Label();
            this.Balance = new System.Windows.Forms.NumericUpDown();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Ch5button = new System.Windows.Forms.Button();
            this.CH4button = new System.Windows.Forms.Button();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Button14 = new System.Windows.Forms.Button();
            this.UpperButton = new System.Windows.Forms.Button();
            this.RXfreq = new System.Windows.Forms.Label();
            this.MidButton = new System.Windows.Forms.Button();
            this.TXfreq = new System.Windows.Forms.Label();
            this.LowButton = new System.Windows.Forms.Button();
            this.TestChannel = new System.Windows.Forms.NumericUpDown();
            this.UnkeyButton = new System.Windows.Forms.Button();
            this.TXsquarebutton = new System.Windows.Forms.Button();
            this.CWbutton = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.AdvancedLabel = new System.Windows.Forms.Label();
            this.RetrieveGroup = new System.Windows.Forms.GroupBox();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.TP_DART = new System.Windows.Forms.TabPage();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Label32 = new System.Windows.Forms.Label();
            this.TerminalTab = new System.Windows.Forms.TabPage();
            this.TerminalWindow = new UILibrary.ShellControl();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.ProgressBar2 = new System.Windows.Forms.ProgressBar();
            this.StatusTextTop = new System.Windows.Forms.Label();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SaveDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
            this.BERTtimer = new System.Windows.Forms.Timer(this.components);
            this.MenuStrip2 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.WMXMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogFileManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplayParserTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.BERTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TechTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingComparisonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowSerialViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeLabel = new System.Windows.Forms.ToolStripTextBox();
            this.QueueSize = new System.Windows.Forms.ToolStripTextBox();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Label31 = new System.Windows.Forms.Label();
            this.TextBoxCommchars = new System.Windows.Forms.TextBox();
            this.Communications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StopUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.COMbits)).BeginInit();
            this.ButtonBox.SuspendLayout();
            this.InfoBox.SuspendLayout();
            this.Interaction.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GB_Paging.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.GB_FreqGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelNumber)).BeginInit();
            this.GB_SerialPortGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CTSthresholdUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBitsUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDataBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerTimeout)).BeginInit();
            this.GB_OTAgroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupNum)).BeginInit();
            this.TabPage2.SuspendLayout();
            this.PNL_RFpower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CarrDetectLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerOutputSetting)).BeginInit();
            this.PNL_OTAbaud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPacket)).BeginInit();
            this.GB_RepeaterGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepeaterDelayUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeaterGrid)).BeginInit();
            this.GXtab.SuspendLayout();
            this.GB_GPSmodeGroup.SuspendLayout();
            this.GB_GPSfunctionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMEArateUD)).BeginInit();
            this.GB_PositionGroup.SuspendLayout();
            this.DigInBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrigSpeedUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrigDXbox)).BeginInit();
            this.GB_TDMAsettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlotNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IdleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXrateUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotTimeBox)).BeginInit();
            this.PLtab.SuspendLayout();
            this.GB_PLGroupBox.SuspendLayout();
            this.ManDownGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManDownTimer)).BeginInit();
            this.SecurityTab.SuspendLayout();
            this.GB_EncryptionGroup.SuspendLayout();
            this.InteractionTab.SuspendLayout();
            this.PingGroupBox.SuspendLayout();
            this.FactoryBox.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerCalibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarrierDetectThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Balance)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestChannel)).BeginInit();
            this.RetrieveGroup.SuspendLayout();
            this.TP_DART.SuspendLayout();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.TerminalTab.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.MenuStrip2.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // Timer1
            //
            this.Timer1.Interval = 10;
            //
            // Communications
            //
            this.Communications.Controls.Add(this.CB_DTROn);
            this.Communications.Controls.Add(this.CB_RTSOn);
            this.Communications.Controls.Add(this.TB_IO_CD);
            this.Communications.Controls.Add(this.TB_IO_CTS);
            this.Communications.Controls.Add(this.TB_IO_DSR);
            this.Communications.Controls.Add(this.ParityCombo);
            this.Communications.Controls.Add(this.StopUD);
            this.Communications.Controls.Add(this.AutoDetect);
            this.Communications.Controls.Add(this.Label30);
            this.Communications.Controls.Add(this.COMbits);
            this.Communications.Controls.Add(this.ComPortList);
            this.Communications.Controls.Add(this.COMBaudBox);
            this.Communications.Controls.Add(this.Label5);
            this.Communications.Controls.Add(this.Label4);
            this.Communications.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HelpProvider1.SetHelpKeyword(this.Communications, "COM Port");
            this.HelpProvider1.SetHelpNavigator(this.Communications, System.Windows.Forms.HelpNavigator.Index);
            this.Communications.Location = new System.Drawing.Point(0, 115);
            this.Communications.Name = "Communications";
            this.HelpProvider1.SetShowHelp(this.Communications, true);
            this.Communications.Size = new System.Drawing.Size(443, 78);
            this.Communications.TabIndex = 4;
            this.Communications.TabStop = false;
            this.Communications.Text = "PC Communications to Radio";
            //
            // CB_DTROn
            //
            this.CB_DTROn.AutoSize = true;
            this.CB_DTROn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_DTROn.Location = new System.Drawing.Point(6, 49);
            this.CB_DTROn.Name = "CB_DTROn";
            this.CB_DTROn.Size = new System.Drawing.Size(43, 16);
            this.CB_DTROn.TabIndex = 39;
            this.CB_DTROn.Text = "DTR";
            this.CB_DTROn.UseVisualStyleBackColor = true;
            //
            // CB_RTSOn
            //
            this.CB_RTSOn.AutoSize = true;
            this.CB_RTSOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_RTSOn.Location = new System.Drawing.Point(6, 31);
            this.CB_RTSOn.Name = "CB_RTSOn";
            this.CB_RTSOn.Size = new System.Drawing.Size(42, 16);
            this.CB_RTSOn.TabIndex = 38;
            this.CB_RTSOn.Text = "RTS";
            this.CB_RTSOn.UseVisualStyleBackColor = true;
            //
            // TB_IO_CD
            //
            this.TB_IO_CD.BackColor = System.Drawing.Color.Gray;
            this.TB_IO_CD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_IO_CD.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_IO_CD.ForeColor = System.Drawing.Color.White;
            this.TB_IO_CD.Location = new System.Drawing.Point(148, 58);
            this.TB_IO_CD.Margin = new System.Windows.Forms.Padding(1);
            this.TB_IO_CD.Name = "TB_IO_CD";
            this.TB_IO_CD.Size = new System.Drawing.Size(27, 15);
            this.TB_IO_CD.TabIndex = 37;
            this.TB_IO_CD.Text = "CD";
            this.TB_IO_CD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // TB_IO_CTS
            //
            this.TB_IO_CTS.BackColor = System.Drawing.Color.Gray;
            this.TB_IO_CTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_IO_CTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_IO_CTS.ForeColor = System.Drawing.Color.White;
            this.TB_IO_CTS.Location = new System.Drawing.Point(115, 58);
            this.TB_IO_CTS.Margin = new System.Windows.Forms.Padding(1);
            this.TB_IO_CTS.Name = "TB_IO_CTS";
            this.TB_IO_CTS.Size = new System.Drawing.Size(27, 15);
            this.TB_IO_CTS.TabIndex = 36;
            this.TB_IO_CTS.Text = "CTS";
            this.TB_IO_CTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // TB_IO_DSR
            //
            this.TB_IO_DSR.BackColor = System.Drawing.Color.Gray;
            this.TB_IO_DSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TB_IO_DSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_IO_DSR.ForeColor = System.Drawing.Color.White;
            this.TB_IO_DSR.Location = new System.Drawing.Point(82, 58);
            this.TB_IO_DSR.Margin = new System.Windows.Forms.Padding(1);
            this.TB_IO_DSR.Name = "TB_IO_DSR";
            this.TB_IO_DSR.Size = new System.Drawing.Size(27, 15);
            this.TB_IO_DSR.TabIndex = 33;
            this.TB_IO_DSR.Text = "DSR";
            this.TB_IO_DSR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ParityCombo
            //
            this.ParityCombo.FormattingEnabled = true;
            this.ParityCombo.Location = new System.Drawing.Point(379, 47);
            this.ParityCombo.Name = "ParityCombo";
            this.ParityCombo.Size = new System.Drawing.Size(43, 23);
            this.ParityCombo.TabIndex = 35;
            this.ParityCombo.TabStop = false;
            //
            // StopUD
            //
            this.StopUD.Location = new System.Drawing.Point(379, 20);
            this.StopUD.Name = "StopUD";
            this.StopUD.Size = new System.Drawing.Size(34, 21);
            this.StopUD.TabIndex = 34;
            this.StopUD.TabStop = false;
            //
            // AutoDetect
            //
            this.AutoDetect.AutoSize = true;
            this.AutoDetect.Location = new System.Drawing.Point(202, 53);
            this.AutoDetect.Name = "AutoDetect";
            this.AutoDetect.Size = new System.Drawing.Size(83, 17);
            this.AutoDetect.TabIndex = 29;
            this.AutoDetect.Text = "Auto Detect";
            this.AutoDetect.UseVisualStyleBackColor = false;
            //
            // Label30
            //
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(313, 12);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(27, 15);
            this.Label30.TabIndex = 28;
            this.Label30.Text = "Bits";
            //
            // COMbits
            //
            this.COMbits.Location = new System.Drawing.Point(289, 32);
            this.COMbits.Name = "COMbits";
            this.COMbits.Size = new System.Drawing.Size(75, 21);
            this.COMbits.TabIndex = 27;
            this.COMbits.TabStop = false;
            //
            // ComPortList
            //
            this.ComPortList.FormattingEnabled = true;
            this.ComPortList.Location = new System.Drawing.Point(81, 32);
            this.ComPortList.Name = "ComPortList";
            this.ComPortList.Size = new System.Drawing.Size(95, 23);
            this.ComPortList.TabIndex = 10;
            this.ComPortList.TabStop = false;
            //
            // COMBaudBox
            //
            this.COMBaudBox.FormattingEnabled = true;
            this.COMBaudBox.Location = new System.Drawing.Point(182, 31);
            this.COMBaudBox.Name = "COMBaudBox";
            this.COMBaudBox.Size = new System.Drawing.Size(100, 23);
            this.COMBaudBox.TabIndex = 9;
            this.COMBaudBox.TabStop = false;
            //
            // Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(195, 13);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(65, 15);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "Baud Rate";
            //
            // Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(91, 16);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(69, 15);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Connection";
            //
            // ButtonBox
            //
            this.ButtonBox.Controls.Add(this.ClearUpdates);
            this.ButtonBox.Controls.Add(this.RadioStatus);
            this.ButtonBox.Controls.Add(this.Button5);
            this.ButtonBox.Controls.Add(this.StoreAllBut);
            this.ButtonBox.Controls.Add(this.OnLineButton);
            this.ButtonBox.Controls.Add(this.DiscoverButton);
            this.ButtonBox.Controls.Add(this.WriteButton);
            this.ButtonBox.Controls.Add(this.ReadButton);
            this.ButtonBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.HelpProvider1.SetHelpKeyword(this.ButtonBox, "Radio Communications");
            this.HelpProvider1.SetHelpNavigator(this.ButtonBox, System.Windows.Forms.HelpNavigator.Index);
            this.ButtonBox.Location = new System.Drawing.Point(0, 0);
            this.ButtonBox.Name = "ButtonBox";
            this.HelpProvider1.SetShowHelp(this.ButtonBox, true);
            this.ButtonBox.Size = new System.Drawing.Size(443, 111);
            this.ButtonBox.TabIndex = 4;
            this.ButtonBox.TabStop = false;
            this.ButtonBox.Text = "Radio Transfer";
            //
            // ClearUpdates
            //
            this.HelpProvider1.SetHelpKeyword(this.ClearUpdates, "Clear Updates");
            this.ClearUpdates.Location = new System.Drawing.Point(218, 61);
            this.ClearUpdates.Name = "ClearUpdates";
            this.HelpProvider1.SetShowHelp(this.ClearUpdates, true);
            this.ClearUpdates.Size = new System.Drawing.Size(100, 28);
            this.ClearUpdates.TabIndex = 10;
            this.ClearUpdates.Text = "Clear Updates";
            this.ClearUpdates.UseVisualStyleBackColor = true;
            //
            // RadioStatus
            //
            this.RadioStatus.AutoSize = true;
            this.RadioStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioStatus.Location = new System.Drawing.Point(20, 91);
            this.RadioStatus.Name = "RadioStatus";
            this.RadioStatus.Size = new System.Drawing.Size(0, 13);
            this.RadioStatus.TabIndex = 9;
            //
            // Button5
            //
            this.HelpProvider1.SetHelpKeyword(this.Button5, "Defaults");
            this.HelpProvider1.SetHelpNavigator(this.Button5, System.Windows.Forms.HelpNavigator.Index);
            this.Button5.Location = new System.Drawing.Point(325, 62);
            this.Button5.Name = "Button5";
            this.HelpProvider1.SetShowHelp(this.Button5, true);
            this.Button5.Size = new System.Drawing.Size(83, 26);
            this.Button5.TabIndex = 8;
            this.Button5.Text = "Defaults";
            this.Button5.UseVisualStyleBackColor = true;
            //
            // StoreAllBut
            //
            this.StoreAllBut.Location = new System.Drawing.Point(106, 61);
            this.StoreAllBut.Name = "StoreAllBut";
            this.StoreAllBut.Size = new System.Drawing.Size(104, 28);
            this.StoreAllBut.TabIndex = 5;
            this.StoreAllBut.Text = "Update All";
            this.StoreAllBut.UseVisualStyleBackColor = true;
            //
            // OnLineButton
            //
            this.HelpProvider1.SetHelpKeyword(this.OnLineButton, "Disconnect");
            this.HelpProvider1.SetHelpNavigator(this.OnLineButton, System.Windows.Forms.HelpNavigator.Index);
            this.OnLineButton.Location = new System.Drawing.Point(325, 18);
            this.OnLineButton.Name = "OnLineButton";
            this.HelpProvider1.SetShowHelp(this.OnLineButton, true);
            this.OnLineButton.Size = new System.Drawing.Size(83, 26);
            this.OnLineButton.TabIndex = 14;
            this.OnLineButton.Text = "Disconnect";
            this.OnLineButton.UseVisualStyleBackColor = true;
            //
            // DiscoverButton
            //
            this.HelpProvider1.SetHelpKeyword(this.DiscoverButton, "Discover Radio");
            this.HelpProvider1.SetHelpNavigator(this.DiscoverButton, System.Windows.Forms.HelpNavigator.Index);
            this.DiscoverButton.Location = new System.Drawing.Point(16, 17);
            this.DiscoverButton.Name = "DiscoverButton";
            this.HelpProvider1.SetShowHelp(this.DiscoverButton, true);
            this.DiscoverButton.Size = new System.Drawing.Size(84, 72);
            this.DiscoverButton.TabIndex = 1;
            this.DiscoverButton.Text = "Discover Radio";
            this.DiscoverButton.UseVisualStyleBackColor = true;
            //
            // WriteButton
            //
            this.HelpProvider1.SetHelpKeyword(this.WriteButton, "Store Updates");
            this.WriteButton.Location = new System.Drawing.Point(217, 17);
            this.WriteButton.Name = "WriteButton";
            this.HelpProvider1.SetShowHelp(this.WriteButton, true);
            this.WriteButton.Size = new System.Drawing.Size(101, 40);
            this.WriteButton.TabIndex = 2;
            this.WriteButton.Text = "Store Updates to Radio";
            this.WriteButton.UseVisualStyleBackColor = true;
            //
            // ReadButton
            //
            this.HelpProvider1.SetHelpKeyword(this.ReadButton, "Read Settings");
            this.HelpProvider1.SetHelpNavigator(this.ReadButton, System.Windows.Forms.HelpNavigator.Index);
            this.ReadButton.Location = new System.Drawing.Point(107, 17);
            this.ReadButton.Name = "ReadButton";
            this.HelpProvider1.SetShowHelp(this.ReadButton, true);
            this.ReadButton.Size = new System.Drawing.Size(103, 40);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read Settings From Radio";
            this.ReadButton.UseVisualStyleBackColor = true;
            //
            // InfoBox
            //
            this.InfoBox.BackColor = System.Drawing.SystemColors.Control;
            this.InfoBox.Controls.Add(this.BandFreqLabel);
            this.InfoBox.Controls.Add(this.BandLabel);
            this.InfoBox.Controls.Add(this.BandBox);
            this.InfoBox.Controls.Add(this.ModelNumBox);
            this.InfoBox.Controls.Add(this.Label6);
            this.InfoBox.Controls.Add(this.SerialBox);
            this.InfoBox.Controls.Add(this.Label3);
            this.InfoBox.Controls.Add(this.VersionBox);
            this.InfoBox.Controls.Add(this.Label2);
            this.InfoBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpProvider1.SetHelpKeyword(this.InfoBox, "Product Information");
            this.HelpProvider1.SetHelpNavigator(this.InfoBox, System.Windows.Forms.HelpNavigator.Index);
            this.InfoBox.Location = new System.Drawing.Point(6, 23);
            this.InfoBox.Name = "InfoBox";
            this.HelpProvider1.SetShowHelp(this.InfoBox, true);
            this.InfoBox.Size = new System.Drawing.Size(443, 54);
            this.InfoBox.TabIndex = 6;
            this.InfoBox.TabStop = false;
            this.InfoBox.Text = "Product Info";
            //
            // BandFreqLabel
            //
            this.BandFreqLabel.AutoSize = true;
            this.BandFreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BandFreqLabel.Location = new System.Drawing.Point(383, 14);
            this.BandFreqLabel.Name = "BandFreqLabel";
            this.BandFreqLabel.Size = new System.Drawing.Size(0, 9);
            this.BandFreqLabel.TabIndex = 9;
            //
            // BandLabel
            //
            this.BandLabel.AutoSize = true;
            this.BandLabel.Location = new System.Drawing.Point(341, 10);
            this.BandLabel.Name = "BandLabel";
            this.BandLabel.Size = new System.Drawing.Size(36, 15);
            this.BandLabel.TabIndex = 8;
            this.BandLabel.Text = "Band";
            //
            // BandBox
            //
            this.HelpProvider1.SetHelpKeyword(this.BandBox, "Firmware");
            this.HelpProvider1.SetHelpNavigator(this.BandBox, System.Windows.Forms.HelpNavigator.Index);
            this.HelpProvider1.SetHelpString(this.BandBox, "");
            this.BandBox.Location = new System.Drawing.Point(335, 28);
            this.BandBox.Name = "BandBox";
            this.BandBox.ReadOnly = true;
            this.HelpProvider1.SetShowHelp(this.BandBox, true);
            this.BandBox.Size = new System.Drawing.Size(102, 21);
            this.BandBox.TabIndex = 7;
            this.BandBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // ModelNumBox
            //
            this.ModelNumBox.FormattingEnabled = true;
            this.HelpProvider1.SetHelpKeyword(this.ModelNumBox, "Model");
            this.HelpProvider1.SetHelpNavigator(this.ModelNumBox, System.Windows.Forms.HelpNavigator.Index);
            this.HelpProvider1.SetHelpString(this.ModelNumBox, "");
            this.ModelNumBox.Location = new System.Drawing.Point(9, 28);
            this.ModelNumBox.Name = "ModelNumBox";
            this.HelpProvider1.SetShowHelp(this.ModelNumBox, true);
            this.ModelNumBox.Size = new System.Drawing.Size(121, 23);
            this.ModelNumBox.TabIndex = 6;
            //
            // Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(210, 13);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(87, 15);
            this.Label6.TabIndex = 5;
            this.Label6.Text = "Serial Number";
            //
            // SerialBox
            //
            this.SerialBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpProvider1.SetHelpKeyword(this.SerialBox, "Serial Number");
            this.HelpProvider1.SetHelpNavigator(this.SerialBox, System.Windows.Forms.HelpNavigator.Index);
            this.SerialBox.Location = new System.Drawing.Point(204, 28);
            this.SerialBox.Name = "SerialBox";
            this.SerialBox.ReadOnly = true;
            this.HelpProvider1.SetShowHelp(this.SerialBox, true);
            this.SerialBox.Size = new System.Drawing.Size(125, 22);
            this.SerialBox.TabIndex = 4;
            this.SerialBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(133, 14);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 15);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "Firmware";
            //
            // VersionBox
            //
            this.HelpProvider1.SetHelpKeyword(this.VersionBox, "Firmware");
            this.HelpProvider1.SetHelpNavigator(this.VersionBox, System.Windows.Forms.HelpNavigator.Index);
            this.HelpProvider1.SetHelpString(this.VersionBox, "");
            this.VersionBox.Location = new System.Drawing.Point(136, 29);
            this.VersionBox.Name = "VersionBox";
            this.VersionBox.ReadOnly = true;
            this.HelpProvider1.SetShowHelp(this.VersionBox, true);
            this.VersionBox.Size = new System.Drawing.Size(59, 21);
            this.VersionBox.TabIndex = 2;
            this.VersionBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(45, 13);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(42, 15);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Model";
            //
            // FileToolStripMenuItem
            //
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.LoadRadioSetupToolStripMenuItem,
                this.SaveRadioSetupToolStripMenuItem,
                this.WMXToolStripMenuItem,
                this.UpdateFirmwareToolStripMenuItem,
                this.ExitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
            //
            // LoadRadioSetupToolStripMenuItem
            //
            this.LoadRadioSetupToolStripMenuItem.Name = "LoadRadioSetupToolStripMenuItem";
            this.LoadRadioSetupToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.LoadRadioSetupToolStripMenuItem.Text = "Load Radio Setup";
            //
            // SaveRadioSetupToolStripMenuItem
            //
            this.SaveRadioSetupToolStripMenuItem.Name = "SaveRadioSetupToolStripMenuItem";
            this.SaveRadioSetupToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.SaveRadioSetupToolStripMenuItem.Text = "Save Radio Setup";
            //
            // WMXToolStripMenuItem
            //
            this.WMXToolStripMenuItem.Name = "WMXToolStripMenuItem";
            this.WMXToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.WMXToolStripMenuItem.Text = "WMX";
            //
            // UpdateFirmwareToolStripMenuItem
            //
            this.UpdateFirmwareToolStripMenuItem.Name = "UpdateFirmwareToolStripMenuItem";
            this.UpdateFirmwareToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.UpdateFirmwareToolStripMenuItem.Text = "Update Firmware";
            //
            // ExitToolStripMenuItem
            //
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ExitToolStripMenuItem.Text = "Exit";
            //
            // ViewToolStripMenuItem
            //
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.BasicToolStripMenuItem,
                this.ExpertToolStripMenuItem,
                this.MyIPAddressToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.ViewToolStripMenuItem.Text = "View";
            //
            // BasicToolStripMenuItem
            //
            this.BasicToolStripMenuItem.Name = "BasicToolStripMenuItem";
            this.BasicToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.BasicToolStripMenuItem.Text = "Basic";
            //
            // ExpertToolStripMenuItem
            //
            this.ExpertToolStripMenuItem.Name = "ExpertToolStripMenuItem";
            this.ExpertToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.ExpertToolStripMenuItem.Text = "Expert";
            //
            // MyIPAddressToolStripMenuItem
            //
            this.MyIPAddressToolStripMenuItem.Name = "MyIPAddressToolStripMenuItem";
            this.MyIPAddressToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.MyIPAddressToolStripMenuItem.Text = "My IP Address";
            //
            // HelpToolStripMenuItem
            //
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ContentsToolStripMenuItem,
                this.IndexToolStripMenuItem,
                this.toolStripSeparator5,
                this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.HelpToolStripMenuItem.Text = "&Help";
            //
            // ContentsToolStripMenuItem
            //
            this.ContentsToolStripMenuItem.Name = "ContentsToolStripMenuItem";
            this.ContentsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ContentsToolStripMenuItem.Text = "&Contents";
            //
            // IndexToolStripMenuItem
            //
            this.IndexToolStripMenuItem.Name = "IndexToolStripMenuItem";
            this.IndexToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.IndexToolStripMenuItem.Text = "&Index";
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
            //
            // AboutToolStripMenuItem
            //
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.AboutToolStripMenuItem.Text = "&About...";
            //
            // Interaction
            //
            this.Interaction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.Interaction.Controls.Add(this.TabPage1);
            this.Interaction.Controls.Add(this.TabPage2);
            this.Interaction.Controls.Add(this.GXtab);
            this.Interaction.Controls.Add(this.PLtab);
            this.Interaction.Controls.Add(this.SecurityTab);
            this.Interaction.Controls.Add(this.InteractionTab);
            this.Interaction.Controls.Add(this.TP_DART);
            this.Interaction.Controls.Add(this.TerminalTab);
            this.HelpProvider1.SetHelpKeyword(this.Interaction, "BASIC");
            this.HelpProvider1.SetHelpNavigator(this.Interaction, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpProvider1.SetHelpString(this.Interaction, "");
            this.Interaction.Location = new System.Drawing.Point(6, 83);
            this.Interaction.Name = "Interaction";
            this.Interaction.SelectedIndex = 0;
            this.HelpProvider1.SetShowHelp(this.Interaction, true);
            this.Interaction.Size = new System.Drawing.Size(830, 297);
            this.Interaction.TabIndex = 8;
            //
            // TabPage1
            //
            this.TabPage1.Controls.Add(this.GB_Paging);
            this.TabPage1.Controls.Add(this.GB_FreqGroup);
            this.TabPage1.Controls.Add(this.GB_SerialPortGroup);
            this.TabPage1.Controls.Add(this.GB_OTAgroup);
            this.TabPage1.Location = new System.Drawing.Point(4, 24);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(822, 269);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Basic Settings";
            this.TabPage1.UseVisualStyleBackColor = true;
            //
            // GB_Paging
            //
            this.GB_Paging.Controls.Add(this.Label20);
            this.GB_Paging.Controls.Add(this.CB_PgRate);
            this.GB_Paging.Controls.Add(this.Label18);
            this.GB_Paging.Controls.Add(this.CB_PgDataFormat);
            this.GB_Paging.Controls.Add(this.UpdatePaging);
            this.GB_Paging.Controls.Add(this.Panel1);
            this.GB_Paging.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Paging.Location = new System.Drawing.Point(394, 16);
            this.GB_Paging.Name = "GB_Paging";
            this.GB_Paging.Size = new System.Drawing.Size(182, 242);
            this.GB_Paging.TabIndex = 4;
            this.GB_Paging.TabStop = false;
            this.GB_Paging.Text = "Paging ";
            //
            // Label20
            //
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(9, 168);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(66, 13);
            this.Label20.TabIndex = 34;
            this.Label20.Text = "Paging Rate";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // CB_PgRate
            //
            this.CB_PgRate.FormattingEnabled = true;
            this.CB_PgRate.Location = new System.Drawing.Point(81, 165);
            this.CB_PgRate.Name = "CB_PgRate";
            this.CB_PgRate.Size = new System.Drawing.Size(80, 21);
            this.CB_PgRate.TabIndex = 33;
            //
            // Label18
            //
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(11, 138);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(65, 13);
            this.Label18.TabIndex = 31;
            this.Label18.Text = "Data Format";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // CB_PgDataFormat
            //
            this.CB_PgDataFormat.FormattingEnabled = true;
            this.CB_PgDataFormat.Location = new System.Drawing.Point(82, 134);
            this.CB_PgDataFormat.Name = "CB_PgDataFormat";
            this.CB_PgDataFormat.Size = new System.Drawing.Size(80, 21);
            this.CB_PgDataFormat.TabIndex = 32;
            //
            // UpdatePaging
            //
            this.UpdatePaging.AutoSize = true;
            this.UpdatePaging.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdatePaging.Location = new System.Drawing.Point(64, 219);
            this.UpdatePaging.Name = "UpdatePaging";
            this.UpdatePaging.Size = new System.Drawing.Size(48, 14);
            this.UpdatePaging.TabIndex = 11;
            this.UpdatePaging.TabStop = false;
            this.UpdatePaging.Text = "Update";
            this.UpdatePaging.UseVisualStyleBackColor = true;
            //
            // Panel1
            //
            this.Panel1.Controls.Add(this.RB_PgPMoff);
            this.Panel1.Controls.Add(this.Label29);
            this.Panel1.Controls.Add(this.Label28);
            this.Panel1.Controls.Add(this.MTB_PgCC1);
            this.Panel1.Controls.Add(this.MTB_PgCC2);
            this.Panel1.Location = new System.Drawing.Point(6, 18);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(170, 105);
            this.Panel1.TabIndex = 31;
            //
            // RB_PgPMoff
            //
            this.RB_PgPMoff.AutoSize = true;
            this.RB_PgPMoff.Location = new System.Drawing.Point(8, 60);
            this.RB_PgPMoff.Name = "RB_PgPMoff";
            this.RB_PgPMoff.Size = new System.Drawing.Size(104, 17);
            this.RB_PgPMoff.TabIndex = 16;
            this.RB_PgPMoff.Text = "Promiscuous RX";
            this.RB_PgPMoff.UseVisualStyleBackColor = true;
            //
            // Label29
            //
            this.Label29.AutoSize = true;
            this.Label29.Location = new System.Drawing.Point(4, 10);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(59, 13);
            this.Label29.TabIndex = 10;
            this.Label29.Text = "Capcode 1";
            this.Label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // Label28
            //
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(3, 36);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(59, 13);
            this.Label28.TabIndex = 15;
            this.Label28.Text = "Capcode 2";
            this.Label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // MTB_PgCC1
            //
            this.MTB_PgCC1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MTB_PgCC1.HidePromptOnLeave = true;
            this.MTB_PgCC1.Location = new System.Drawing.Point(70, 6);
            this.MTB_PgCC1.Mask = "##########";
            this.MTB_PgCC1.Name = "MTB_PgCC1";
            this.MTB_PgCC1.Size = new System.Drawing.Size(86, 21);
            this.MTB_PgCC1.TabIndex = 3;
            //
            // MTB_PgCC2
            //
            this.MTB_PgCC2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MTB_PgCC2.HidePromptOnLeave = true;
            this.MTB_PgCC2.Location = new System.Drawing.Point(71, 33);
            this.MTB_PgCC2.Mask = "##########";
            this.MTB_PgCC2.Name = "MTB_PgCC2";
            this.MTB_PgCC2.Size = new System.Drawing.Size(84, 21);
            this.MTB_PgCC2.TabIndex = 4;
            //
            // GB_FreqGroup
            //
            this.GB_FreqGroup.Controls.Add(this.Label1);
            this.GB_FreqGroup.Controls.Add(this.ChannelNumber);
            this.GB_FreqGroup.Controls.Add(this.Update1);
            this.GB_FreqGroup.Controls.Add(this.FreqTree);
            this.GB_FreqGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_FreqGroup.Location = new System.Drawing.Point(13, 16);
            this.GB_FreqGroup.Name = "GB_FreqGroup";
            this.GB_FreqGroup.Size = new System.Drawing.Size(178, 242);
            this.GB_FreqGroup.TabIndex = 1;
            this.GB_FreqGroup.TabStop = false;
            this.GB_FreqGroup.Text = "Frequencies";
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(7, 187);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(91, 13);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Selected Channel";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ChannelNumber
            //
            this.ChannelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpProvider1.SetHelpKeyword(this.ChannelNumber, "selected channel");
            this.HelpProvider1.SetHelpNavigator(this.ChannelNumber, System.Windows.Forms.HelpNavigator.Index);
            this.ChannelNumber.Location = new System.Drawing.Point(104, 183);
            this.ChannelNumber.Name = "ChannelNumber";
            this.HelpProvider1.SetShowHelp(this.ChannelNumber, true);
            this.ChannelNumber.Size = new System.Drawing.Size(54, 21);
            this.ChannelNumber.TabIndex = 2;
            //
            // Update1
            //
            this.Update1.AutoSize = true;
            this.Update1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update1.Location = new System.Drawing.Point(100, 222);
            this.Update1.Name = "Update1";
            this.Update1.Size = new System.Drawing.Size(48, 14);
            this.Update1.TabIndex = 12;
            this.Update1.TabStop = false;
            this.Update1.Text = "Update";
            this.Update1.UseVisualStyleBackColor = true;
            //
            // FreqTree
            //
            this.FreqTree.LabelEdit = true;
            this.FreqTree.Location = new System.Drawing.Point(10, 18);
            this.FreqTree.Name = "FreqTree";
            txFrequencyNode.Name = "Node1";
            txFrequencyNode.Text = "TX Frequency";
            rxFrequencyNode.Name = "Node3";
            rxFrequencyNode.Text = "RX Frequency";
            bandwidthNode.Name = "Node4";
            bandwidthNode.Text = "Bandwidth";
            channelNode.Name = "Node0";
            channelNode.Text = "Channel 1";
            this.FreqTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                channelNode});
            this.FreqTree.RightToLeftLayout = true;
            this.FreqTree.Size = new System.Drawing.Size(147, 159);
            this.FreqTree.TabIndex = 1;
            //
            // GB_SerialPortGroup
            //
            this.GB_SerialPortGroup.Controls.Add(this.CTSthrLabel);
            this.GB_SerialPortGroup.Controls.Add(this.Label13);
            this.GB_SerialPortGroup.Controls.Add(this.CTSthresholdUD);
            this.GB_SerialPortGroup.Controls.Add(this.CharEcho);
            this.GB_SerialPortGroup.Controls.Add(this.StopBitsUD);
            this.GB_SerialPortGroup.Controls.Add(this.SerTimeoutUnits);
            this.GB_SerialPortGroup.Controls.Add(this.NumDataBits);
            this.GB_SerialPortGroup.Controls.Add(this.SerTimeoutLabel);
            this.GB_SerialPortGroup.Controls.Add(this.SerTimeout);
            this.GB_SerialPortGroup.Controls.Add(this.HW_Flow_Control);
            this.GB_SerialPortGroup.Controls.Add(this.ParityLabel);
            this.GB_SerialPortGroup.Controls.Add(this.DataBitsLabel);
            this.GB_SerialPortGroup.Controls.Add(this.StopBitsLabel);
            this.GB_SerialPortGroup.Controls.Add(this.ComParity);
            this.GB_SerialPortGroup.Controls.Add(this.Update3);
            this.GB_SerialPortGroup.Controls.Add(this.Serial1BaudList);
            this.GB_SerialPortGroup.Controls.Add(this.SerialBaudLabel);
            this.GB_SerialPortGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_SerialPortGroup.Location = new System.Drawing.Point(591, 16);
            this.GB_SerialPortGroup.Name = "GB_SerialPortGroup";
            this.GB_SerialPortGroup.Size = new System.Drawing.Size(190, 242);
            this.GB_SerialPortGroup.TabIndex = 3;
            this.GB_SerialPortGroup.TabStop = false;
            this.GB_SerialPortGroup.Text = "Serial Port";
            //
            // CTSthrLabel
            //
            this.CTSthrLabel.AutoSize = true;
            this.CTSthrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSthrLabel.Location = new System.Drawing.Point(124, 138);
            this.CTSthrLabel.Name = "CTSthrLabel";
            this.CTSthrLabel.Size = new System.Drawing.Size(34, 12);
            this.CTSthrLabel.TabIndex = 31;
            this.CTSthrLabel.Text = "(bytes)";
            //
            // Label13
            //
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(30, 155);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(83, 13);
            this.Label13.TabIndex = 30;
            this.Label13.Text = "CTS buffer level";
            this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // CTSthresholdUD
            //
            this.CTSthresholdUD.Location = new System.Drawing.Point(115, 151);
            this.CTSthresholdUD.Name = "CTSthresholdUD";
            this.CTSthresholdUD.Size = new System.Drawing.Size(64, 20);
            this.CTSthresholdUD.TabIndex = 29;
            //
            // CharEcho
            //
            this.CharEcho.AutoSize = true;
            this.CharEcho.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CharEcho.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CharEcho.Location = new System.Drawing.Point(102, 114);
            this.CharEcho.Name = "CharEcho";
            this.CharEcho.Size = new System.Drawing.Size(76, 17);
            this.CharEcho.TabIndex = 28;
            this.CharEcho.Text = "Char Echo";
            this.CharEcho.UseVisualStyleBackColor = true;
            //
            // StopBitsUD
            //
            this.StopBitsUD.Location = new System.Drawing.Point(142, 47);
            this.StopBitsUD.Name = "StopBitsUD";
            this.StopBitsUD.Size = new System.Drawing.Size(37, 20);
            this.StopBitsUD.TabIndex = 8;
            //
            // SerTimeoutUnits
            //
            this.SerTimeoutUnits.AutoSize = true;
            this.SerTimeoutUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SerTimeoutUnits.Location = new System.Drawing.Point(124, 174);
            this.SerTimeoutUnits.Name = "SerTimeoutUnits";
            this.SerTimeoutUnits.Size = new System.Drawing.Size(35, 12);
            this.SerTimeoutUnits.TabIndex = 27;
            this.SerTimeoutUnits.Text = "(mSec)";
            //
            // NumDataBits
            //
            this.NumDataBits.Location = new System.Drawing.Point(142, 70);
            this.NumDataBits.Name = "NumDataBits";
            this.NumDataBits.Size = new System.Drawing.Size(37, 20);
            this.NumDataBits.TabIndex = 9;
            //
            // SerTimeoutLabel
            //
            this.SerTimeoutLabel.AutoSize = true;
            this.SerTimeoutLabel.Location = new System.Drawing.Point(11, 191);
            this.SerTimeoutLabel.Name = "SerTimeoutLabel";
            this.SerTimeoutLabel.Size = new System.Drawing.Size(97, 13);
            this.SerTimeoutLabel.TabIndex = 25;
            this.SerTimeoutLabel.Text = "Timeout to start TX";
            this.SerTimeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // SerTimeout
            //
            this.SerTimeout.Location = new System.Drawing.Point(114, 187);
            this.SerTimeout.Name = "SerTimeout";
            this.SerTimeout.Size = new System.Drawing.Size(64, 20);
            this.SerTimeout.TabIndex = 12;
            //
            // HW_Flow_Control
            //
            this.HW_Flow_Control.AutoSize = true;
            this.HW_Flow_Control.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HW_Flow_Control.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HW_Flow_Control.Location = new System.Drawing.Point(45, 96);
            this.HW_Flow_Control.Name = "HW_Flow_Control";
            this.HW_Flow_Control.Size = new System.Drawing.Size(133, 17);
            this.HW_Flow_Control.TabIndex = 11;
            this.HW_Flow_Control.Text = "Hardware Flow Control";
            this.HW_Flow_Control.UseVisualStyleBackColor = true;
            //
            // ParityLabel
            //
            this.ParityLabel.AutoSize = true;
            this.ParityLabel.Location = new System.Drawing.Point(9, 52);
            this.ParityLabel.Name = "ParityLabel";
            this.ParityLabel.Size = new System.Drawing.Size(33, 13);
            this.ParityLabel.TabIndex = 16;
            this.ParityLabel.Text = "Parity";
            this.ParityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // DataBitsLabel
            //
            this.DataBitsLabel.AutoSize = true;
            this.DataBitsLabel.Location = new System.Drawing.Point(89, 72);
            this.DataBitsLabel.Name = "DataBitsLabel";
            this.DataBitsLabel.Size = new System.Drawing.Size(50, 13);
            this.DataBitsLabel.TabIndex = 15;
            this.DataBitsLabel.Text = "Data Bits";
            this.DataBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // StopBitsLabel
            //
            this.StopBitsLabel.AutoSize = true;
            this.StopBitsLabel.Location = new System.Drawing.Point(91, 52);
            this.StopBitsLabel.Name = "StopBitsLabel";
            this.StopBitsLabel.Size = new System.Drawing.Size(49, 13);
            this.StopBitsLabel.TabIndex = 14;
            this.StopBitsLabel.Text = "Stop Bits";
            this.StopBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ComParity
            //
            this.ComParity.FormattingEnabled = true;
            this.ComParity.Location = new System.Drawing.Point(45, 49);
            this.ComParity.Name = "ComParity";
            this.ComParity.Size = new System.Drawing.Size(33, 21);
            this.ComParity.TabIndex = 10;
            //
            // Update3
            //
            this.Update3.AutoSize = true;
            this.Update3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update3.Location = new System.Drawing.Point(56, 222);
            this.Update3.Name = "Update3";
            this.Update3.Size = new System.Drawing.Size(48, 14);
            this.Update3.TabIndex = 10;
            this.Update3.TabStop = false;
            this.Update3.Text = "Update";
            this.Update3.UseVisualStyleBackColor = true;
            //
            // Serial1BaudList
            //
            this.Serial1BaudList.FormattingEnabled = true;
            this.Serial1BaudList.Location = new System.Drawing.Point(91, 18);
            this.Serial1BaudList.Name = "Serial1BaudList";
            this.Serial1BaudList.Size = new System.Drawing.Size(87, 21);
            this.Serial1BaudList.TabIndex = 7;
            //
            // SerialBaudLabel
            //
            this.SerialBaudLabel.AutoSize = true;
            this.SerialBaudLabel.Location = new System.Drawing.Point(24, 23);
            this.SerialBaudLabel.Name = "SerialBaudLabel";
            this.SerialBaudLabel.Size = new System.Drawing.Size(61, 13);
            this.SerialBaudLabel.TabIndex = 8;
            this.SerialBaudLabel.Text = "Serial Baud";
            //
            // GB_OTAgroup
            //
            this.GB_OTAgroup.Controls.Add(this.ListenIDlabel);
            this.GB_OTAgroup.Controls.Add(this.TB_ListenAddr);
            this.GB_OTAgroup.Controls.Add(this.RXmeButton);
            this.GB_OTAgroup.Controls.Add(this.RXallButton);
            this.GB_OTAgroup.Controls.Add(this.GroupLabel);
            this.GB_OTAgroup.Controls.Add(this.GroupNum);
            this.GB_OTAgroup.Controls.Add(this.AddrMaskLabel);
            this.GB_OTAgroup.Controls.Add(this.AddrMask);
            this.GB_OTAgroup.Controls.Add(this.TOIDlabel);
            this.GB_OTAgroup.Controls.Add(this.TOIDbox);
            this.GB_OTAgroup.Controls.Add(this.BCLcheck);
            this.GB_OTAgroup.Controls.Add(this.Update2);
            this.GB_OTAgroup.Controls.Add(this.MYIDlabel);
            this.GB_OTAgroup.Controls.Add(this.MyIDBox);
            this.GB_OTAgroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_OTAgroup.Location = new System.Drawing.Point(197, 16);
            this.GB_OTAgroup.Name = "GB_OTAgroup";
            this.GB_OTAgroup.Size = new System.Drawing.Size(182, 242);
            this.GB_OTAgroup.TabIndex = 2;
            this.GB_OTAgroup.TabStop = false;
            this.GB_OTAgroup.Text = "Over-the-air";
            //
            // ListenIDlabel
            //
            this.ListenIDlabel.AutoSize = true;
            this.ListenIDlabel.Location = new System.Drawing.Point(14, 110);
            this.ListenIDlabel.Name = "ListenIDlabel";
            this.ListenIDlabel.Size = new System.Drawing.Size(49, 13);
            this.ListenIDlabel.TabIndex = 32;
            this.ListenIDlabel.Text = "Listen ID";
            this.ListenIDlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TB_ListenAddr
            //
            this.TB_ListenAddr.AllowPromptAsInput = false;
            this.TB_ListenAddr.AsciiOnly = true;
            this.TB_ListenAddr.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ListenAddr.HidePromptOnLeave = true;
            this.TB_ListenAddr.Location = new System.Drawing.Point(69, 104);
            this.TB_ListenAddr.Name = "TB_ListenAddr";
            this.TB_ListenAddr.Size = new System.Drawing.Size(48, 22);
            this.TB_ListenAddr.TabIndex = 31;
            //
            // RXmeButton
            //
            this.RXmeButton.AutoSize = true;
            this.RXmeButton.Location = new System.Drawing.Point(11, 83);
            this.RXmeButton.Name = "RXmeButton";
            this.RXmeButton.Size = new System.Drawing.Size(122, 17);
            this.RXmeButton.TabIndex = 30;
            this.RXmeButton.TabStop = true;
            this.RXmeButton.Text = "Receive only  for me";
            this.RXmeButton.UseVisualStyleBackColor = true;
            //
            // RXallButton
            //
            this.RXallButton.AutoSize = true;
            this.RXallButton.Location = new System.Drawing.Point(11, 67);
            this.RXallButton.Name = "RXallButton";
            this.RXallButton.Size = new System.Drawing.Size(79, 17);
            this.RXallButton.TabIndex = 29;
            this.RXallButton.TabStop = true;
            this.RXallButton.Text = "Receive All";
            this.RXallButton.UseVisualStyleBackColor = true;
            //
            // GroupLabel
            //
            this.GroupLabel.AutoSize = true;
            this.GroupLabel.Location = new System.Drawing.Point(16, 136);
            this.GroupLabel.Name = "GroupLabel";
            this.GroupLabel.Size = new System.Drawing.Size(46, 13);
            this.GroupLabel.TabIndex = 28;
            this.GroupLabel.Text = "Group #";
            this.GroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // GroupNum
            //
            this.GroupNum.Location = new System.Drawing.Point(69, 132);
            this.GroupNum.Name = "GroupNum";
            this.GroupNum.Size = new System.Drawing.Size(48, 20);
            this.GroupNum.TabIndex = 27;
            //
            // AddrMaskLabel
            //
            this.AddrMaskLabel.AutoSize = true;
            this.AddrMaskLabel.Location = new System.Drawing.Point(8, 73);
            this.AddrMaskLabel.Name = "AddrMaskLabel";
            this.AddrMaskLabel.Size = new System.Drawing.Size(58, 13);
            this.AddrMaskLabel.TabIndex = 17;
            this.AddrMaskLabel.Text = "Addr Mask";
            this.AddrMaskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // AddrMask
            //
            this.AddrMask.AllowPromptAsInput = false;
            this.AddrMask.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddrMask.HidePromptOnLeave = true;
            this.AddrMask.Location = new System.Drawing.Point(69, 70);
            this.AddrMask.Name = "AddrMask";
            this.AddrMask.Size = new System.Drawing.Size(48, 22);
            this.AddrMask.TabIndex = 5;
            //
            // TOIDlabel
            //
            this.TOIDlabel.AutoSize = true;
            this.TOIDlabel.Location = new System.Drawing.Point(30, 46);
            this.TOIDlabel.Name = "TOIDlabel";
            this.TOIDlabel.Size = new System.Drawing.Size(36, 13);
            this.TOIDlabel.TabIndex = 15;
            this.TOIDlabel.Text = "TO ID";
            this.TOIDlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TOIDbox
            //
            this.TOIDbox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TOIDbox.HidePromptOnLeave = true;
            this.TOIDbox.Location = new System.Drawing.Point(71, 42);
            this.TOIDbox.Mask = "aaaa";
            this.TOIDbox.Name = "TOIDbox";
            this.TOIDbox.Size = new System.Drawing.Size(46, 21);
            this.TOIDbox.TabIndex = 4;
            //
            // BCLcheck
            //
            this.BCLcheck.AutoSize = true;
            this.BCLcheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BCLcheck.Location = new System.Drawing.Point(19, 169);
            this.BCLcheck.Name = "BCLcheck";
            this.BCLcheck.Size = new System.Drawing.Size(138, 17);
            this.BCLcheck.TabIndex = 6;
            this.BCLcheck.Text = "Busy Channel Lock Out";
            this.BCLcheck.UseVisualStyleBackColor = true;
            //
            // Update2
            //
            this.Update2.AutoSize = true;
            this.Update2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update2.Location = new System.Drawing.Point(69, 222);
            this.Update2.Name = "Update2";
            this.Update2.Size = new System.Drawing.Size(48, 14);
            this.Update2.TabIndex = 11;
            this.Update2.TabStop = false;
            this.Update2.Text = "Update";
            this.Update2.UseVisualStyleBackColor = true;
            //
            // MYIDlabel
            //
            this.MYIDlabel.AutoSize = true;
            this.MYIDlabel.Location = new System.Drawing.Point(28, 20);
            this.MYIDlabel.Name = "MYIDlabel";
            this.MYIDlabel.Size = new System.Drawing.Size(40, 13);
            this.MYIDlabel.TabIndex = 10;
            this.MYIDlabel.Text = "Unit ID";
            this.MYIDlabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // MyIDBox
            //
            this.MyIDBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MyIDBox.HidePromptOnLeave = true;
            this.MyIDBox.Location = new System.Drawing.Point(72, 15);
            this.MyIDBox.Mask = "aaaa";
            this.MyIDBox.Name = "MyIDBox";
            this.MyIDBox.Size = new System.Drawing.Size(45, 21);
            this.MyIDBox.TabIndex = 3;
            //
            // TabPage2
            //
            this.TabPage2.Controls.Add(this.PNL_RFpower);
            this.TabPage2.Controls.Add(this.PNL_OTAbaud);
            this.TabPage2.Controls.Add(this.GB_RepeaterGroup);
            this.TabPage2.Controls.Add(this.CompileDate);
            this.HelpProvider1.SetHelpKeyword(this.TabPage2, "Advanced Features");
            this.HelpProvider1.SetHelpNavigator(this.TabPage2, System.Windows.Forms.HelpNavigator.Index);
            this.TabPage2.Location = new System.Drawing.Point(4, 24);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.HelpProvider1.SetShowHelp(this.TabPage2, true);
            this.TabPage2.Size = new System.Drawing.Size(822, 269);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Advanced Features";
            this.TabPage2.UseVisualStyleBackColor = true;
            //
            // PNL_RFpower
            //
            this.PNL_RFpower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_RFpower.Controls.Add(this.Label27);
            this.PNL_RFpower.Controls.Add(this.CDoperationLabel);
            this.PNL_RFpower.Controls.Add(this.CDoperationCombo);
            this.PNL_RFpower.Controls.Add(this.IOModeLabel);
            this.PNL_RFpower.Controls.Add(this.IOModeCombo);
            this.PNL_RFpower.Controls.Add(this.SleepModeLabel);
            this.PNL_RFpower.Controls.Add(this.CarrDetLabel);
            this.PNL_RFpower.Controls.Add(this.CB_SleepModeListBox);
            this.PNL_RFpower.Controls.Add(this.CarrDetectLevel);
            this.PNL_RFpower.Controls.Add(this.LEDcombo);
            this.PNL_RFpower.Controls.Add(this.LEDlabel);
            this.PNL_RFpower.Controls.Add(this.POlabel);
            this.PNL_RFpower.Controls.Add(this.PowerOutputSetting);
            this.PNL_RFpower.Controls.Add(this.Update4);
            this.PNL_RFpower.Location = new System.Drawing.Point(14, 6);
            this.PNL_RFpower.Name = "PNL_RFpower";
            this.PNL_RFpower.Size = new System.Drawing.Size(217, 257);
            this.PNL_RFpower.TabIndex = 49;
            //
            // Label27
            //
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(48, 172);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(128, 15);
            this.Label27.TabIndex = 45;
            this.Label27.Text = "----- Carrier Detect -----";
            //
            // CDoperationLabel
            //
            this.CDoperationLabel.AutoSize = true;
            this.CDoperationLabel.Location = new System.Drawing.Point(19, 187);
            this.CDoperationLabel.Name = "CDoperationLabel";
            this.CDoperationLabel.Size = new System.Drawing.Size(87, 15);
            this.CDoperationLabel.TabIndex = 44;
            this.CDoperationLabel.Text = "C.D. Operation";
            //
            // CDoperationCombo
            //
            this.CDoperationCombo.FormattingEnabled = true;
            this.CDoperationCombo.Location = new System.Drawing.Point(16, 206);
            this.CDoperationCombo.Name = "CDoperationCombo";
            this.CDoperationCombo.Size = new System.Drawing.Size(94, 23);
            this.CDoperationCombo.TabIndex = 43;
            //
            // IOModeLabel
            //
            this.IOModeLabel.AutoSize = true;
            this.IOModeLabel.Location = new System.Drawing.Point(48, 28);
            this.IOModeLabel.Name = "IOModeLabel";
            this.IOModeLabel.Size = new System.Drawing.Size(99, 15);
            this.IOModeLabel.TabIndex = 40;
            this.IOModeLabel.Text = "Product IO Mode";
            //
            // IOModeCombo
            //
            this.IOModeCombo.FormattingEnabled = true;
            this.IOModeCombo.Location = new System.Drawing.Point(15, 46);
            this.IOModeCombo.Name = "IOModeCombo";
            this.IOModeCombo.Size = new System.Drawing.Size(147, 23);
            this.IOModeCombo.TabIndex = 5;
            //
            // SleepModeLabel
            //
            this.SleepModeLabel.AutoSize = true;
            this.SleepModeLabel.Location = new System.Drawing.Point(78, 121);
            this.SleepModeLabel.Name = "SleepModeLabel";
            this.SleepModeLabel.Size = new System.Drawing.Size(74, 15);
            this.SleepModeLabel.TabIndex = 39;
            this.SleepModeLabel.Text = "Sleep Mode";
            //
            // CarrDetLabel
            //
            this.CarrDetLabel.AutoSize = true;
            this.CarrDetLabel.Location = new System.Drawing.Point(112, 188);
            this.CarrDetLabel.Name = "CarrDetLabel";
            this.CarrDetLabel.Size = new System.Drawing.Size(99, 15);
            this.CarrDetLabel.TabIndex = 42;
            this.CarrDetLabel.Text = "C.D. Level (dBm)";
            //
            // CB_SleepModeListBox
            //
            this.CB_SleepModeListBox.FormattingEnabled = true;
            this.CB_SleepModeListBox.Location = new System.Drawing.Point(16, 139);
            this.CB_SleepModeListBox.Name = "CB_SleepModeListBox";
            this.CB_SleepModeListBox.Size = new System.Drawing.Size(146, 23);
            this.CB_SleepModeListBox.TabIndex = 0;
            //
            // CarrDetectLevel
            //
            this.CarrDetectLevel.Location = new System.Drawing.Point(117, 207);
            this.CarrDetectLevel.Name = "CarrDetectLevel";
            this.CarrDetectLevel.Size = new System.Drawing.Size(81, 21);
            this.CarrDetectLevel.TabIndex = 41;
            //
            // LEDcombo
            //
            this.LEDcombo.FormattingEnabled = true;
            this.LEDcombo.Location = new System.Drawing.Point(16, 92);
            this.LEDcombo.Name = "LEDcombo";
            this.LEDcombo.Size = new System.Drawing.Size(146, 23);
            this.LEDcombo.TabIndex = 1;
            //
            // LEDlabel
            //
            this.LEDlabel.AutoSize = true;
            this.LEDlabel.Location = new System.Drawing.Point(44, 74);
            this.LEDlabel.Name = "LEDlabel";
            this.LEDlabel.Size = new System.Drawing.Size(103, 15);
            this.LEDlabel.TabIndex = 38;
            this.LEDlabel.Text = "Front Panel LEDs";
            //
            // POlabel
            //
            this.POlabel.AutoSize = true;
            this.POlabel.Location = new System.Drawing.Point(5, 5);
            this.POlabel.Name = "POlabel";
            this.POlabel.Size = new System.Drawing.Size(105, 15);
            this.POlabel.TabIndex = 2;
            this.POlabel.Text = "RF Power Out (%)";
            //
            // PowerOutputSetting
            //
            this.PowerOutputSetting.Location = new System.Drawing.Point(113, 3);
            this.PowerOutputSetting.Name = "PowerOutputSetting";
            this.PowerOutputSetting.Size = new System.Drawing.Size(51, 21);
            this.PowerOutputSetting.TabIndex = 3;
            //
            // Update4
            //
            this.Update4.AutoSize = true;
            this.Update4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update4.Location = new System.Drawing.Point(89, 237);
            this.Update4.Name = "Update4";
            this.Update4.Size = new System.Drawing.Size(48, 14);
            this.Update4.TabIndex = 23;
            this.Update4.Text = "Update";
            this.Update4.UseVisualStyleBackColor = true;
            //
            // PNL_OTAbaud
            //
            this.PNL_OTAbaud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_OTAbaud.Controls.Add(this.UpdateOTA);
            this.PNL_OTAbaud.Controls.Add(this.LBL_AltProtocol);
            this.PNL_OTAbaud.Controls.Add(this.CB_AlternateProtocol);
            this.PNL_OTAbaud.Controls.Add(this.LBL_PriProtocol);
            this.PNL_OTAbaud.Controls.Add(this.CB_PrimaryProtocol);
            this.PNL_OTAbaud.Controls.Add(this.OB_OTABaudList);
            this.PNL_OTAbaud.Controls.Add(this.OTAlabel);
            this.PNL_OTAbaud.Controls.Add(this.MaxPacket);
            this.PNL_OTAbaud.Controls.Add(this.MaxPacketLabel);
            this.PNL_OTAbaud.Controls.Add(this.RemoteAccessLabel);
            this.PNL_OTAbaud.Location = new System.Drawing.Point(254, 7);
            this.PNL_OTAbaud.Name = "PNL_OTAbaud";
            this.PNL_OTAbaud.Size = new System.Drawing.Size(226, 256);
            this.PNL_OTAbaud.TabIndex = 50;
            //
            // UpdateOTA
            //
            this.UpdateOTA.AutoSize = true;
            this.UpdateOTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateOTA.Location = new System.Drawing.Point(93, 236);
            this.UpdateOTA.Name = "UpdateOTA";
            this.UpdateOTA.Size = new System.Drawing.Size(48, 14);
            this.UpdateOTA.TabIndex = 45;
            this.UpdateOTA.Text = "Update";
            this.UpdateOTA.UseVisualStyleBackColor = true;
            //
            // LBL_AltProtocol
            //
            this.LBL_AltProtocol.AutoSize = true;
            this.LBL_AltProtocol.Location = new System.Drawing.Point(56, 159);
            this.LBL_AltProtocol.Name = "LBL_AltProtocol";
            this.LBL_AltProtocol.Size = new System.Drawing.Size(103, 15);
            this.LBL_AltProtocol.TabIndex = 48;
            this.LBL_AltProtocol.Text = "Alternate Protocol";
            //
            // CB_AlternateProtocol
            //
            this.CB_AlternateProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_AlternateProtocol.FormattingEnabled = true;
            this.CB_AlternateProtocol.Location = new System.Drawing.Point(7, 177);
            this.CB_AlternateProtocol.Name = "CB_AlternateProtocol";
            this.CB_AlternateProtocol.Size = new System.Drawing.Size(207, 21);
            this.CB_AlternateProtocol.TabIndex = 47;
            //
            // LBL_PriProtocol
            //
            this.LBL_PriProtocol.AutoSize = true;
            this.LBL_PriProtocol.Location = new System.Drawing.Point(38, 112);
            this.LBL_PriProtocol.Name = "LBL_PriProtocol";
            this.LBL_PriProtocol.Size = new System.Drawing.Size(143, 15);
            this.LBL_PriProtocol.TabIndex = 46;
            this.LBL_PriProtocol.Text = "Primary Over-Air Protocol";
            //
            // CB_PrimaryProtocol
            //
            this.CB_PrimaryProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_PrimaryProtocol.FormattingEnabled = true;
            this.CB_PrimaryProtocol.Location = new System.Drawing.Point(7, 131);
            this.CB_PrimaryProtocol.Name = "CB_PrimaryProtocol";
            this.CB_PrimaryProtocol.Size = new System.Drawing.Size(207, 21);
            this.CB_PrimaryProtocol.TabIndex = 45;
            //
            // OB_OTABaudList
            //
            this.OB_OTABaudList.FormattingEnabled = true;
            this.OB_OTABaudList.Location = new System.Drawing.Point(116, 3);
            this.OB_OTABaudList.Name = "OB_OTABaudList";
            this.OB_OTABaudList.Size = new System.Drawing.Size(94, 23);
            this.OB_OTABaudList.TabIndex = 2;
            //
            // OTAlabel
            //
            this.OTAlabel.AutoSize = true;
            this.OTAlabel.Location = new System.Drawing.Point(17, 7);
            this.OTAlabel.Name = "OTAlabel";
            this.OTAlabel.Size = new System.Drawing.Size(91, 15);
            this.OTAlabel.TabIndex = 37;
            this.OTAlabel.Text = "OTA Baud Rate";
            //
            // MaxPacket
            //
            this.MaxPacket.Location = new System.Drawing.Point(146, 58);
            this.MaxPacket.Name = "MaxPacket";
            this.MaxPacket.Size = new System.Drawing.Size(63, 21);
            this.MaxPacket.TabIndex = 4;
            //
            // MaxPacketLabel
            //
            this.MaxPacketLabel.AutoSize = true;
            this.MaxPacketLabel.Location = new System.Drawing.Point(42, 60);
            this.MaxPacketLabel.Name = "MaxPacketLabel";
            this.MaxPacketLabel.Size = new System.Drawing.Size(98, 15);
            this.MaxPacketLabel.TabIndex = 36;
            this.MaxPacketLabel.Text = "Max Packet Size";
            //
            // RemoteAccessLabel
            //
            this.RemoteAccessLabel.AutoSize = true;
            this.RemoteAccessLabel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RemoteAccessLabel.Location = new System.Drawing.Point(43, 31);
            this.RemoteAccessLabel.Name = "RemoteAccessLabel";
            this.RemoteAccessLabel.Size = new System.Drawing.Size(153, 19);
            this.RemoteAccessLabel.TabIndex = 6;
            this.RemoteAccessLabel.Text = "Remote Access Enable";
            this.RemoteAccessLabel.UseVisualStyleBackColor = true;
            //
            // GB_RepeaterGroup
            //
            this.GB_RepeaterGroup.Controls.Add(this.RepeaterWarningBox);
            this.GB_RepeaterGroup.Controls.Add(this.RptDelayLabel);
            this.GB_RepeaterGroup.Controls.Add(this.RepeaterDelayUD);
            this.GB_RepeaterGroup.Controls.Add(this.SingleHopCB);
            this.GB_RepeaterGroup.Controls.Add(this.RepeatCaption);
            this.GB_RepeaterGroup.Controls.Add(this.Update9);
            this.GB_RepeaterGroup.Controls.Add(this.RepeaterGrid);
            this.GB_RepeaterGroup.Controls.Add(this.RepeatEnable);
            this.GB_RepeaterGroup.Location = new System.Drawing.Point(519, 7);
            this.GB_RepeaterGroup.Name = "GB_RepeaterGroup";
            this.GB_RepeaterGroup.Size = new System.Drawing.Size(243, 255);
            this.GB_RepeaterGroup.TabIndex = 3;
            this.GB_RepeaterGroup.TabStop = false;
            this.GB_RepeaterGroup.Text = "Repeater Features";
            //
            // RepeaterWarningBox
            //
            this.RepeaterWarningBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RepeaterWarningBox.Location = new System.Drawing.Point(16, 67);
            this.RepeaterWarningBox.Multiline = true;
            this.RepeaterWarningBox.Name = "RepeaterWarningBox";
            this.RepeaterWarningBox.Size = new System.Drawing.Size(200, 116);
            this.RepeaterWarningBox.TabIndex = 46;
            this.RepeaterWarningBox.Text = "Note:  Unit will repeat all data.  Enable EXPERT mode to configure detailed repeater table.";
            this.RepeaterWarningBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // RptDelayLabel
            //
            this.RptDelayLabel.AutoSize = true;
            this.RptDelayLabel.Location = new System.Drawing.Point(49, 211);
            this.RptDelayLabel.Name = "RptDelayLabel";
            this.RptDelayLabel.Size = new System.Drawing.Size(111, 15);
            this.RptDelayLabel.TabIndex = 45;
            this.RptDelayLabel.Text = "Repeat Delay (mS)";
            //
            // RepeaterDelayUD
            //
            this.RepeaterDelayUD.Location = new System.Drawing.Point(166, 209);
            this.RepeaterDelayUD.Name = "RepeaterDelayUD";
            this.RepeaterDelayUD.Size = new System.Drawing.Size(63, 21);
            this.RepeaterDelayUD.TabIndex = 27;
            //
            // SingleHopCB
            //
            this.SingleHopCB.AutoSize = true;
            this.SingleHopCB.Location = new System.Drawing.Point(115, 189);
            this.SingleHopCB.Name = "SingleHopCB";
            this.SingleHopCB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SingleHopCB.Size = new System.Drawing.Size(102, 17);
            this.SingleHopCB.TabIndex = 26;
            this.SingleHopCB.Text = "Single Hop Only";
            this.SingleHopCB.UseVisualStyleBackColor = true;
            //
            // RepeatCaption
            //
            this.RepeatCaption.AutoSize = true;
            this.RepeatCaption.Location = new System.Drawing.Point(42, 40);
            this.RepeatCaption.Name = "RepeatCaption";
            this.RepeatCaption.Size = new System.Drawing.Size(144, 15);
            this.RepeatCaption.TabIndex = 25;
            this.RepeatCaption.Text = "Repeat Packets That Are:";
            //
            // Update9
            //
            this.Update9.AutoSize = true;
            this.Update9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update9.Location = new System.Drawing.Point(104, 237);
            this.Update9.Name = "Update9";
            this.Update9.Size = new System.Drawing.Size(48, 14);
            this.Update9.TabIndex = 24;
            this.Update9.Text = "Update";
            this.Update9.UseVisualStyleBackColor = true;
            //
            // RepeaterGrid
            //
            this.RepeaterGrid.AllowUserToAddRows = false;
            this.RepeaterGrid.AllowUserToDeleteRows = false;
            this.RepeaterGrid.AllowUserToResizeColumns = false;
            this.RepeaterGrid.AllowUserToResizeRows = false;
            this.RepeaterGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RepeaterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RepeaterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.SourceID,
                this.DestinationID});
            this.RepeaterGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.RepeaterGrid.Location = new System.Drawing.Point(7, 56);
            this.RepeaterGrid.MultiSelect = false;
            this.RepeaterGrid.Name = "RepeaterGrid";
            this.RepeaterGrid.RowHeadersWidth = 27;
            this.RepeaterGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.RepeaterGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.RepeaterGrid.Size = new System.Drawing.Size(222, 131);
            this.RepeaterGrid.TabIndex = 5;
            //
            // SourceID
            //
            sourceIdCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sourceIdCellStyle.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sourceIdCellStyle.SelectionBackColor = System.Drawing.SystemColors.ActiveCaptionText;
            sourceIdCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.SourceID.DefaultCellStyle = sourceIdCellStyle;
            this.SourceID.HeaderText = "From These Source ID(s)";
            this.SourceID.MaxInputLength = 4;
            this.SourceID.Name = "SourceID";
            this.SourceID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SourceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SourceID.Width = 80;
            //
            // DestinationID
            //
            destinationIdCellStyle.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            destinationIdCellStyle.SelectionBackColor = System.Drawing.SystemColors.ActiveCaptionText;
            destinationIdCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.DestinationID.DefaultCellStyle = destinationIdCellStyle;
            this.DestinationID.HeaderText = "To These Dest. ID(s)";
            this.DestinationID.MaxInputLength = 4;
            this.DestinationID.Name = "DestinationID";
            this.DestinationID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DestinationID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DestinationID.Width = 80;
            //
            // RepeatEnable
            //
            this.RepeatEnable.AutoSize = true;
            this.RepeatEnable.Location = new System.Drawing.Point(5, 18);
            this.RepeatEnable.Name = "RepeatEnable";
            this.RepeatEnable.Size = new System.Drawing.Size(201, 17);
            this.RepeatEnable.TabIndex = 4;
            this.RepeatEnable.Text = "Enable Store-and-Forward Repeating";
            this.RepeatEnable.UseVisualStyleBackColor = true;
            //
            // CompileDate
            //
            this.CompileDate.AutoSize = true;
            this.CompileDate.Location = new System.Drawing.Point(27, 278);
            this.CompileDate.Name = "CompileDate";
            this.CompileDate.Size = new System.Drawing.Size(11, 15);
            this.CompileDate.TabIndex = 2;
            this.CompileDate.Text = "-";
            //
            // GXtab
            //
            this.GXtab.Controls.Add(this.GB_GPSmodeGroup);
            this.GXtab.Controls.Add(this.GB_GPSfunctionGroup);
            this.GXtab.Controls.Add(this.GB_PositionGroup);
            this.GXtab.Controls.Add(this.GB_TDMAsettings);
            this.HelpProvider1.SetHelpKeyword(this.GXtab, "GX Settings");
            this.HelpProvider1.SetHelpNavigator(this.GXtab, System.Windows.Forms.HelpNavigator.Index);
            this.GXtab.Location = new System.Drawing.Point(4, 24);
            this.GXtab.Name = "GXtab";
            this.GXtab.Padding = new System.Windows.Forms.Padding(3);
            this.HelpProvider1.SetShowHelp(this.GXtab, true);
            this.GXtab.Size = new System.Drawing.Size(822, 269);
            this.GXtab.TabIndex = 2;
            this.GXtab.Text = "GX Settings";
            this.GXtab.UseVisualStyleBackColor = true;
            //
            // GB_GPSmodeGroup
            //
            this.GB_GPSmodeGroup.Controls.Add(this.Update10);
            this.GB_GPSmodeGroup.Controls.Add(this.GPSmode);
            this.GB_GPSmodeGroup.Location = new System.Drawing.Point(22, 4);
            this.GB_GPSmodeGroup.Name = "GB_GPSmodeGroup";
            this.GB_GPSmodeGroup.Size = new System.Drawing.Size(234, 64);
            this.GB_GPSmodeGroup.TabIndex = 4;
            this.GB_GPSmodeGroup.TabStop = false;
            this.GB_GPSmodeGroup.Text = "GPS Mode of Operation";
            //
            // Update10
            //
            this.Update10.AutoSize = true;
            this.Update10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update10.Location = new System.Drawing.Point(85, 44);
            this.Update10.Name = "Update10";
            this.Update10.Size = new System.Drawing.Size(48, 14);
            this.Update10.TabIndex = 15;
            this.Update10.Text = "Update";
            this.Update10.UseVisualStyleBackColor = true;
            //
            // GPSmode
            //
            this.GPSmode.FormattingEnabled = true;
            this.GPSmode.Location = new System.Drawing.Point(6, 18);
            this.GPSmode.Name = "GPSmode";
            this.GPSmode.Size = new System.Drawing.Size(215, 23);
            this.GPSmode.TabIndex = 8;
            //
            // GB_GPSfunctionGroup
            //
            this.GB_GPSfunctionGroup.Controls.Add(this.Label8);
            this.GB_GPSfunctionGroup.Controls.Add(this.NMEAListBox);
            this.GB_GPSfunctionGroup.Controls.Add(this.NMEAmessageLabel);
            this.GB_GPSfunctionGroup.Controls.Add(this.NMEArateUD);
            this.GB_GPSfunctionGroup.Controls.Add(this.Label22);
            this.GB_GPSfunctionGroup.Controls.Add(this.WPLPrefix);
            this.GB_GPSfunctionGroup.Controls.Add(this.Update5);
            this.GB_GPSfunctionGroup.Location = new System.Drawing.Point(21, 74);
            this.GB_GPSfunctionGroup.Name = "GB_GPSfunctionGroup";
            this.GB_GPSfunctionGroup.Size = new System.Drawing.Size(234, 195);
            this.GB_GPSfunctionGroup.TabIndex = 0;
            this.GB_GPSfunctionGroup.TabStop = false;
            this.GB_GPSfunctionGroup.Text = "GPS Functions";
            //
            // Label8
            //
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.Location = new System.Drawing.Point(62, 22);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(109, 13);
            this.Label8.TabIndex = 41;
            this.Label8.Text = "Local GPS Messages";
            //
            // NMEAListBox
            //
            this.NMEAListBox.CheckOnClick = true;
            this.NMEAListBox.FormattingEnabled = true;
            this.NMEAListBox.Location = new System.Drawing.Point(13, 36);
            this.NMEAListBox.Name = "NMEAListBox";
            this.NMEAListBox.Size = new System.Drawing.Size(208, 84);
            this.NMEAListBox.TabIndex = 40;
            //
            // NMEAmessageLabel
            //
            this.NMEAmessageLabel.AutoSize = true;
            this.NMEAmessageLabel.Location = new System.Drawing.Point(4, 150);
            this.NMEAmessageLabel.Name = "NMEAmessageLabel";
            this.NMEAmessageLabel.Size = new System.Drawing.Size(157, 15);
            this.NMEAmessageLabel.TabIndex = 39;
            this.NMEAmessageLabel.Text = "NMEA message interval (S)";
            this.NMEAmessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // NMEArateUD
            //
            this.NMEArateUD.Location = new System.Drawing.Point(166, 148);
            this.NMEArateUD.Maximum = new decimal(new int[] {
                99,
                0,
                0,
                0});
            this.NMEArateUD.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.NMEArateUD.Name = "NMEArateUD";
            this.NMEArateUD.Size = new System.Drawing.Size(55, 21);
            this.NMEArateUD.TabIndex = 38;
            this.NMEArateUD.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            //
            // Label22
            //
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(63, 124);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(91, 15);
            this.Label22.TabIndex = 30;
            this.Label22.Text = "Waypoint Prefix";
            this.Label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // WPLPrefix
            //
            this.WPLPrefix.Location = new System.Drawing.Point(168, 121);
            this.WPLPrefix.Name = "WPLPrefix";
            this.WPLPrefix.Size = new System.Drawing.Size(53, 21);
            this.WPLPrefix.TabIndex = 15;
            //
            // Update5
            //
            this.Update5.AutoSize = true;
            this.Update5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update5.Location = new System.Drawing.Point(83, 175);
            this.Update5.Name = "Update5";
            this.Update5.Size = new System.Drawing.Size(48, 14);
            this.Update5.TabIndex = 14;
            this.Update5.Text = "Update";
            this.Update5.UseVisualStyleBackColor = true;
            //
            // GB_PositionGroup
            //
            this.GB_PositionGroup.Controls.Add(this.DigInBox);
            this.GB_PositionGroup.Controls.Add(this.Label26);
            this.GB_PositionGroup.Controls.Add(this.ProxTrigger);
            this.GB_PositionGroup.Controls.Add(this.Label25);
            this.GB_PositionGroup.Controls.Add(this.TrigSpeedUD);
            this.GB_PositionGroup.Controls.Add(this.Label24);
            this.GB_PositionGroup.Controls.Add(this.TrigDXbox);
            this.GB_PositionGroup.Controls.Add(this.Update8);
            this.GB_PositionGroup.Location = new System.Drawing.Point(527, 9);
            this.GB_PositionGroup.Name = "GB_PositionGroup";
            this.GB_PositionGroup.Size = new System.Drawing.Size(241, 262);
            this.GB_PositionGroup.TabIndex = 3;
            this.GB_PositionGroup.TabStop = false;
            this.GB_PositionGroup.Text = "Position Transmission";
            //
            // DigInBox
            //
            this.DigInBox.Controls.Add(this.In2Text);
            this.DigInBox.Controls.Add(this.In1text);
            this.DigInBox.Controls.Add(this.Trig2CLB);
            this.DigInBox.Controls.Add(this.Trig1CLB);
            this.DigInBox.Controls.Add(this.TrigBitLbl);
            this.DigInBox.Controls.Add(this.In0List);
            this.DigInBox.Location = new System.Drawing.Point(13, 98);
            this.DigInBox.Name = "DigInBox";
            this.DigInBox.Size = new System.Drawing.Size(220, 132);
            this.DigInBox.TabIndex = 42;
            this.DigInBox.TabStop = false;
            this.DigInBox.Text = "Digital Input Triggers";
            //
            // In2Text
            //
            this.In2Text.AutoSize = true;
            this.In2Text.Location = new System.Drawing.Point(78, 18);
            this.In2Text.Name = "In2Text";
            this.In2Text.Size = new System.Drawing.Size(24, 15);
            this.In2Text.TabIndex = 8;
            this.In2Text.Text = "In2";
            //
            // In1text
            //
            this.In1text.AutoSize = true;
            this.In1text.Location = new System.Drawing.Point(104, 17);
            this.In1text.Name = "In1text";
            this.In1text.Size = new System.Drawing.Size(24, 15);
            this.In1text.TabIndex = 7;
            this.In1text.Text = "In1";
            //
            // Trig2CLB
            //
            this.Trig2CLB.CheckOnClick = true;
            this.Trig2CLB.FormattingEnabled = true;
            this.Trig2CLB.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4"});
            this.Trig2CLB.Location = new System.Drawing.Point(80, 35);
            this.Trig2CLB.Name = "Trig2CLB";
            this.Trig2CLB.Size = new System.Drawing.Size(21, 68);
            this.Trig2CLB.TabIndex = 6;
            this.Trig2CLB.Tag = "0";
            //
            // Trig1CLB
            //
            this.Trig1CLB.CheckOnClick = true;
            this.Trig1CLB.FormattingEnabled = true;
            this.Trig1CLB.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4"});
            this.Trig1CLB.Location = new System.Drawing.Point(107, 35);
            this.Trig1CLB.Name = "Trig1CLB";
            this.Trig1CLB.Size = new System.Drawing.Size(21, 68);
            this.Trig1CLB.TabIndex = 5;
            this.Trig1CLB.Tag = "0";
            //
            // TrigBitLbl
            //
            this.TrigBitLbl.AutoSize = true;
            this.TrigBitLbl.Location = new System.Drawing.Point(133, 18);
            this.TrigBitLbl.Name = "TrigBitLbl";
            this.TrigBitLbl.Size = new System.Drawing.Size(41, 15);
            this.TrigBitLbl.TabIndex = 3;
            this.TrigBitLbl.Text = "Input0";
            //
            // In0List
            //
            this.In0List.CheckOnClick = true;
            this.In0List.FormattingEnabled = true;
            this.In0List.Location = new System.Drawing.Point(134, 35);
            this.In0List.Name = "In0List";
            this.In0List.Size = new System.Drawing.Size(79, 68);
            this.In0List.TabIndex = 0;
            this.In0List.Tag = "0";
            //
            // Label26
            //
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(15, 74);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(148, 15);
            this.Label26.TabIndex = 41;
            this.Label26.Text = "Trigger Proximity (meters)";
            this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ProxTrigger
            //
            this.ProxTrigger.Location = new System.Drawing.Point(167, 71);
            this.ProxTrigger.Name = "ProxTrigger";
            this.ProxTrigger.Size = new System.Drawing.Size(68, 21);
            this.ProxTrigger.TabIndex = 40;
            //
            // Label25
            //
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(38, 46);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(123, 15);
            this.Label25.TabIndex = 39;
            this.Label25.Text = "Trigger Speed (km/h)";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TrigSpeedUD
            //
            this.TrigSpeedUD.Location = new System.Drawing.Point(167, 44);
            this.TrigSpeedUD.Name = "TrigSpeedUD";
            this.TrigSpeedUD.Size = new System.Drawing.Size(68, 21);
            this.TrigSpeedUD.TabIndex = 38;
            //
            // Label24
            //
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(16, 20);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(146, 15);
            this.Label24.TabIndex = 37;
            this.Label24.Text = "Trigger Distance (meters)";
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TrigDXbox
            //
            this.TrigDXbox.Location = new System.Drawing.Point(167, 17);
            this.TrigDXbox.Name = "TrigDXbox";
            this.TrigDXbox.Size = new System.Drawing.Size(68, 21);
            this.TrigDXbox.TabIndex = 36;
            //
            // Update8
            //
            this.Update8.AutoSize = true;
            this.Update8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update8.Location = new System.Drawing.Point(109, 236);
            this.Update8.Name = "Update8";
            this.Update8.Size = new System.Drawing.Size(48, 14);
            this.Update8.TabIndex = 35;
            this.Update8.Text = "Update";
            this.Update8.UseVisualStyleBackColor = true;
            //
            // GB_TDMAsettings
            //
            this.GB_TDMAsettings.Controls.Add(this.NoReportWarning);
            this.GB_TDMAsettings.Controls.Add(this.UnitIdText);
            this.GB_TDMAsettings.Controls.Add(this.Label43);
            this.GB_TDMAsettings.Controls.Add(this.SlotNumLabel);
            this.GB_TDMAsettings.Controls.Add(this.SlotNumber);
            this.GB_TDMAsettings.Controls.Add(this.DataMuteCheck);
            this.GB_TDMAsettings.Controls.Add(this.SlotQtyCaption);
            this.GB_TDMAsettings.Controls.Add(this.SlotQty);
            this.GB_TDMAsettings.Controls.Add(this.Label23);
            this.GB_TDMAsettings.Controls.Add(this.IdleRate);
            this.GB_TDMAsettings.Controls.Add(this.Update6);
            this.GB_TDMAsettings.Controls.Add(this.Label19);
            this.GB_TDMAsettings.Controls.Add(this.TXrateUD);
            this.GB_TDMAsettings.Controls.Add(this.TDMAtimeLabel);
            this.GB_TDMAsettings.Controls.Add(this.FrameTime);
            this.GB_TDMAsettings.Controls.Add(this.Label17);
            this.GB_TDMAsettings.Controls.Add(this.SlotTimeBox);
            this.GB_TDMAsettings.Location = new System.Drawing.Point(271, 9);
            this.GB_TDMAsettings.Name = "GB_TDMAsettings";
            this.GB_TDMAsettings.Size = new System.Drawing.Size(250, 262);
            this.GB_TDMAsettings.TabIndex = 1;
            this.GB_TDMAsettings.TabStop = false;
            this.GB_TDMAsettings.Text = "TDMA Settings";
            //
            // NoReportWarning
            //
            this.NoReportWarning.AutoSize = true;
            this.NoReportWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoReportWarning.Location = new System.Drawing.Point(39, 65);
            this.NoReportWarning.Name = "NoReportWarning";
            this.NoReportWarning.Size = new System.Drawing.Size(196, 15);
            this.NoReportWarning.TabIndex = 44;
            this.NoReportWarning.Text = "( GPS Reporting is Disabled!)";
            //
            // UnitIdText
            //
            this.UnitIdText.AutoSize = true;
            this.UnitIdText.Location = new System.Drawing.Point(159, 197);
            this.UnitIdText.Name = "UnitIdText";
            this.UnitIdText.Size = new System.Drawing.Size(35, 15);
            this.UnitIdText.TabIndex = 43;
            this.UnitIdText.Text = "0000";
            this.UnitIdText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Label43
            //
            this.Label43.AutoSize = true;
            this.Label43.Location = new System.Drawing.Point(98, 197);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(47, 15);
            this.Label43.TabIndex = 42;
            this.Label43.Text = "Unit ID:";
            //
            // SlotNumLabel
            //
            this.SlotNumLabel.AutoSize = true;
            this.SlotNumLabel.Location = new System.Drawing.Point(58, 96);
            this.SlotNumLabel.Name = "SlotNumLabel";
            this.SlotNumLabel.Size = new System.Drawing.Size(113, 15);
            this.SlotNumLabel.TabIndex = 41;
            this.SlotNumLabel.Text = "TDMA Slot Number";
            this.SlotNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // SlotNumber
            //
            this.SlotNumber.Location = new System.Drawing.Point(175, 93);
            this.SlotNumber.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.SlotNumber.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.SlotNumber.Name = "SlotNumber";
            this.SlotNumber.Size = new System.Drawing.Size(62, 21);
            this.SlotNumber.TabIndex = 40;
            this.SlotNumber.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
            //
            // DataMuteCheck
            //
            this.DataMuteCheck.AutoSize = true;
            this.DataMuteCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DataMuteCheck.Location = new System.Drawing.Point(52, 220);
            this.DataMuteCheck.Name = "DataMuteCheck";
            this.DataMuteCheck.Size = new System.Drawing.Size(141, 17);
            this.DataMuteCheck.TabIndex = 39;
            this.DataMuteCheck.Text = "Disable TX of serial data";
            this.DataMuteCheck.UseVisualStyleBackColor = true;
            //
            // SlotQtyCaption
            //
            this.SlotQtyCaption.AutoSize = true;
            this.SlotQtyCaption.Location = new System.Drawing.Point(92, 173);
            this.SlotQtyCaption.Name = "SlotQtyCaption";
            this.SlotQtyCaption.Size = new System.Drawing.Size(75, 15);
            this.SlotQtyCaption.TabIndex = 38;
            this.SlotQtyCaption.Text = "Slot Quantity";
            this.SlotQtyCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // SlotQty
            //
            this.SlotQty.Location = new System.Drawing.Point(175, 171);
            this.SlotQty.Name = "SlotQty";
            this.SlotQty.Size = new System.Drawing.Size(63, 21);
            this.SlotQty.TabIndex = 37;
            //
            // Label23
            //
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(56, 43);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(106, 15);
            this.Label23.TabIndex = 36;
            this.Label23.Text = "Idle TX Rate (Sec)";
            this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // IdleRate
            //
            this.IdleRate.Location = new System.Drawing.Point(175, 41);
            this.IdleRate.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.IdleRate.Name = "IdleRate";
            this.IdleRate.Size = new System.Drawing.Size(63, 21);
            this.IdleRate.TabIndex = 35;
            //
            // Update6
            //
            this.Update6.AutoSize = true;
            this.Update6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update6.Location = new System.Drawing.Point(107, 240);
            this.Update6.Name = "Update6";
            this.Update6.Size = new System.Drawing.Size(48, 14);
            this.Update6.TabIndex = 34;
            this.Update6.Text = "Update";
            this.Update6.UseVisualStyleBackColor = true;
            //
            // Label19
            //
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(45, 19);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(117, 15);
            this.Label19.TabIndex = 33;
            this.Label19.Text = "Active TX Rate (Sec)";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXrateUD
            //
            this.TXrateUD.Location = new System.Drawing.Point(175, 16);
            this.TXrateUD.Name = "TXrateUD";
            this.TXrateUD.Size = new System.Drawing.Size(63, 21);
            this.TXrateUD.TabIndex = 32;
            //
            // TDMAtimeLabel
            //
            this.TDMAtimeLabel.AutoSize = true;
            this.TDMAtimeLabel.Location = new System.Drawing.Point(28, 120);
            this.TDMAtimeLabel.Name = "TDMAtimeLabel";
            this.TDMAtimeLabel.Size = new System.Drawing.Size(143, 15);
            this.TDMAtimeLabel.TabIndex = 31;
            this.TDMAtimeLabel.Text = "TDMA Frame Time (Sec)";
            this.TDMAtimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FrameTime
            //
            this.FrameTime.Location = new System.Drawing.Point(175, 118);
            this.FrameTime.Name = "FrameTime";
            this.FrameTime.Size = new System.Drawing.Size(63, 21);
            this.FrameTime.TabIndex = 30;
            //
            // Label17
            //
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(83, 148);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(89, 15);
            this.Label17.TabIndex = 29;
            this.Label17.Text = "Slot Time (mS)";
            this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // SlotTimeBox
            //
            this.SlotTimeBox.Increment = new decimal(new int[] {
                50,
                0,
                0,
                0});
            this.SlotTimeBox.Location = new System.Drawing.Point(175, 144);
            this.SlotTimeBox.Minimum = new decimal(new int[] {
                50,
                0,
                0,
                0});
            this.SlotTimeBox.Name = "SlotTimeBox";
            this.SlotTimeBox.Size = new System.Drawing.Size(63, 21);
            this.SlotTimeBox.TabIndex = 28;
            this.SlotTimeBox.Value = new decimal(new int[] {
                50,
                0,
                0,
                0});
            //
            // PLtab
            //
            this.PLtab.Controls.Add(this.GB_PLGroupBox);
            this.PLtab.Location = new System.Drawing.Point(4, 24);
            this.PLtab.Name = "PLtab";
            this.PLtab.Padding = new System.Windows.Forms.Padding(3);
            this.PLtab.Size = new System.Drawing.Size(822, 269);
            this.PLtab.TabIndex = 4;
            this.PLtab.Text = "Personal Locator";
            this.PLtab.UseVisualStyleBackColor = true;
            //
            // GB_PLGroupBox
            //
            this.GB_PLGroupBox.Controls.Add(this.OFFbutton);
            this.GB_PLGroupBox.Controls.Add(this.ManDownGroup);
            this.GB_PLGroupBox.Location = new System.Drawing.Point(13, 10);
            this.GB_PLGroupBox.Name = "GB_PLGroupBox";
            this.GB_PLGroupBox.Size = new System.Drawing.Size(738, 238);
            this.GB_PLGroupBox.TabIndex = 1;
            this.GB_PLGroupBox.TabStop = false;
            this.GB_PLGroupBox.Text = "Person Locator Features";
            //
            // OFFbutton
            //
            this.OFFbutton.Location = new System.Drawing.Point(24, 198);
            this.OFFbutton.Name = "OFFbutton";
            this.OFFbutton.Size = new System.Drawing.Size(145, 23);
            this.OFFbutton.TabIndex = 1;
            this.OFFbutton.Text = "Send OFF command";
            this.OFFbutton.UseVisualStyleBackColor = true;
            //
            // ManDownGroup
            //
            this.ManDownGroup.Controls.Add(this.Label16);
            this.ManDownGroup.Controls.Add(this.ManDownEnabled);
            this.ManDownGroup.Controls.Add(this.UpdatePL1);
            this.ManDownGroup.Controls.Add(this.ManDownTimer);
            this.ManDownGroup.Location = new System.Drawing.Point(14, 32);
            this.ManDownGroup.Name = "ManDownGroup";
            this.ManDownGroup.Size = new System.Drawing.Size(217, 105);
            this.ManDownGroup.TabIndex = 0;
            this.ManDownGroup.TabStop = false;
            this.ManDownGroup.Text = "Man Down Operation";
            //
            // Label16
            //
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(7, 51);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(94, 15);
            this.Label16.TabIndex = 38;
            this.Label16.Text = "Time (Seconds)";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ManDownEnabled
            //
            this.ManDownEnabled.AutoSize = true;
            this.ManDownEnabled.Location = new System.Drawing.Point(17, 22);
            this.ManDownEnabled.Name = "ManDownEnabled";
            this.ManDownEnabled.Size = new System.Drawing.Size(120, 17);
            this.ManDownEnabled.TabIndex = 37;
            this.ManDownEnabled.Text = "Man Down Enabled";
            this.ManDownEnabled.UseVisualStyleBackColor = true;
            //
            // UpdatePL1
            //
            this.UpdatePL1.AutoSize = true;
            this.UpdatePL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdatePL1.Location = new System.Drawing.Point(66, 78);
            this.UpdatePL1.Name = "UpdatePL1";
            this.UpdatePL1.Size = new System.Drawing.Size(48, 14);
            this.UpdatePL1.TabIndex = 34;
            this.UpdatePL1.Text = "Update";
            this.UpdatePL1.UseVisualStyleBackColor = true;
            //
            // ManDownTimer
            //
            this.ManDownTimer.Increment = new decimal(new int[] {
                5,
                0,
                0,
                0});
            this.ManDownTimer.Location = new System.Drawing.Point(105, 48);
            this.ManDownTimer.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this.ManDownTimer.Name = "ManDownTimer";
            this.ManDownTimer.Size = new System.Drawing.Size(69, 21);
            this.ManDownTimer.TabIndex = 33;
            //
            // SecurityTab
            //
            this.SecurityTab.Controls.Add(this.GB_EncryptionGroup);
            this.SecurityTab.Location = new System.Drawing.Point(4, 24);
            this.SecurityTab.Name = "SecurityTab";
            this.SecurityTab.Padding = new System.Windows.Forms.Padding(3);
            this.SecurityTab.Size = new System.Drawing.Size(822, 269);
            this.SecurityTab.TabIndex = 5;
            this.SecurityTab.Text = "Security";
            this.SecurityTab.UseVisualStyleBackColor = true;
            //
            // GB_EncryptionGroup
            //
            this.GB_EncryptionGroup.Controls.Add(this.EncryptionLabel);
            this.GB_EncryptionGroup.Controls.Add(this.EncryptionDD);
            this.GB_EncryptionGroup.Controls.Add(this.Update7);
            this.GB_EncryptionGroup.Controls.Add(this.Label21);
            this.GB_EncryptionGroup.Controls.Add(this.KeyPhrase);
            this.GB_EncryptionGroup.Location = new System.Drawing.Point(21, 24);
            this.GB_EncryptionGroup.Name = "GB_EncryptionGroup";
            this.GB_EncryptionGroup.Size = new System.Drawing.Size(234, 134);
            this.GB_EncryptionGroup.TabIndex = 3;
            this.GB_EncryptionGroup.TabStop = false;
            this.GB_EncryptionGroup.Text = "Encryption";
            //
            // EncryptionLabel
            //
            this.EncryptionLabel.AutoSize = true;
            this.EncryptionLabel.Location = new System.Drawing.Point(58, 63);
            this.EncryptionLabel.Name = "EncryptionLabel";
            this.EncryptionLabel.Size = new System.Drawing.Size(95, 15);
            this.EncryptionLabel.TabIndex = 37;
            this.EncryptionLabel.Text = "EncryptionLabel";
            //
            // EncryptionDD
            //
            this.EncryptionDD.FormattingEnabled = true;
            this.EncryptionDD.Location = new System.Drawing.Point(57, 81);
            this.EncryptionDD.Name = "EncryptionDD";
            this.EncryptionDD.Size = new System.Drawing.Size(103, 23);
            this.EncryptionDD.TabIndex = 36;
            //
            // Update7
            //
            this.Update7.AutoSize = true;
            this.Update7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Update7.Location = new System.Drawing.Point(92, 114);
            this.Update7.Name = "Update7";
            this.Update7.Size = new System.Drawing.Size(48, 14);
            this.Update7.TabIndex = 35;
            this.Update7.Text = "Update";
            this.Update7.UseVisualStyleBackColor = true;
            //
            // Label21
            //
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(33, 14);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(160, 15);
            this.Label21.TabIndex = 9;
            this.Label21.Text = "Key Phrase (Case Sensitive)";
            //
            // KeyPhrase
            //
            this.KeyPhrase.Location = new System.Drawing.Point(36, 31);
            this.KeyPhrase.Name = "KeyPhrase";
            this.KeyPhrase.Size = new System.Drawing.Size(165, 21);
            this.KeyPhrase.TabIndex = 0;
            //
            // InteractionTab
            //
            this.InteractionTab.Controls.Add(this.PingGroupBox);
            this.InteractionTab.Controls.Add(this.BandScopeButton);
            this.InteractionTab.Controls.Add(this.FactoryBox);
            this.InteractionTab.Controls.Add(this.AdvancedLabel);
            this.InteractionTab.Controls.Add(this.RetrieveGroup);
            this.HelpProvider1.SetHelpKeyword(this.InteractionTab, "Interaction");
            this.HelpProvider1.SetHelpNavigator(this.InteractionTab, System.Windows.Forms.HelpNavigator.Index);
            this.InteractionTab.Location = new System.Drawing.Point(4, 24);
            this.InteractionTab.Name = "InteractionTab";
            this.InteractionTab.Padding = new System.Windows.Forms.Padding(3);
            this.HelpProvider1.SetShowHelp(this.InteractionTab, true);
            this.InteractionTab.Size = new System.Drawing.Size(822, 269);
            this.InteractionTab.TabIndex = 3;
            this.InteractionTab.Text = "Interaction";
            this.InteractionTab.UseVisualStyleBackColor = true;
            //
            // PingGroupBox
            //
            this.PingGroupBox.Controls.Add(this.PingResult);
            this.PingGroupBox.Controls.Add(this.Label9);
            this.PingGroupBox.Controls.Add(this.PingIDbox);
            this.PingGroupBox.Controls.Add(this.PingButton);
            this.PingGroupBox.Location = new System.Drawing.Point(13, 128);
            this.PingGroupBox.Name = "PingGroupBox";
            this.PingGroupBox.Size = new System.Drawing.Size(199, 97);
            this.PingGroupBox.TabIndex = 5;
            this.PingGroupBox.TabStop = false;
            this.PingGroupBox.Text = "Ping Another Unit";
            //
            // PingResult
            //
            this.PingResult.Location = new System.Drawing.Point(7, 60);
            this.PingResult.Name = "PingResult";
            this.PingResult.ReadOnly = true;
            this.PingResult.Size = new System.Drawing.Size(187, 21);
            this.PingResult.TabIndex = 6;
            //
            // Label9
            //
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(13, 23);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(60, 15);
            this.Label9.TabIndex = 5;
            this.Label9.Text = "ID to Ping";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // PingIDbox
            //
            this.PingIDbox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PingIDbox.HidePromptOnLeave = true;
            this.PingIDbox.Location = new System.Drawing.Point(83, 20);
            this.PingIDbox.Mask = "aaaa";
            this.PingIDbox.Name = "PingIDbox";
            this.PingIDbox.Size = new System.Drawing.Size(47, 21);
            this.PingIDbox.TabIndex = 4;
            //
            // PingButton
            //
            this.PingButton.Location = new System.Drawing.Point(142, 14);
            this.PingButton.Name = "PingButton";
            this.PingButton.Size = new System.Drawing.Size(51, 42);
            this.PingButton.TabIndex = 0;
            this.PingButton.Text = "Send Ping";
            this.PingButton.UseVisualStyleBackColor = true;
            //
            // BandScopeButton
            //
            this.BandScopeButton.Location = new System.Drawing.Point(38, 231);
            this.BandScopeButton.Name = "BandScopeButton";
            this.BandScopeButton.Size = new System.Drawing.Size(141, 27);
            this.BandScopeButton.TabIndex = 3;
            this.BandScopeButton.Text = "Band Scope";
            this.BandScopeButton.UseVisualStyleBackColor = true;
            //
            // FactoryBox
            //
            this.FactoryBox.Controls.Add(this.atctFixTime);
            this.FactoryBox.Controls.Add(this.resetATCTButton);
            this.FactoryBox.Controls.Add(this.Button13);
            this.FactoryBox.Controls.Add(this.ConfigFileText);
            this.FactoryBox.Controls.Add(this.Button12);
            this.FactoryBox.Controls.Add(this.FreqRangeText);
            this.FactoryBox.Controls.Add(this.Label7);
            this.FactoryBox.Controls.Add(this.RadioTypeBox);
            this.FactoryBox.Controls.Add(this.Button11);
            this.FactoryBox.Controls.Add(this.Button10);
            this.FactoryBox.Controls.Add(this.Label40);
            this.FactoryBox.Controls.Add(this.RSSIval);
            this.FactoryBox.Controls.Add(this.Button9);
            this.FactoryBox.Controls.Add(this.Button8);
            this.FactoryBox.Controls.Add(this.GroupBox2);
            this.FactoryBox.Controls.Add(this.GroupBox1);
            this.FactoryBox.Controls.Add(this.UnkeyButton);
            this.FactoryBox.Controls.Add(this.TXsquarebutton);
            this.FactoryBox.Controls.Add(this.CWbutton);
            this.FactoryBox.Controls.Add(this.Button3);
            this.FactoryBox.Location = new System.Drawing.Point(219, 7);
            this.FactoryBox.Name = "FactoryBox";
            this.FactoryBox.Size = new System.Drawing.Size(557, 265);
            this.FactoryBox.TabIndex = 4;
            this.FactoryBox.TabStop = false;
            this.FactoryBox.Text = "Test Functions";
            //
            // atctFixTime
            //
            this.atctFixTime.Location = new System.Drawing.Point(182, 227);
            this.atctFixTime.Name = "atctFixTime";
            this.atctFixTime.Size = new System.Drawing.Size(55, 21);
            this.atctFixTime.TabIndex = 23;
            this.atctFixTime.Text = "1000";
            //
            // resetATCTButton
            //
            this.resetATCTButton.Location = new System.Drawing.Point(104, 227);
            this.resetATCTButton.Name = "resetATCTButton";
            this.resetATCTButton.Size = new System.Drawing.Size(72, 23);
            this.resetATCTButton.TabIndex = 22;
            this.resetATCTButton.Text = "Fix ATCT";
            this.resetATCTButton.UseVisualStyleBackColor = true;
            //
            // Button13
            //
            this.Button13.Location = new System.Drawing.Point(273, 91);
            this.Button13.Name = "Button13";
            this.Button13.Size = new System.Drawing.Size(92, 23);
            this.Button13.TabIndex = 21;
            this.Button13.Text = "TX Preamble";
            this.Button13.UseVisualStyleBackColor = true;
            //
            // ConfigFileText
            //
            this.ConfigFileText.AutoSize = true;
            this.ConfigFileText.Location = new System.Drawing.Point(16, 220);
            this.ConfigFileText.Name = "ConfigFileText";
            this.ConfigFileText.Size = new System.Drawing.Size(45, 15);
            this.ConfigFileText.TabIndex = 20;
            this.ConfigFileText.Text = "Label9";
            //
            // Button12
            //
            this.Button12.Location = new System.Drawing.Point(243, 231);
            this.Button12.Name = "Button12";
            this.Button12.Size = new System.Drawing.Size(115, 22);
            this.Button12.TabIndex = 19;
            this.Button12.Text = "Tech Table";
            this.Button12.UseVisualStyleBackColor = true;
            //
            // FreqRangeText
            //
            this.FreqRangeText.AutoSize = true;
            this.FreqRangeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreqRangeText.Location = new System.Drawing.Point(16, 238);
            this.FreqRangeText.Name = "FreqRangeText";
            this.FreqRangeText.Size = new System.Drawing.Size(78, 16);
            this.FreqRangeText.TabIndex = 18;
            this.FreqRangeText.Text = "450-470Mhz";
            //
            // Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(207, 182);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(94, 15);
            this.Label7.TabIndex = 17;
            this.Label7.Text = "RadType(ATRT)";
            //
            // RadioTypeBox
            //
            this.RadioTypeBox.Location = new System.Drawing.Point(303, 179);
            this.RadioTypeBox.Name = "RadioTypeBox";
            this.RadioTypeBox.ReadOnly = true;
            this.RadioTypeBox.Size = new System.Drawing.Size(52, 21);
            this.RadioTypeBox.TabIndex = 16;
            //
            // Button11
            //
            this.Button11.Location = new System.Drawing.Point(104, 196);
            this.Button11.Name = "Button11";
            this.Button11.Size = new System.Drawing.Size(72, 21);
            this.Button11.TabIndex = 15;
            this.Button11.Text = "-100dBm";
            this.Button11.UseVisualStyleBackColor = true;
            //
            // Button10
            //
            this.Button10.Location = new System.Drawing.Point(104, 168);
            this.Button10.Name = "Button10";
            this.Button10.Size = new System.Drawing.Size(72, 24);
            this.Button10.TabIndex = 14;
            this.Button10.Text = "-70dBm";
            this.Button10.UseVisualStyleBackColor = true;
            //
            // Label40
            //
            this.Label40.AutoSize = true;
            this.Label40.Location = new System.Drawing.Point(225, 208);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(78, 15);
            this.Label40.TabIndex = 13;
            this.Label40.Text = "RSSI (ATRQ)";
            //
            // RSSIval
            //
            this.RSSIval.Location = new System.Drawing.Point(305, 206);
            this.RSSIval.Name = "RSSIval";
            this.RSSIval.ReadOnly = true;
            this.RSSIval.Size = new System.Drawing.Size(52, 21);
            this.RSSIval.TabIndex = 12;
            //
            // Button9
            //
            this.Button9.Location = new System.Drawing.Point(17, 196);
            this.Button9.Name = "Button9";
            this.Button9.Size = new System.Drawing.Size(72, 21);
            this.Button9.TabIndex = 11;
            this.Button9.Text = "PO 100%";
            this.Button9.UseVisualStyleBackColor = true;
            //
            // Button8
            //
            this.Button8.Location = new System.Drawing.Point(17, 168);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(72, 24);
            this.Button8.TabIndex = 10;
            this.Button8.Text = "PO 10%";
            this.Button8.UseVisualStyleBackColor = true;
            //
            // GroupBox2
            //
            this.GroupBox2.Controls.Add(this.Label41);
            this.GroupBox2.Controls.Add(this.PowerCalibration);
            this.GroupBox2.Controls.Add(this.Label39);
            this.GroupBox2.Controls.Add(this.CarrierDetectThreshold);
            this.GroupBox2.Controls.Add(this.Button7);
            this.GroupBox2.Controls.Add(this.Label38);
            this.GroupBox2.Controls.Add(this.modulation);
            this.GroupBox2.Controls.Add(this.Label37);
            this.GroupBox2.Controls.Add(this.FreqOffset);
            this.GroupBox2.Controls.Add(this.Button6);
            this.GroupBox2.Controls.Add(this.LowBalance);
            this.GroupBox2.Controls.Add(this.Label36);
            this.GroupBox2.Controls.Add(this.Label35);
            this.GroupBox2.Controls.Add(this.HighBalance);
            this.GroupBox2.Controls.Add(this.Label34);
            this.GroupBox2.Controls.Add(this.Balance);
            this.GroupBox2.Location = new System.Drawing.Point(371, 18);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(174, 233);
            this.GroupBox2.TabIndex = 9;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Factory Settings";
            //
            // Label41
            //
            this.Label41.AutoSize = true;
            this.Label41.Location = new System.Drawing.Point(18, 159);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(71, 15);
            this.Label41.TabIndex = 24;
            this.Label41.Text = "$P (PO Cal)";
            //
            // PowerCalibration
            //
            this.PowerCalibration.Location = new System.Drawing.Point(103, 157);
            this.PowerCalibration.Minimum = new decimal(new int[] {
                100,
                0,
                0,
                -2147483648});
            this.PowerCalibration.Name = "PowerCalibration";
            this.PowerCalibration.Size = new System.Drawing.Size(58, 21);
            this.PowerCalibration.TabIndex = 23;
            //
            // Label39
            //
            this.Label39.AutoSize = true;
            this.Label39.Location = new System.Drawing.Point(14, 131);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(77, 15);
            this.Label39.TabIndex = 22;
            this.Label39.Text = "RA (Carr det)";
            //
            // CarrierDetectThreshold
            //
            this.CarrierDetectThreshold.Location = new System.Drawing.Point(103, 132);
            this.CarrierDetectThreshold.Name = "CarrierDetectThreshold";
            this.CarrierDetectThreshold.Size = new System.Drawing.Size(58, 21);
            this.CarrierDetectThreshold.TabIndex = 21;
            //
            // Button7
            //
            this.Button7.Location = new System.Drawing.Point(95, 187);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(65, 27);
            this.Button7.TabIndex = 20;
            this.Button7.Text = "ATSV";
            this.Button7.UseVisualStyleBackColor = true;
            //
            // Label38
            //
            this.Label38.AutoSize = true;
            this.Label38.Location = new System.Drawing.Point(37, 108);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(55, 15);
            this.Label38.TabIndex = 19;
            this.Label38.Text = "R0 (Dev)";
            //
            // modulation
            //
            this.modulation.Location = new System.Drawing.Point(103, 108);
            this.modulation.Name = "modulation";
            this.modulation.Size = new System.Drawing.Size(58, 21);
            this.modulation.TabIndex = 18;
            //
            // Label37
            //
            this.Label37.AutoSize = true;
            this.Label37.Location = new System.Drawing.Point(17, 85);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(75, 15);
            this.Label37.TabIndex = 17;
            this.Label37.Text = "R8 (freq adj)";
            //
            // FreqOffset
            //
            this.FreqOffset.Location = new System.Drawing.Point(103, 85);
            this.FreqOffset.Name = "FreqOffset";
            this.FreqOffset.Size = new System.Drawing.Size(58, 21);
            this.FreqOffset.TabIndex = 16;
            //
            // Button6
            //
            this.Button6.Location = new System.Drawing.Point(9, 188);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(74, 27);
            this.Button6.TabIndex = 15;
            this.Button6.Text = "Read Settings";
            this.Button6.UseVisualStyleBackColor = true;
            //
            // LowBalance
            //
            this.LowBalance.Location = new System.Drawing.Point(104, 63);
            this.LowBalance.Name = "LowBalance";
            this.LowBalance.Size = new System.Drawing.Size(47, 21);
            this.LowBalance.TabIndex = 14;
            //
            // Label36
            //
            this.Label36.AutoSize = true;
            this.Label36.Location = new System.Drawing.Point(12, 64);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(80, 15);
            this.Label36.TabIndex = 13;
            this.Label36.Text = "RL (Low bal.)";
            //
            // Label35
            //
            this.Label35.AutoSize = true;
            this.Label35.Location = new System.Drawing.Point(7, 42);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(85, 15);
            this.Label35.TabIndex = 12;
            this.Label35.Text = "RH (High bal.)";
            //
            // HighBalance
            //
            this.HighBalance.Location = new System.Drawing.Point(104, 40);
            this.HighBalance.Name = "HighBalance";
            this.HighBalance.Size = new System.Drawing.Size(47, 21);
            this.HighBalance.TabIndex = 11;
            //
            // Label34
            //
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(14, 21);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(78, 15);
            this.Label34.TabIndex = 10;
            this.Label34.Text = "R9 (balance)";
            //
            // Balance
            //
            this.Balance.Location = new System.Drawing.Point(103, 16);
            this.Balance.Name = "Balance";
            this.Balance.Size = new System.Drawing.Size(47, 21);
            this.Balance.TabIndex = 9;
            //
            // GroupBox1
            //
            this.GroupBox1.Controls.Add(this.Label15);
            this.GroupBox1.Controls.Add(this.Label14);
            this.GroupBox1.Controls.Add(this.Ch5button);
            this.GroupBox1.Controls.Add(this.CH4button);
            this.GroupBox1.Controls.Add(this.Label12);
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.Button14);
            this.GroupBox1.Controls.Add(this.UpperButton);
            this.GroupBox1.Controls.Add(this.RXfreq);
            this.GroupBox1.Controls.Add(this.MidButton);
            this.GroupBox1.Controls.Add(this.TXfreq);
            this.GroupBox1.Controls.Add(this.LowButton);
            this.GroupBox1.Controls.Add(this.TestChannel);
            this.GroupBox1.Location = new System.Drawing.Point(12, 15);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(244, 149);
            this.GroupBox1.TabIndex = 7;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Channel";
            //
            // Label15
            //
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(122, 20);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(14, 15);
            this.Label15.TabIndex = 28;
            this.Label15.Text = "5";
            //
            // Label14
            //
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(122, 42);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(14, 15);
            this.Label14.TabIndex = 27;
            this.Label14.Text = "4";
            //
            // Ch5button
            //
            this.Ch5button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ch5button.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Ch5button.Location = new System.Drawing.Point(142, 16);
            this.Ch5button.Name = "Ch5button";
            this.Ch5button.Size = new System.Drawing.Size(96, 23);
            this.Ch5button.TabIndex = 26;
            this.Ch5button.Text = "450.2";
            this.Ch5button.UseVisualStyleBackColor = true;
            //
            // CH4button
            //
            this.CH4button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CH4button.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CH4button.Location = new System.Drawing.Point(142, 41);
            this.CH4button.Name = "CH4button";
            this.CH4button.Size = new System.Drawing.Size(96, 22);
            this.CH4button.TabIndex = 25;
            this.CH4button.Text = "450.2";
            this.CH4button.UseVisualStyleBackColor = true;
            //
            // Label12
            //
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(122, 115);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(14, 15);
            this.Label12.TabIndex = 24;
            this.Label12.Text = "1";
            //
            // Label11
            //
            this.Label11.AutoSize = true;
            this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label11.Location = new System.Drawing.Point(121, 89);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(14, 15);
            this.Label11.TabIndex = 23;
            this.Label11.Text = "2";
            //
            // Label10
            //
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(122, 65);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(14, 15);
            this.Label10.TabIndex = 22;
            this.Label10.Text = "3";
            //
            // Button14
            //
            this.Button14.Location = new System.Drawing.Point(12, 100);
            this.Button14.Name = "Button14";
            this.Button14.Size = new System.Drawing.Size(72, 26);
            this.Button14.TabIndex = 21;
            this.Button14.Text = "Send All";
            this.Button14.UseVisualStyleBackColor = true;
            //
            // UpperButton
            //
            this.UpperButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpperButton.Location = new System.Drawing.Point(142, 64);
            this.UpperButton.Name = "UpperButton";
            this.UpperButton.Size = new System.Drawing.Size(95, 22);
            this.UpperButton.TabIndex = 20;
            this.UpperButton.Text = "470.2";
            this.UpperButton.UseVisualStyleBackColor = true;
            //
            // RXfreq
            //
            this.RXfreq.AutoSize = true;
            this.RXfreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RXfreq.Location = new System.Drawing.Point(9, 70);
            this.RXfreq.Name = "RXfreq";
            this.RXfreq.Size = new System.Drawing.Size(56, 16);
            this.RXfreq.TabIndex = 8;
            this.RXfreq.Text = "Label35";
            //
            // MidButton
            //
            this.MidButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MidButton.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.MidButton.Location = new System.Drawing.Point(142, 88);
            this.MidButton.Name = "MidButton";
            this.MidButton.Size = new System.Drawing.Size(95, 22);
            this.MidButton.TabIndex = 19;
            this.MidButton.Text = "460.2";
            this.MidButton.UseVisualStyleBackColor = true;
            //
            // TXfreq
            //
            this.TXfreq.AutoSize = true;
            this.TXfreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXfreq.Location = new System.Drawing.Point(9, 54);
            this.TXfreq.Name = "TXfreq";
            this.TXfreq.Size = new System.Drawing.Size(56, 16);
            this.TXfreq.TabIndex = 7;
            this.TXfreq.Text = "Label35";
            //
            // LowButton
            //
            this.LowButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LowButton.Location = new System.Drawing.Point(142, 113);
            this.LowButton.Name = "LowButton";
            this.LowButton.Size = new System.Drawing.Size(95, 22);
            this.LowButton.TabIndex = 18;
            this.LowButton.Text = "450.2";
            this.LowButton.UseVisualStyleBackColor = false;
            //
            // TestChannel
            //
            this.TestChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestChannel.Location = new System.Drawing.Point(19, 20);
            this.TestChannel.Name = "TestChannel";
            this.TestChannel.Size = new System.Drawing.Size(55, 31);
            this.TestChannel.TabIndex = 5;
            //
            // UnkeyButton
            //
            this.UnkeyButton.BackColor = System.Drawing.Color.White;
            this.UnkeyButton.Location = new System.Drawing.Point(273, 120);
            this.UnkeyButton.Name = "UnkeyButton";
            this.UnkeyButton.Size = new System.Drawing.Size(92, 44);
            this.UnkeyButton.TabIndex = 3;
            this.UnkeyButton.Text = "Unkey Radio";
            this.UnkeyButton.UseVisualStyleBackColor = true;
            //
            // TXsquarebutton
            //
            this.TXsquarebutton.Location = new System.Drawing.Point(273, 65);
            this.TXsquarebutton.Name = "TXsquarebutton";
            this.TXsquarebutton.Size = new System.Drawing.Size(92, 24);
            this.TXsquarebutton.TabIndex = 2;
            this.TXsquarebutton.Text = "TX Square";
            this.TXsquarebutton.UseVisualStyleBackColor = true;
            //
            // CWbutton
            //
            this.CWbutton.Location = new System.Drawing.Point(272, 39);
            this.CWbutton.Name = "CWbutton";
            this.CWbutton.Size = new System.Drawing.Size(92, 24);
            this.CWbutton.TabIndex = 1;
            this.CWbutton.Text = "TX CW";
            this.CWbutton.UseVisualStyleBackColor = true;
            //
            // Button3
            //
            this.Button3.Location = new System.Drawing.Point(272, 15);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(92, 23);
            this.Button3.TabIndex = 0;
            this.Button3.Text = "TX Random";
            this.Button3.UseVisualStyleBackColor = true;
            //
            // AdvancedLabel
            //
            this.AdvancedLabel.AutoSize = true;
            this.AdvancedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdvancedLabel.Location = new System.Drawing.Point(40, 3);
            this.AdvancedLabel.Name = "AdvancedLabel";
            this.AdvancedLabel.Size = new System.Drawing.Size(142, 24);
            this.AdvancedLabel.TabIndex = 3;
            this.AdvancedLabel.Text = "InteractionLabel";
            //
            // RetrieveGroup
            //
            this.RetrieveGroup.Controls.Add(this.Button4);
            this.RetrieveGroup.Controls.Add(this.Button2);
            this.RetrieveGroup.Controls.Add(this.Button1);
            this.RetrieveGroup.Location = new System.Drawing.Point(13, 23);
            this.RetrieveGroup.Name = "RetrieveGroup";
            this.RetrieveGroup.Size = new System.Drawing.Size(199, 109);
            this.RetrieveGroup.TabIndex = 2;
            this.RetrieveGroup.TabStop = false;
            this.RetrieveGroup.Text = "Retrieve Information";
            //
            // Button4
            //
            this.Button4.Location = new System.Drawing.Point(16, 78);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(141, 24);
            this.Button4.TabIndex = 2;
            this.Button4.Text = "GPS Statistics";
            this.Button4.UseVisualStyleBackColor = true;
            //
            // Button2
            //
            this.Button2.Location = new System.Drawing.Point(16, 49);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(141, 25);
            this.Button2.TabIndex = 1;
            this.Button2.Text = "Event Counters";
            this.Button2.UseVisualStyleBackColor = true;
            //
            // Button1
            //
            this.Button1.Location = new System.Drawing.Point(16, 19);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(141, 27);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Basic Statistics";
            this.Button1.UseVisualStyleBackColor = true;
            //
            // TP_DART
            //
            this.TP_DART.Controls.Add(this.SplitContainer2);
            this.TP_DART.Location = new System.Drawing.Point(4, 24);
            this.TP_DART.Name = "TP_DART";
            this.TP_DART.Size = new System.Drawing.Size(822, 269);
            this.TP_DART.TabIndex = 7;
            this.TP_DART.Text = "DART";
            this.TP_DART.UseVisualStyleBackColor = true;
            //
            // SplitContainer2
            //
            this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer2.Name = "SplitContainer2";
            this.SplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // SplitContainer2.Panel1
            //
            this.SplitContainer2.Panel1.Controls.Add(this.Label32);
            this.SplitContainer2.Size = new System.Drawing.Size(822, 269);
            this.SplitContainer2.SplitterDistance = 40;
            this.SplitContainer2.TabIndex = 0;
            //
            // Label32
            //
            this.Label32.AutoSize = true;
            this.Label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label32.Location = new System.Drawing.Point(252, 11);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(273, 16);
            this.Label32.TabIndex = 9;
            this.Label32.Text = "Features in Products with the DART  Protocol";
            //
            // TerminalTab
            //
            this.TerminalTab.Controls.Add(this.TerminalWindow);
            this.TerminalTab.Location = new System.Drawing.Point(4, 24);
            this.TerminalTab.Name = "TerminalTab";
            this.TerminalTab.Size = new System.Drawing.Size(822, 269);
            this.TerminalTab.TabIndex = 6;
            this.TerminalTab.Text = "TERMINAL";
            this.TerminalTab.UseVisualStyleBackColor = true;
            //
            // TerminalWindow
            //
            this.TerminalWindow.AllowDrop = true;
            this.TerminalWindow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TerminalWindow.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TerminalWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TerminalWindow.Location = new System.Drawing.Point(0, 0);
            this.TerminalWindow.Name = "TerminalWindow";
            this.TerminalWindow.ShellTextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.TerminalWindow.ShellTextFont = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TerminalWindow.ShellTextForeColor = System.Drawing.Color.Black;
            this.TerminalWindow.Size = new System.Drawing.Size(822, 269);
            this.TerminalWindow.TabIndex = 14;
            //
            // GroupBox4
            //
            this.GroupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox4.Controls.Add(this.ProgressBar2);
            this.GroupBox4.Controls.Add(this.StatusTextTop);
            this.HelpProvider1.SetHelpKeyword(this.GroupBox4, "Radio Manager Status");
            this.HelpProvider1.SetHelpNavigator(this.GroupBox4, System.Windows.Forms.HelpNavigator.Index);
            this.GroupBox4.Location = new System.Drawing.Point(456, 23);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Padding = new System.Windows.Forms.Padding(0);
            this.HelpProvider1.SetShowHelp(this.GroupBox4, true);
            this.GroupBox4.Size = new System.Drawing.Size(318, 54);
            this.GroupBox4.TabIndex = 10;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Radio Manager Status";
            //
            // ProgressBar2
            //
            this.ProgressBar2.Location = new System.Drawing.Point(9, 36);
            this.ProgressBar2.Name = "ProgressBar2";
            this.ProgressBar2.Size = new System.Drawing.Size(296, 10);
            this.ProgressBar2.TabIndex = 4;
            //
            // StatusTextTop
            //
            this.StatusTextTop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StatusTextTop.AutoSize = true;
            this.StatusTextTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusTextTop.Location = new System.Drawing.Point(4, 17);
            this.StatusTextTop.Name = "StatusTextTop";
            this.StatusTextTop.Size = new System.Drawing.Size(41, 15);
            this.StatusTextTop.TabIndex = 0;
            this.StatusTextTop.Text = "Status";
            this.StatusTextTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // OpenFileDialog1
            //
            this.OpenFileDialog1.FileName = "OpenDialog1";
            //
            // HelpProvider1
            //
            this.HelpProvider1.HelpNamespace = "RMhelp.chm";
            //
            // MenuStrip2
            //
            this.MenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ToolStripMenuItem1,
                this.ViewMenuItem,
                this.ToolStripMenuItem11,
                this.TimeLabel,
                this.QueueSize});
            this.MenuStrip2.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip2.Name = "MenuStrip2";
            this.MenuStrip2.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.MenuStrip2.Size = new System.Drawing.Size(836, 24);
            this.MenuStrip2.TabIndex = 12;
            this.MenuStrip2.Text = "MenuStrip2";
            //
            // ToolStripMenuItem1
            //
            this.ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ToolStripMenuItem2,
                this.ToolStripMenuItem3,
                this.LoadConfigurationToolStripMenuItem,
                this.WMXMenuItem,
                this.ToolStripMenuItem5,
                this.LogFileManagerToolStripMenuItem,
                this.ToolStripMenuItem6});
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.ToolStripMenuItem1.Text = "&File";
            //
            // ToolStripMenuItem2
            //
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem2.Text = "Load Radio Setup";
            //
            // ToolStripMenuItem3
            //
            this.ToolStripMenuItem3.Name = "ToolStripMenuItem3";
            this.ToolStripMenuItem3.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem3.Text = "Save Radio Setup";
            //
            // LoadConfigurationToolStripMenuItem
            //
            this.LoadConfigurationToolStripMenuItem.Name = "LoadConfigurationToolStripMenuItem";
            this.LoadConfigurationToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.LoadConfigurationToolStripMenuItem.Text = "Load Configuration";
            this.LoadConfigurationToolStripMenuItem.Click += new System.EventHandler(this.LoadConfigurationToolStripMenuItem_Click);
            //
            // WMXMenuItem
            //
            this.WMXMenuItem.Name = "WMXMenuItem";
            this.WMXMenuItem.Size = new System.Drawing.Size(166, 22);
            this.WMXMenuItem.Text = "WMX";
            //
            // ToolStripMenuItem5
            //
            this.ToolStripMenuItem5.Name = "ToolStripMenuItem5";
            this.ToolStripMenuItem5.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem5.Text = "Update Firmware";
            //
            // LogFileManagerToolStripMenuItem
            //
            this.LogFileManagerToolStripMenuItem.Name = "LogFileManagerToolStripMenuItem";
            this.LogFileManagerToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.LogFileManagerToolStripMenuItem.Text = "Log File Manager";
            //
            // ToolStripMenuItem6
            //
            this.ToolStripMenuItem6.Name = "ToolStripMenuItem6";
            this.ToolStripMenuItem6.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem6.Text = "Exit";
            //
            // ViewMenuItem
            //
            this.ViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ToolStripMenuItem8,
                this.ToolStripMenuItem9,
                this.ToolStripMenuItem10,
                this.DisplayParserTSMI,
                this.BERTToolStripMenuItem,
                this.TechTableToolStripMenuItem,
                this.SettingComparisonMenuItem,
                this.ShowSerialViewerToolStripMenuItem});
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new System.Drawing.Size(44, 20);
            this.ViewMenuItem.Text = "View";
            //
            // ToolStripMenuItem8
            //
            this.ToolStripMenuItem8.Name = "ToolStripMenuItem8";
            this.ToolStripMenuItem8.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem8.Text = "Basic";
            //
            // ToolStripMenuItem9
            //
            this.ToolStripMenuItem9.Name = "ToolStripMenuItem9";
            this.ToolStripMenuItem9.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem9.Text = "Expert";
            //
            // ToolStripMenuItem10
            //
            this.ToolStripMenuItem10.Name = "ToolStripMenuItem10";
            this.ToolStripMenuItem10.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem10.Text = "My IP Address";
            //
            // DisplayParserTSMI
            //
            this.DisplayParserTSMI.Name = "DisplayParserTSMI";
            this.DisplayParserTSMI.Size = new System.Drawing.Size(149, 22);
            this.DisplayParserTSMI.Text = "Display Parser";
            //
            // BERTToolStripMenuItem
            //
            this.BERTToolStripMenuItem.Name = "BERTToolStripMenuItem";
            this.BERTToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.BERTToolStripMenuItem.Text = "BERT";
            //
            // TechTableToolStripMenuItem
            //
            this.TechTableToolStripMenuItem.Name = "TechTableToolStripMenuItem";
            this.TechTableToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.TechTableToolStripMenuItem.Text = "Tech Table";
            //
            // SettingComparisonMenuItem
            //
            this.SettingComparisonMenuItem.Name = "SettingComparisonMenuItem";
            this.SettingComparisonMenuItem.Size = new System.Drawing.Size(149, 22);
            this.SettingComparisonMenuItem.Text = "Settings Comparison";
            this.SettingComparisonMenuItem.Click += new System.EventHandler(this.settingComparisonMenuItem_Click);
            //
            // ShowSerialViewerToolStripMenuItem
            //
            this.ShowSerialViewerToolStripMenuItem.Name = "ShowSerialViewerToolStripMenuItem";
            this.ShowSerialViewerToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.ShowSerialViewerToolStripMenuItem.Text = "Serial Viewer";
            this.ShowSerialViewerToolStripMenuItem.Click += new System.EventHandler(this.ShowSerialViewerToolStripMenuItem_Click);
            //
            // ToolStripMenuItem11
            //
            this.ToolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.HelpContentsMenuItem,
                this.ToolStripSeparator1,
                this.ToolStripMenuItem14});
            this.ToolStripMenuItem11.Name = "ToolStripMenuItem11";
            this.ToolStripMenuItem11.Size = new System.Drawing.Size(44, 20);
            this.ToolStripMenuItem11.Text = "&Help";
            //
            // HelpContentsMenuItem
            //
            this.HelpContentsMenuItem.Name = "HelpContentsMenuItem";
            this.HelpContentsMenuItem.Size = new System.Drawing.Size(122, 22);
            this.HelpContentsMenuItem.Text = "&Contents";
            this.HelpContentsMenuItem.Click += new System.EventHandler(this.ContentsToolStripMenuItem_Click);
            //
            // ToolStripSeparator1
            //
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            //
            // ToolStripMenuItem14
            //
            this.ToolStripMenuItem14.Name = "ToolStripMenuItem14";
            this.ToolStripMenuItem14.Size = new System.Drawing.Size(122, 22);
            this.ToolStripMenuItem14.Text = "&About...";
            //
            // TimeLabel
            //
            this.TimeLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TimeLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TimeLabel.Enabled = false;
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(100, 20);
            this.TimeLabel.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TimeLabel.ToolTipText = "System Time";
            //
            // QueueSize
            //
            this.QueueSize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.QueueSize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.QueueSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QueueSize.Enabled = false;
            this.QueueSize.Name = "QueueSize";
            this.QueueSize.Size = new System.Drawing.Size(100, 20);
            this.QueueSize.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // SplitContainer1
            //
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 385);
            this.SplitContainer1.Name = "SplitContainer1";
            //
            // SplitContainer1.Panel1
            //
            this.SplitContainer1.Panel1.Controls.Add(this.Communications);
            this.SplitContainer1.Panel1.Controls.Add(this.ButtonBox);
            //
            // SplitContainer1.Panel2
            //
            this.SplitContainer1.Panel2.Controls.Add(this.Label31);
            this.SplitContainer1.Panel2.Controls.Add(this.TextBoxCommchars);
            this.SplitContainer1.Size = new System.Drawing.Size(836, 193);
            this.SplitContainer1.SplitterDistance = 443;
            this.SplitContainer1.TabIndex = 13;
            //
            // Label31
            //
            this.Label31.AutoSize = true;
            this.Label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label31.Location = new System.Drawing.Point(14, 10);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(334, 13);
            this.Label31.TabIndex = 40;
            this.Label31.Text = "Communications Monitor (Use TERMINAL Tab to Interact with Radio)";
            //
            // TextBoxCommchars
            //
            this.TextBoxCommchars.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TextBoxCommchars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxCommchars.Location = new System.Drawing.Point(0, 29);
            this.TextBoxCommchars.Multiline = true;
            this.TextBoxCommchars.Name = "TextBoxCommchars";
            this.TextBoxCommchars.Size = new System.Drawing.Size(389, 164);
            this.TextBoxCommchars.TabIndex = 0;
            //
            // Manager
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 578);
            this.Controls.Add(this.MenuStrip2);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.Interaction);
            this.Controls.Add(this.InfoBox);
            this.Controls.Add(this.SplitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpProvider1.SetHelpKeyword(this, "Getting Started");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Find);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(833, 611);
            this.Name = "Manager";
            this.HelpProvider1.SetShowHelp(this, true);
            this.Text = "Radio Manager";
            this.Communications.ResumeLayout(false);
            this.Communications.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StopUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.COMbits)).EndInit();
            this.ButtonBox.ResumeLayout(false);
            this.ButtonBox.PerformLayout();
            this.InfoBox.ResumeLayout(false);
            this.InfoBox.PerformLayout();
            this.Interaction.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.GB_Paging.ResumeLayout(false);
            this.GB_Paging.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.GB_FreqGroup.ResumeLayout(false);
            this.GB_FreqGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelNumber)).EndInit();
            this.GB_SerialPortGroup.ResumeLayout(false);
            this.GB_SerialPortGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CTSthresholdUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBitsUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDataBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerTimeout)).EndInit();
            this.GB_OTAgroup.ResumeLayout(false);
            this.GB_OTAgroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupNum)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.PNL_RFpower.ResumeLayout(false);
            this.PNL_RFpower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CarrDetectLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerOutputSetting)).EndInit();
            this.PNL_OTAbaud.ResumeLayout(false);
            this.PNL_OTAbaud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPacket)).EndInit();
            this.GB_RepeaterGroup.ResumeLayout(false);
            this.GB_RepeaterGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepeaterDelayUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeaterGrid)).EndInit();
            this.GXtab.ResumeLayout(false);
            this.GB_GPSmodeGroup.ResumeLayout(false);
            this.GB_GPSmodeGroup.PerformLayout();
            this.GB_GPSfunctionGroup.ResumeLayout(false);
            this.GB_GPSfunctionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NMEArateUD)).EndInit();
            this.GB_PositionGroup.ResumeLayout(false);
            this.GB_PositionGroup.PerformLayout();
            this.DigInBox.ResumeLayout(false);
            this.DigInBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProxTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrigSpeedUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrigDXbox)).EndInit();
            this.GB_TDMAsettings.ResumeLayout(false);
            this.GB_TDMAsettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlotNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IdleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TXrateUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SlotTimeBox)).EndInit();
            this.PLtab.ResumeLayout(false);
            this.GB_PLGroupBox.ResumeLayout(false);
            this.ManDownGroup.ResumeLayout(false);
            this.ManDownGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManDownTimer)).EndInit();
            this.SecurityTab.ResumeLayout(false);
            this.GB_EncryptionGroup.ResumeLayout(false);
            this.GB_EncryptionGroup.PerformLayout();
            this.InteractionTab.ResumeLayout(false);
            this.InteractionTab.PerformLayout();
            this.PingGroupBox.ResumeLayout(false);
            this.PingGroupBox.PerformLayout();
            this.FactoryBox.ResumeLayout(false);
            this.FactoryBox.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerCalibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarrierDetectThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Balance)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TestChannel)).EndInit();
            this.RetrieveGroup.ResumeLayout(false);
            this.TP_DART.ResumeLayout(false);
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel1.PerformLayout();
            this.SplitContainer2.ResumeLayout(false);
            this.TerminalTab.ResumeLayout(false);
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.MenuStrip2.ResumeLayout(false);
            this.MenuStrip2.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.Panel2.PerformLayout();
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

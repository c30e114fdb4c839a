/*
 * Declares the controls, dialogs, timers, menu items and helper objects that the Manager form
 * holds, as fields of a partial Form class whose other parts read and write them. Most control
 * fields are private, start with an underscore and carry AccessedThroughProperty, which names the
 * property, spelled without the underscore, that reaches each one. A few menu items, a context
 * menu, a list of CheckedListBox controls and SettingCompareWindow are plain fields with no such
 * property. MyCommPipe, MyFirmwareUpdate, MyDisplayParser and MyBERT are public instance fields,
 * while MyLogger, MyTextViewer, myWMXform and MyAppSettings are static, so every Manager shares
 * one copy that is reachable through the class name. Apart from the constant AppSetFileName, no
 * field has an initializer, so each reference is null until something assigns it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using UILibrary;

namespace RadioManager
{
    public partial class Manager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container with which components of the form can be registered so that they are disposed
        /// together; it has no initializer, so it is null until assigned, and disposing it while
        /// still null would throw NullReferenceException.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// AccessedThroughProperty identifies the property that reads and writes the field, here
        /// Timer1; every tagged field below follows the same pattern. The name is a plain string
        /// that nothing checks against the code, so renaming a field or its property means editing
        /// this string as well.
        /// </summary>
        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        [AccessedThroughProperty("Communications")]
        private GroupBox _Communications;
        [AccessedThroughProperty("ButtonBox")]
        private GroupBox _ButtonBox;
        [AccessedThroughProperty("ReadButton")]
        private Button _ReadButton;
        [AccessedThroughProperty("InfoBox")]
        private GroupBox _InfoBox;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("VersionBox")]
        private TextBox _VersionBox;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("WriteButton")]
        private Button _WriteButton;
        [AccessedThroughProperty("HelpToolStripMenuItem")]
        private ToolStripMenuItem _HelpToolStripMenuItem;
        [AccessedThroughProperty("ContentsToolStripMenuItem")]
        private ToolStripMenuItem _ContentsToolStripMenuItem;
        [AccessedThroughProperty("IndexToolStripMenuItem")]
        private ToolStripMenuItem _IndexToolStripMenuItem;
        [AccessedThroughProperty("toolStripSeparator5")]
        private ToolStripSeparator _toolStripSeparator5;
        [AccessedThroughProperty("AboutToolStripMenuItem")]
        private ToolStripMenuItem _AboutToolStripMenuItem;
        [AccessedThroughProperty("FileToolStripMenuItem")]
        private ToolStripMenuItem _FileToolStripMenuItem;
        [AccessedThroughProperty("ExitToolStripMenuItem")]
        private ToolStripMenuItem _ExitToolStripMenuItem;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        [AccessedThroughProperty("SerialBox")]
        private TextBox _SerialBox;
        [AccessedThroughProperty("Interaction")]
        private TabControl _Interaction;
        [AccessedThroughProperty("TabPage1")]
        private TabPage _TabPage1;
        [AccessedThroughProperty("TabPage2")]
        private TabPage _TabPage2;
        [AccessedThroughProperty("GXtab")]
        private TabPage _GXtab;
        [AccessedThroughProperty("GB_SerialPortGroup")]
        private GroupBox _GB_SerialPortGroup;
        [AccessedThroughProperty("SerialBaudLabel")]
        private Label _SerialBaudLabel;
        [AccessedThroughProperty("GB_OTAgroup")]
        private GroupBox _GB_OTAgroup;
        [AccessedThroughProperty("ComPortList")]
        private ComboBox _ComPortList;
        [AccessedThroughProperty("COMBaudBox")]
        private ComboBox _COMBaudBox;
        [AccessedThroughProperty("Serial1BaudList")]
        private ComboBox _Serial1BaudList;
        [AccessedThroughProperty("ParityLabel")]
        private Label _ParityLabel;
        [AccessedThroughProperty("DataBitsLabel")]
        private Label _DataBitsLabel;
        [AccessedThroughProperty("StopBitsLabel")]
        private Label _StopBitsLabel;
        [AccessedThroughProperty("ComParity")]
        private ComboBox _ComParity;
        [AccessedThroughProperty("Update3")]
        private CheckBox _Update3;
        [AccessedThroughProperty("MYIDlabel")]
        private Label _MYIDlabel;
        [AccessedThroughProperty("MyIDBox")]
        private MaskedTextBox _MyIDBox;
        [AccessedThroughProperty("ModelNumBox")]
        private ComboBox _ModelNumBox;
        [AccessedThroughProperty("DiscoverButton")]
        private Button _DiscoverButton;
        [AccessedThroughProperty("OnLineButton")]
        private Button _OnLineButton;
        [AccessedThroughProperty("FreqTree")]
        private TreeView _FreqTree;
        [AccessedThroughProperty("Update2")]
        private CheckBox _Update2;
        [AccessedThroughProperty("Update1")]
        private CheckBox _Update1;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("ChannelNumber")]
        private NumericUpDown _ChannelNumber;
        [AccessedThroughProperty("HW_Flow_Control")]
        private CheckBox _HW_Flow_Control;
        [AccessedThroughProperty("BCLcheck")]
        private CheckBox _BCLcheck;
        [AccessedThroughProperty("TOIDlabel")]
        private Label _TOIDlabel;
        [AccessedThroughProperty("TOIDbox")]
        private MaskedTextBox _TOIDbox;
        [AccessedThroughProperty("GroupBox4")]
        private GroupBox _GroupBox4;
        [AccessedThroughProperty("StatusTextTop")]
        private Label _StatusTextTop;
        [AccessedThroughProperty("POlabel")]
        private Label _POlabel;
        [AccessedThroughProperty("PowerOutputSetting")]
        private NumericUpDown _PowerOutputSetting;
        [AccessedThroughProperty("SerTimeout")]
        private NumericUpDown _SerTimeout;
        [AccessedThroughProperty("RemoteAccessLabel")]
        private CheckBox _RemoteAccessLabel;
        [AccessedThroughProperty("MaxPacket")]
        private NumericUpDown _MaxPacket;
        [AccessedThroughProperty("SerTimeoutLabel")]
        private Label _SerTimeoutLabel;
        [AccessedThroughProperty("ProgressBar2")]
        private ProgressBar _ProgressBar2;
        [AccessedThroughProperty("CompileDate")]
        private Label _CompileDate;
        [AccessedThroughProperty("GB_TDMAsettings")]
        private GroupBox _GB_TDMAsettings;
        [AccessedThroughProperty("Label17")]
        private Label _Label17;
        [AccessedThroughProperty("TDMAtimeLabel")]
        private Label _TDMAtimeLabel;
        [AccessedThroughProperty("Label19")]
        private Label _Label19;
        [AccessedThroughProperty("AddrMaskLabel")]
        private Label _AddrMaskLabel;
        [AccessedThroughProperty("Update4")]
        private CheckBox _Update4;
        [AccessedThroughProperty("Label23")]
        private Label _Label23;
        [AccessedThroughProperty("Update8")]
        private CheckBox _Update8;
        [AccessedThroughProperty("Label25")]
        private Label _Label25;
        [AccessedThroughProperty("Label24")]
        private Label _Label24;
        [AccessedThroughProperty("Label26")]
        private Label _Label26;
        [AccessedThroughProperty("DigInBox")]
        private GroupBox _DigInBox;
        [AccessedThroughProperty("TrigBitLbl")]
        private Label _TrigBitLbl;
        [AccessedThroughProperty("Label30")]
        private Label _Label30;
        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("SaveDialog1")]
        private SaveFileDialog _SaveDialog1;
        [AccessedThroughProperty("LoadRadioSetupToolStripMenuItem")]
        private ToolStripMenuItem _LoadRadioSetupToolStripMenuItem;
        [AccessedThroughProperty("SlotQtyCaption")]
        private Label _SlotQtyCaption;
        [AccessedThroughProperty("GroupLabel")]
        private Label _GroupLabel;
        [AccessedThroughProperty("RetrieveGroup")]
        private GroupBox _RetrieveGroup;
        [AccessedThroughProperty("SerTimeoutUnits")]
        private Label _SerTimeoutUnits;
        [AccessedThroughProperty("AutoDetect")]
        private CheckBox _AutoDetect;
        [AccessedThroughProperty("RadioStatus")]
        private Label _RadioStatus;
        [AccessedThroughProperty("RepeatCaption")]
        private Label _RepeatCaption;
        [AccessedThroughProperty("SourceID")]
        private DataGridViewTextBoxColumn _SourceID;
        [AccessedThroughProperty("DestinationID")]
        private DataGridViewTextBoxColumn _DestinationID;
        [AccessedThroughProperty("HelpProvider1")]
        private HelpProvider _HelpProvider1;
        [AccessedThroughProperty("BandLabel")]
        private Label _BandLabel;
        [AccessedThroughProperty("BandBox")]
        private TextBox _BandBox;
        [AccessedThroughProperty("TXfreq")]
        private Label _TXfreq;
        [AccessedThroughProperty("TestChannel")]
        private NumericUpDown _TestChannel;
        [AccessedThroughProperty("RXfreq")]
        private Label _RXfreq;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("LowBalance")]
        private NumericUpDown _LowBalance;
        [AccessedThroughProperty("Label36")]
        private Label _Label36;
        [AccessedThroughProperty("Label35")]
        private Label _Label35;
        [AccessedThroughProperty("HighBalance")]
        private NumericUpDown _HighBalance;
        [AccessedThroughProperty("Label34")]
        private Label _Label34;
        [AccessedThroughProperty("Balance")]
        private NumericUpDown _Balance;
        [AccessedThroughProperty("Button6")]
        private Button _Button6;
        [AccessedThroughProperty("Label38")]
        private Label _Label38;
        [AccessedThroughProperty("modulation")]
        private NumericUpDown _modulation;
        [AccessedThroughProperty("Label37")]
        private Label _Label37;
        [AccessedThroughProperty("FreqOffset")]
        private NumericUpDown _FreqOffset;
        [AccessedThroughProperty("Button7")]
        private Button _Button7;
        [AccessedThroughProperty("Label39")]
        private Label _Label39;
        [AccessedThroughProperty("CarrierDetectThreshold")]
        private NumericUpDown _CarrierDetectThreshold;
        [AccessedThroughProperty("Button8")]
        private Button _Button8;
        [AccessedThroughProperty("Button9")]
        private Button _Button9;
        [AccessedThroughProperty("Label40")]
        private Label _Label40;
        [AccessedThroughProperty("RSSIval")]
        private TextBox _RSSIval;
        [AccessedThroughProperty("BandScopeButton")]
        private Button _BandScopeButton;
        [AccessedThroughProperty("GB_GPSmodeGroup")]
        private GroupBox _GB_GPSmodeGroup;
        [AccessedThroughProperty("GPSmode")]
        private ComboBox _GPSmode;
        [AccessedThroughProperty("Update10")]
        private CheckBox _Update10;
        [AccessedThroughProperty("WMXToolStripMenuItem")]
        private ToolStripMenuItem _WMXToolStripMenuItem;
        [AccessedThroughProperty("PLtab")]
        private TabPage _PLtab;
        [AccessedThroughProperty("ManDownGroup")]
        private GroupBox _ManDownGroup;
        [AccessedThroughProperty("UpdatePL1")]
        private CheckBox _UpdatePL1;
        [AccessedThroughProperty("ManDownTimer")]
        private NumericUpDown _ManDownTimer;
        [AccessedThroughProperty("GB_PLGroupBox")]
        private GroupBox _GB_PLGroupBox;
        [AccessedThroughProperty("ManDownEnabled")]
        private CheckBox _ManDownEnabled;
        [AccessedThroughProperty("Label16")]
        private Label _Label16;
        [AccessedThroughProperty("Label41")]
        private Label _Label41;
        [AccessedThroughProperty("PowerCalibration")]
        private NumericUpDown _PowerCalibration;
        [AccessedThroughProperty("SlotNumLabel")]
        private Label _SlotNumLabel;
        [AccessedThroughProperty("SlotNumber")]
        private NumericUpDown _SlotNumber;
        [AccessedThroughProperty("UnitIdText")]
        private Label _UnitIdText;
        [AccessedThroughProperty("Label43")]
        private Label _Label43;
        [AccessedThroughProperty("ViewToolStripMenuItem")]
        private ToolStripMenuItem _ViewToolStripMenuItem;
        [AccessedThroughProperty("BasicToolStripMenuItem")]
        private ToolStripMenuItem _BasicToolStripMenuItem;
        [AccessedThroughProperty("ExpertToolStripMenuItem")]
        private ToolStripMenuItem _ExpertToolStripMenuItem;
        [AccessedThroughProperty("RXallButton")]
        private RadioButton _RXallButton;
        [AccessedThroughProperty("RXmeButton")]
        private RadioButton _RXmeButton;
        [AccessedThroughProperty("Button11")]
        private Button _Button11;
        [AccessedThroughProperty("Button10")]
        private Button _Button10;
        [AccessedThroughProperty("Label7")]
        private Label _Label7;
        [AccessedThroughProperty("RadioTypeBox")]
        private TextBox _RadioTypeBox;
        [AccessedThroughProperty("LowButton")]
        private Button _LowButton;
        [AccessedThroughProperty("UpperButton")]
        private Button _UpperButton;
        [AccessedThroughProperty("MidButton")]
        private Button _MidButton;
        [AccessedThroughProperty("FreqRangeText")]
        private Label _FreqRangeText;
        [AccessedThroughProperty("Button12")]
        private Button _Button12;
        [AccessedThroughProperty("ConfigFileText")]
        private Label _ConfigFileText;
        [AccessedThroughProperty("Button13")]
        private Button _Button13;
        [AccessedThroughProperty("PingGroupBox")]
        private GroupBox _PingGroupBox;
        [AccessedThroughProperty("PingButton")]
        private Button _PingButton;
        [AccessedThroughProperty("Label9")]
        private Label _Label9;
        [AccessedThroughProperty("PingIDbox")]
        private MaskedTextBox _PingIDbox;
        [AccessedThroughProperty("PingResult")]
        private TextBox _PingResult;
        [AccessedThroughProperty("Button14")]
        private Button _Button14;
        [AccessedThroughProperty("Label10")]
        private Label _Label10;
        [AccessedThroughProperty("Ch5button")]
        private Button _Ch5button;
        [AccessedThroughProperty("CH4button")]
        private Button _CH4button;
        [AccessedThroughProperty("Label12")]
        private Label _Label12;
        [AccessedThroughProperty("Label11")]
        private Label _Label11;
        [AccessedThroughProperty("Label15")]
        private Label _Label15;
        [AccessedThroughProperty("Label14")]
        private Label _Label14;
        [AccessedThroughProperty("BERTtimer")]
        private System.Windows.Forms.Timer _BERTtimer;
        [AccessedThroughProperty("NoReportWarning")]
        private Label _NoReportWarning;
        [AccessedThroughProperty("BandFreqLabel")]
        private Label _BandFreqLabel;
        [AccessedThroughProperty("MyIPAddressToolStripMenuItem")]
        private ToolStripMenuItem _MyIPAddressToolStripMenuItem;
        [AccessedThroughProperty("GB_GPSfunctionGroup")]
        private GroupBox _GB_GPSfunctionGroup;
        [AccessedThroughProperty("NMEAmessageLabel")]
        private Label _NMEAmessageLabel;
        [AccessedThroughProperty("Label22")]
        private Label _Label22;
        [AccessedThroughProperty("Update5")]
        private CheckBox _Update5;
        [AccessedThroughProperty("SecurityTab")]
        private TabPage _SecurityTab;
        [AccessedThroughProperty("GB_EncryptionGroup")]
        private GroupBox _GB_EncryptionGroup;
        [AccessedThroughProperty("Update7")]
        private CheckBox _Update7;
        [AccessedThroughProperty("Label21")]
        private Label _Label21;
        [AccessedThroughProperty("ListenIDlabel")]
        private Label _ListenIDlabel;
        [AccessedThroughProperty("MaxPacketLabel")]
        private Label _MaxPacketLabel;
        [AccessedThroughProperty("OTAlabel")]
        private Label _OTAlabel;
        [AccessedThroughProperty("LEDlabel")]
        private Label _LEDlabel;
        [AccessedThroughProperty("SleepModeLabel")]
        private Label _SleepModeLabel;
        [AccessedThroughProperty("CarrDetLabel")]
        private Label _CarrDetLabel;
        [AccessedThroughProperty("CharEcho")]
        private CheckBox _CharEcho;
        [AccessedThroughProperty("CDoperationLabel")]
        private Label _CDoperationLabel;
        [AccessedThroughProperty("RptDelayLabel")]
        private Label _RptDelayLabel;
        [AccessedThroughProperty("ToolStripMenuItem11")]
        private ToolStripMenuItem _ToolStripMenuItem11;
        [AccessedThroughProperty("HelpContentsMenuItem")]
        private ToolStripMenuItem _HelpContentsMenuItem;
        /// <summary>
        /// These three menu items are internal and have no AccessedThroughProperty, so they are
        /// reached directly as fields, including by other types in the same assembly, rather than
        /// through a property.
        /// </summary>
        internal ToolStripMenuItem LoadConfigurationToolStripMenuItem;
        internal ToolStripMenuItem SettingComparisonMenuItem;
        internal ToolStripMenuItem ShowSerialViewerToolStripMenuItem;
        [AccessedThroughProperty("ToolStripSeparator1")]
        private ToolStripSeparator _ToolStripSeparator1;
        [AccessedThroughProperty("SaveFileDialog1")]
        private SaveFileDialog _SaveFileDialog1;
        [AccessedThroughProperty("Label8")]
        private Label _Label8;
        [AccessedThroughProperty("Trig2CLB")]
        private CheckedListBox _Trig2CLB;
        [AccessedThroughProperty("In2Text")]
        private Label _In2Text;
        [AccessedThroughProperty("In1text")]
        private Label _In1text;
        [AccessedThroughProperty("EncryptionLabel")]
        private Label _EncryptionLabel;
        [AccessedThroughProperty("CTSthrLabel")]
        private Label _CTSthrLabel;
        [AccessedThroughProperty("Label13")]
        private Label _Label13;
        [AccessedThroughProperty("CTSthresholdUD")]
        private NumericUpDown _CTSthresholdUD;
        [AccessedThroughProperty("RepeaterWarningBox")]
        private TextBox _RepeaterWarningBox;
        [AccessedThroughProperty("TB_IO_CD")]
        private Label _TB_IO_CD;
        [AccessedThroughProperty("TB_IO_CTS")]
        private Label _TB_IO_CTS;
        [AccessedThroughProperty("TB_IO_DSR")]
        private Label _TB_IO_DSR;
        [AccessedThroughProperty("TerminalWindow")]
        private ShellControl _TerminalWindow;
        [AccessedThroughProperty("BERTToolStripMenuItem")]
        private ToolStripMenuItem _BERTToolStripMenuItem;
        [AccessedThroughProperty("TimeLabel")]
        private ToolStripTextBox _TimeLabel;
        [AccessedThroughProperty("QueueSize")]
        private ToolStripTextBox _QueueSize;
        [AccessedThroughProperty("LogFileManagerToolStripMenuItem")]
        private ToolStripMenuItem _LogFileManagerToolStripMenuItem;
        [AccessedThroughProperty("LBL_PriProtocol")]
        private Label _LBL_PriProtocol;
        [AccessedThroughProperty("CB_PrimaryProtocol")]
        private ComboBox _CB_PrimaryProtocol;
        [AccessedThroughProperty("GB_FreqGroup")]
        private GroupBox _GB_FreqGroup;
        [AccessedThroughProperty("GB_Paging")]
        private GroupBox _GB_Paging;
        [AccessedThroughProperty("Label28")]
        private Label _Label28;
        [AccessedThroughProperty("MTB_PgCC2")]
        private MaskedTextBox _MTB_PgCC2;
        [AccessedThroughProperty("UpdatePaging")]
        private CheckBox _UpdatePaging;
        [AccessedThroughProperty("Label29")]
        private Label _Label29;
        [AccessedThroughProperty("MTB_PgCC1")]
        private MaskedTextBox _MTB_PgCC1;
        [AccessedThroughProperty("Label20")]
        private Label _Label20;
        [AccessedThroughProperty("CB_PgRate")]
        private ComboBox _CB_PgRate;
        [AccessedThroughProperty("Label18")]
        private Label _Label18;
        [AccessedThroughProperty("CB_PgDataFormat")]
        private ComboBox _CB_PgDataFormat;
        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;
        [AccessedThroughProperty("RB_PgPMoff")]
        private CheckBox _RB_PgPMoff;
        [AccessedThroughProperty("PNL_OTAbaud")]
        private Panel _PNL_OTAbaud;
        [AccessedThroughProperty("UpdateOTA")]
        private CheckBox _UpdateOTA;
        [AccessedThroughProperty("LBL_AltProtocol")]
        private Label _LBL_AltProtocol;
        [AccessedThroughProperty("CB_AlternateProtocol")]
        private ComboBox _CB_AlternateProtocol;
        [AccessedThroughProperty("PNL_RFpower")]
        private Panel _PNL_RFpower;
        [AccessedThroughProperty("IOModeLabel")]
        private Label _IOModeLabel;
        [AccessedThroughProperty("IOModeCombo")]
        private ComboBox _IOModeCombo;
        [AccessedThroughProperty("Label27")]
        private Label _Label27;
        [AccessedThroughProperty("TechTableToolStripMenuItem")]
        private ToolStripMenuItem _TechTableToolStripMenuItem;
        [AccessedThroughProperty("resetATCTButton")]
        private Button _resetATCTButton;
        [AccessedThroughProperty("atctFixTime")]
        private TextBox _atctFixTime;
        [AccessedThroughProperty("TerminalTab")]
        private TabPage _TerminalTab;
        [AccessedThroughProperty("SplitContainer1")]
        private SplitContainer _SplitContainer1;
        [AccessedThroughProperty("Label31")]
        private Label _Label31;
        [AccessedThroughProperty("TextBoxCommchars")]
        private TextBox _TextBoxCommchars;
        [AccessedThroughProperty("TP_DART")]
        private TabPage _TP_DART;
        [AccessedThroughProperty("SplitContainer2")]
        private SplitContainer _SplitContainer2;
        [AccessedThroughProperty("Label32")]
        private Label _Label32;
        [AccessedThroughProperty("FreqCMS")]
        private ContextMenuStrip _FreqCMS;

        /// <summary>
        /// Unlike FreqCMS above, this context menu has no AccessedThroughProperty tag, so code
        /// reaches it only through the field itself.
        /// </summary>
        private ContextMenuStrip BandwidthCMS;
        /// <summary>
        /// Holds several CheckedListBox controls so that code can loop over them together; it is
        /// null until a list is created, and because List allows duplicates, adding the same
        /// control twice would make a loop visit it twice.
        /// </summary>
        private List<CheckedListBox> TrigCLBs;

        [AccessedThroughProperty("TCPportNumBox")]
        private NumericUpDown _TCPportNumBox;
        [AccessedThroughProperty("TCPhostIP")]
        private TextBox _TCPhostIP;
        [AccessedThroughProperty("TCPServerIP")]
        private ComboBox _TCPServerIP;

        /// <summary>
        /// Public instance fields: each Manager has its own set, each starts null, and any code
        /// holding the form can replace them, so a reference captured earlier may no longer be the
        /// current one.
        /// </summary>
        public CommunicationPipe MyCommPipe;
        public FirmwareUpdate MyFirmwareUpdate;
        public DisplayParser MyDisplayParser;
        public BERT MyBERT;
        /// <summary>
        /// Static fields: one Logger, TextViewer, WMXform and AppSettings shared by every Manager
        /// instance and read through the class name, such as Manager.MyLogger, without needing an
        /// instance; each stays null until assigned.
        /// </summary>
        public static Logger MyLogger;
        public static TextViewer MyTextViewer;
        public static WMXform myWMXform;
        /// <summary>
        /// Typed with the nested Manager.AppSettings class; being static, settings assigned here
        /// once are visible from every Manager and from other types.
        /// </summary>
        public static Manager.AppSettings MyAppSettings;
        /// <summary>
        /// A bare file name with no folder: passed as-is to a file API, it resolves against the
        /// process's current directory, which can differ from the program's own folder. As a const
        /// it is fixed when the code is built and cannot change at run time.
        /// </summary>
        public const string AppSetFileName = "RadioManagerApp.xml";

        [AccessedThroughProperty("FileTransferWindow")]
        private FileTransmit _FileTransferWindow;
        /// <summary>
        /// Private and untagged, like BandwidthCMS, so it has no property of its own; it is null
        /// until assigned.
        /// </summary>
        private SettingCompare SettingCompareWindow;
    }
}

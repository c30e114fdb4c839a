/*
 * A test window sends repeating byte patterns through the pipe held by the Manager form and counts
 * the replies that come back. Timer1 ticks every 20 ms and refreshes the statistics. While
 * Running, it calls SendOneMessage each time the interval has passed since LastTX_Time.
 * SendOneMessage takes its bytes from GetMessageToSend, can prefix a "#count:" header, and records
 * the text and length as the expected reply before writing to the pipe. AddText takes received
 * bytes one at a time and splits them into packets, either by a gap of more than 50 ms or by a
 * match with that expected reply. BERT_Load must run before AddText or any pattern handler,
 * because it creates PacketBytes, the two timers and MyPatterns.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace RadioManager
{
	[DesignerGenerated]
	public class BERT : Form
	{
		/// <summary>
		/// One selectable transmit pattern: the text listed in CB_Pattern, the bytes to send, and
		/// the state CB_SeqNumber takes when the pattern is chosen.
		/// </summary>
		public struct DataPattern
		{
			public string Description;

			public byte[] bytes;

			public bool InsertSequence;
		}

		private IContainer components;

		[AccessedThroughProperty("SplitContainer1")]
		private SplitContainer _SplitContainer1;

		[AccessedThroughProperty("B_ResetCounts")]
		private Button _B_ResetCounts;

		[AccessedThroughProperty("B_StartStop")]
		private Button _B_StartStop;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("UD_PacketSize")]
		private NumericUpDown _UD_PacketSize;

		[AccessedThroughProperty("UD_Interval")]
		private NumericUpDown _UD_Interval;

		[AccessedThroughProperty("CB_Pattern")]
		private ComboBox _CB_Pattern;

		[AccessedThroughProperty("Timer1")]
		private Timer _Timer1;

		[AccessedThroughProperty("TB_TXpacketCount")]
		private TextBox _TB_TXpacketCount;

		[AccessedThroughProperty("TB_bytesSent")]
		private TextBox _TB_bytesSent;

		[AccessedThroughProperty("LBL_Running")]
		private Label _LBL_Running;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("PB_TXicon")]
		private PictureBox _PB_TXicon;

		[AccessedThroughProperty("Panel1")]
		private Panel _Panel1;

		[AccessedThroughProperty("B_SendOne")]
		private Button _B_SendOne;

		[AccessedThroughProperty("RTB_TextToSend")]
		private RichTextBox _RTB_TextToSend;

		[AccessedThroughProperty("CB_SeqNumber")]
		private CheckBox _CB_SeqNumber;

		[AccessedThroughProperty("RTB_TXLastMessage")]
		private RichTextBox _RTB_TXLastMessage;

		[AccessedThroughProperty("GroupBox2")]
		private GroupBox _GroupBox2;

		[AccessedThroughProperty("Label5")]
		private Label _Label5;

		[AccessedThroughProperty("TB_BytesRX")]
		private TextBox _TB_BytesRX;

		[AccessedThroughProperty("Label6")]
		private Label _Label6;

		[AccessedThroughProperty("TB_PacketsRX")]
		private TextBox _TB_PacketsRX;

		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;

		[AccessedThroughProperty("Label7")]
		private Label _Label7;

		[AccessedThroughProperty("RTB_RXLastMessage")]
		private RichTextBox _RTB_RXLastMessage;

		[AccessedThroughProperty("Label8")]
		private Label _Label8;

		[AccessedThroughProperty("TB_RoundTrip")]
		private TextBox _TB_RoundTrip;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("GroupBox3")]
		private GroupBox _GroupBox3;

		[AccessedThroughProperty("Label9")]
		private Label _Label9;

		[AccessedThroughProperty("TB_PER")]
		private TextBox _TB_PER;

		[AccessedThroughProperty("LBL_TimeStarted")]
		private Label _LBL_TimeStarted;

		[AccessedThroughProperty("lbl_TimeRunning")]
		private Label _lbl_TimeRunning;

		[AccessedThroughProperty("Label10")]
		private Label _Label10;

		[AccessedThroughProperty("TB_MissingPacketCount")]
		private TextBox _TB_MissingPacketCount;

		[AccessedThroughProperty("CB_DispLastPacket")]
		private CheckBox _CB_DispLastPacket;

		[AccessedThroughProperty("Label11")]
		private Label _Label11;

		[AccessedThroughProperty("RB_ByteErr")]
		private RadioButton _RB_ByteErr;

		[AccessedThroughProperty("Label12")]
		private Label _Label12;

		/// <summary>
		/// Set only by StartRunning and StopRunning; Timer1_Tick reads it to decide whether to send
		/// and what the Start/Stop button says.
		/// </summary>
		public bool Running;

		/// <summary>
		/// Created in BERT_Load and started or stopped together with Running.
		/// </summary>
		public Timer RunTime;

		public Timer TXTime;

		/// <summary>
		/// True right after a received CR, so that a following LF is not appended too; a CR LF pair
		/// then gives a single line break in the receive box.
		/// </summary>
		private bool LastWasCR;

		/// <summary>
		/// Holds DataPattern values boxed in list order, so an index here matches the same index in
		/// CB_Pattern. A changed copy only takes effect once it is written back, as
		/// GetMessageToSend does for the Custom entry.
		/// </summary>
		public ArrayList MyPatterns;

		/// <summary>
		/// Refreshed from CB_Pattern.SelectedIndex before use and forced to 0 when nothing is
		/// selected; Timer1_Tick sends only while it is not negative.
		/// </summary>
		private int CurrentPatternIndex;

		internal int Count_TXpackets;

		internal int Count_TXbytes;

		internal int Count_RXpackets;

		internal int Count_RXbytes;

		/// <summary>
		/// Derived on each running tick as sent packets minus received packets, not counted
		/// directly.
		/// </summary>
		internal int Count_MissedPackets;

		private DateTime TimeStarted;

		/// <summary>
		/// Time of the last timed send, used both for the send interval and for the round-trip
		/// figure; a manual Send One does not update it.
		/// </summary>
		private DateTime LastTX_Time;

		private int LastTX_PacketNum;

		/// <summary>
		/// Byte count of the last message sent; AddText needs both this and LastTX_Message to match
		/// before it counts a reply.
		/// </summary>
		private int LastTX_ByteCount;

		/// <summary>
		/// Text of the last message sent, built one character per byte with Strings.Chr, the same
		/// mapping AddText uses for MyReplyMessage, so the two strings can be compared.
		/// </summary>
		private string LastTX_Message;

		/// <summary>
		/// The Description value that marks the one pattern the user can edit; it is compared with
		/// a binary (case-sensitive) string compare.
		/// </summary>
		private const string MSGCUSTOM = "Custom";

		/// <summary>
		/// Bytes of the packet now arriving; cleared at the start of each packet and created in
		/// BERT_Load.
		/// </summary>
		private ArrayList PacketBytes;

		/// <summary>
		/// Arrival time of the previous received byte, used to find the 50 ms gap between packets.
		/// </summary>
		private DateTime lastTime;

		private bool lastTimeInitialized;

		/// <summary>
		/// Characters received so far in the current packet, compared with LastTX_Message after
		/// each byte.
		/// </summary>
		private string MyReplyMessage;

		/// <summary>
		/// Bytes in the current received packet; 0 means the next byte starts a new packet.
		/// </summary>
		private int ByteCounter;

		/// <summary>
		/// Milliseconds since the last timed send, advanced by Timer1.Interval on each tick and
		/// reset to 1 on a send. The TX icon shows while the value is between 1 and 99: values 1,
		/// 21, 41, 61 and 81 show it, and 101 hides it, so it stays visible for about five ticks.
		/// </summary>
		private int tTXTimeStop;

		internal virtual SplitContainer SplitContainer1
		{
			get
			{
				return _SplitContainer1;
			}
			// The setters are synchronized on the form instance, as designer-style properties are.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitContainer1 = value;
			}
		}

		internal virtual Button B_ResetCounts
		{
			get
			{
				return _B_ResetCounts;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is moved from the old control to the new one, so replacing the
				// control never leaves a duplicate or stale Click subscription. The other
				// event-wiring setters follow the same pattern.
				EventHandler value2 = B_ResetCounts_Click;
				if (_B_ResetCounts != null)
				{
					_B_ResetCounts.Click -= value2;
				}
				_B_ResetCounts = value;
				if (_B_ResetCounts != null)
				{
					_B_ResetCounts.Click += value2;
				}
			}
		}

		internal virtual Button B_StartStop
		{
			get
			{
				return _B_StartStop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = B_StartStop_Click;
				if (_B_StartStop != null)
				{
					_B_StartStop.Click -= value2;
				}
				_B_StartStop = value;
				if (_B_StartStop != null)
				{
					_B_StartStop.Click += value2;
				}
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

		internal virtual NumericUpDown UD_PacketSize
		{
			get
			{
				return _UD_PacketSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_UD_PacketSize = value;
			}
		}

		internal virtual NumericUpDown UD_Interval
		{
			get
			{
				return _UD_Interval;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = UD_Interval_ValueChanged;
				if (_UD_Interval != null)
				{
					_UD_Interval.ValueChanged -= value2;
				}
				_UD_Interval = value;
				if (_UD_Interval != null)
				{
					_UD_Interval.ValueChanged += value2;
				}
			}
		}

		internal virtual ComboBox CB_Pattern
		{
			get
			{
				return _CB_Pattern;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = CB_Pattern_SelectedIndexChanged;
				if (_CB_Pattern != null)
				{
					_CB_Pattern.SelectedIndexChanged -= value2;
				}
				_CB_Pattern = value;
				if (_CB_Pattern != null)
				{
					_CB_Pattern.SelectedIndexChanged += value2;
				}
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
				EventHandler value2 = Timer1_Tick;
				if (_Timer1 != null)
				{
					_Timer1.Tick -= value2;
				}
				_Timer1 = value;
				if (_Timer1 != null)
				{
					_Timer1.Tick += value2;
				}
			}
		}

		internal virtual TextBox TB_TXpacketCount
		{
			get
			{
				return _TB_TXpacketCount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_TXpacketCount = value;
			}
		}

		internal virtual TextBox TB_bytesSent
		{
			get
			{
				return _TB_bytesSent;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_bytesSent = value;
			}
		}

		internal virtual Label LBL_Running
		{
			get
			{
				return _LBL_Running;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LBL_Running = value;
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return _Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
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

		internal virtual PictureBox PB_TXicon
		{
			get
			{
				return _PB_TXicon;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = PB_TXicon_Click;
				if (_PB_TXicon != null)
				{
					_PB_TXicon.Click -= value2;
				}
				_PB_TXicon = value;
				if (_PB_TXicon != null)
				{
					_PB_TXicon.Click += value2;
				}
			}
		}

		internal virtual Panel Panel1
		{
			get
			{
				return _Panel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Panel1 = value;
			}
		}

		internal virtual Button B_SendOne
		{
			get
			{
				return _B_SendOne;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = B_SendOne_Click;
				if (_B_SendOne != null)
				{
					_B_SendOne.Click -= value2;
				}
				_B_SendOne = value;
				if (_B_SendOne != null)
				{
					_B_SendOne.Click += value2;
				}
			}
		}

		internal virtual RichTextBox RTB_TextToSend
		{
			get
			{
				return _RTB_TextToSend;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = RTB_TextToSend_TextChanged;
				if (_RTB_TextToSend != null)
				{
					_RTB_TextToSend.TextChanged -= value2;
				}
				_RTB_TextToSend = value;
				if (_RTB_TextToSend != null)
				{
					_RTB_TextToSend.TextChanged += value2;
				}
			}
		}

		internal virtual CheckBox CB_SeqNumber
		{
			get
			{
				return _CB_SeqNumber;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_CB_SeqNumber = value;
			}
		}

		internal virtual RichTextBox RTB_TXLastMessage
		{
			get
			{
				return _RTB_TXLastMessage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = RTB_TXLastMessage_TextChanged;
				if (_RTB_TXLastMessage != null)
				{
					_RTB_TXLastMessage.TextChanged -= value2;
				}
				_RTB_TXLastMessage = value;
				if (_RTB_TXLastMessage != null)
				{
					_RTB_TXLastMessage.TextChanged += value2;
				}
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

		internal virtual Label Label5
		{
			get
			{
				return _Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = Label5_Click;
				if (_Label5 != null)
				{
					_Label5.Click -= value2;
				}
				_Label5 = value;
				if (_Label5 != null)
				{
					_Label5.Click += value2;
				}
			}
		}

		internal virtual TextBox TB_BytesRX
		{
			get
			{
				return _TB_BytesRX;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_BytesRX = value;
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
				EventHandler value2 = Label6_Click;
				if (_Label6 != null)
				{
					_Label6.Click -= value2;
				}
				_Label6 = value;
				if (_Label6 != null)
				{
					_Label6.Click += value2;
				}
			}
		}

		internal virtual TextBox TB_PacketsRX
		{
			get
			{
				return _TB_PacketsRX;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_PacketsRX = value;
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

		internal virtual Label Label7
		{
			get
			{
				return _Label7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = Label7_Click;
				if (_Label7 != null)
				{
					_Label7.Click -= value2;
				}
				_Label7 = value;
				if (_Label7 != null)
				{
					_Label7.Click += value2;
				}
			}
		}

		internal virtual RichTextBox RTB_RXLastMessage
		{
			get
			{
				return _RTB_RXLastMessage;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RTB_RXLastMessage = value;
			}
		}

		internal virtual Label Label8
		{
			get
			{
				return _Label8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label8 = value;
			}
		}

		internal virtual TextBox TB_RoundTrip
		{
			get
			{
				return _TB_RoundTrip;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_RoundTrip = value;
			}
		}

		internal virtual Button Button1
		{
			get
			{
				return _Button1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = Button1_Click;
				if (_Button1 != null)
				{
					_Button1.Click -= value2;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += value2;
				}
			}
		}

		internal virtual GroupBox GroupBox3
		{
			get
			{
				return _GroupBox3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox3 = value;
			}
		}

		internal virtual Label Label9
		{
			get
			{
				return _Label9;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label9 = value;
			}
		}

		internal virtual TextBox TB_PER
		{
			get
			{
				return _TB_PER;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_PER = value;
			}
		}

		internal virtual Label LBL_TimeStarted
		{
			get
			{
				return _LBL_TimeStarted;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LBL_TimeStarted = value;
			}
		}

		internal virtual Label lbl_TimeRunning
		{
			get
			{
				return _lbl_TimeRunning;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lbl_TimeRunning = value;
			}
		}

		internal virtual Label Label10
		{
			get
			{
				return _Label10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = Label10_Click;
				if (_Label10 != null)
				{
					_Label10.Click -= value2;
				}
				_Label10 = value;
				if (_Label10 != null)
				{
					_Label10.Click += value2;
				}
			}
		}

		internal virtual TextBox TB_MissingPacketCount
		{
			get
			{
				return _TB_MissingPacketCount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TB_MissingPacketCount = value;
			}
		}

		internal virtual CheckBox CB_DispLastPacket
		{
			get
			{
				return _CB_DispLastPacket;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_CB_DispLastPacket = value;
			}
		}

		internal virtual Label Label11
		{
			get
			{
				return _Label11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label11 = value;
			}
		}

		internal virtual RadioButton RB_ByteErr
		{
			get
			{
				return _RB_ByteErr;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RB_ByteErr = value;
			}
		}

		internal virtual Label Label12
		{
			get
			{
				return _Label12;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label12 = value;
			}
		}

		/// <summary>
		/// Load and FormClosing are hooked before InitializeComponent. PacketBytes, MyPatterns and
		/// the timers are not created here but in BERT_Load, so handlers that use them depend on
		/// Load having run.
		/// </summary>
		public BERT()
		{
			Load += BERT_Load;
			FormClosing += BERT_FormClosing;
			Running = false;
			LastWasCR = false;
			CurrentPatternIndex = 0;
			Count_TXpackets = 0;
			Count_TXbytes = 0;
			Count_RXpackets = 0;
			Count_RXbytes = 0;
			Count_MissedPackets = 0;
			TimeStarted = DateAndTime.Now;
			LastTX_Time = DateAndTime.Now;
			LastTX_PacketNum = 0;
			LastTX_ByteCount = 0;
			LastTX_Message = "";
			lastTimeInitialized = false;
			MyReplyMessage = "";
			ByteCounter = 0;
			tTXTimeStop = 0;
			InitializeComponent();
		}

		/// <summary>
		/// Timer1 was created with the components container, so disposing components here also
		/// disposes Timer1.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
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

		/// <summary>
		/// Assigning each control through its property runs the setters above, and that is how the
		/// event handlers get attached. UD_PacketSize allows 1 to 10000 and starts at 20.
		/// UD_Interval allows 0 to 10000 ms and starts at 1000, and StartRunning raises it to at
		/// least 10.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.lbl_TimeRunning = new System.Windows.Forms.Label();
			this.LBL_TimeStarted = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.CB_SeqNumber = new System.Windows.Forms.CheckBox();
			this.RTB_TextToSend = new System.Windows.Forms.RichTextBox();
			this.RTB_TXLastMessage = new System.Windows.Forms.RichTextBox();
			this.B_SendOne = new System.Windows.Forms.Button();
			this.B_StartStop = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.UD_PacketSize = new System.Windows.Forms.NumericUpDown();
			this.Label1 = new System.Windows.Forms.Label();
			this.UD_Interval = new System.Windows.Forms.NumericUpDown();
			this.PB_TXicon = new System.Windows.Forms.PictureBox();
			this.LBL_Running = new System.Windows.Forms.Label();
			this.CB_Pattern = new System.Windows.Forms.ComboBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.CB_DispLastPacket = new System.Windows.Forms.CheckBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.TB_MissingPacketCount = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.TB_PER = new System.Windows.Forms.TextBox();
			this.Button1 = new System.Windows.Forms.Button();
			this.RTB_RXLastMessage = new System.Windows.Forms.RichTextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.RB_ByteErr = new System.Windows.Forms.RadioButton();
			this.Label8 = new System.Windows.Forms.Label();
			this.TB_RoundTrip = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.TB_BytesRX = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.TB_PacketsRX = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.TB_bytesSent = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.TB_TXpacketCount = new System.Windows.Forms.TextBox();
			this.B_ResetCounts = new System.Windows.Forms.Button();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.Label12 = new System.Windows.Forms.Label();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UD_PacketSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UD_Interval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_TXicon)).BeginInit();
			this.GroupBox3.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// SplitContainer1
			// 
			this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SplitContainer1.Panel1
			// 
			this.SplitContainer1.Panel1.Controls.Add(this.Panel1);
			// 
			// SplitContainer1.Panel2
			// 
			this.SplitContainer1.Panel2.Controls.Add(this.Label11);
			this.SplitContainer1.Panel2.Controls.Add(this.CB_DispLastPacket);
			this.SplitContainer1.Panel2.Controls.Add(this.GroupBox3);
			this.SplitContainer1.Panel2.Controls.Add(this.Button1);
			this.SplitContainer1.Panel2.Controls.Add(this.RTB_RXLastMessage);
			this.SplitContainer1.Panel2.Controls.Add(this.GroupBox2);
			this.SplitContainer1.Panel2.Controls.Add(this.GroupBox1);
			this.SplitContainer1.Panel2.Controls.Add(this.B_ResetCounts);
			this.SplitContainer1.Size = new System.Drawing.Size(506, 603);
			this.SplitContainer1.SplitterDistance = 266;
			this.SplitContainer1.TabIndex = 0;

			// 
			// Panel1
			// 
			this.Panel1.BackColor = System.Drawing.Color.PaleTurquoise;
			this.Panel1.Controls.Add(this.Label12);
			this.Panel1.Controls.Add(this.lbl_TimeRunning);
			this.Panel1.Controls.Add(this.LBL_TimeStarted);
			this.Panel1.Controls.Add(this.Label7);
			this.Panel1.Controls.Add(this.CB_SeqNumber);
			this.Panel1.Controls.Add(this.RTB_TextToSend);
			this.Panel1.Controls.Add(this.RTB_TXLastMessage);
			this.Panel1.Controls.Add(this.B_SendOne);
			this.Panel1.Controls.Add(this.B_StartStop);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.UD_PacketSize);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.UD_Interval);
			this.Panel1.Controls.Add(this.PB_TXicon);
			this.Panel1.Controls.Add(this.LBL_Running);
			this.Panel1.Controls.Add(this.CB_Pattern);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(506, 266);
			this.Panel1.TabIndex = 4;
			// 
			// lbl_TimeRunning
			// 
			this.lbl_TimeRunning.AutoSize = true;
			this.lbl_TimeRunning.Location = new System.Drawing.Point(332, 154);
			this.lbl_TimeRunning.Name = "lbl_TimeRunning";
			this.lbl_TimeRunning.Size = new System.Drawing.Size(73, 13);
			this.lbl_TimeRunning.TabIndex = 13;
			this.lbl_TimeRunning.Text = "Time Running";
			// 
			// LBL_TimeStarted
			// 
			this.LBL_TimeStarted.AutoSize = true;
			this.LBL_TimeStarted.Location = new System.Drawing.Point(332, 141);
			this.LBL_TimeStarted.Name = "LBL_TimeStarted";
			this.LBL_TimeStarted.Size = new System.Drawing.Size(67, 13);
			this.LBL_TimeStarted.TabIndex = 12;
			this.LBL_TimeStarted.Text = "Time Started";
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, 0);
			this.Label7.Location = new System.Drawing.Point(3, 160);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(58, 13);
			this.Label7.TabIndex = 4;
			this.Label7.Text = "TX Bytes";
			// 
			// CB_SeqNumber
			// 
			this.CB_SeqNumber.AutoSize = true;
			this.CB_SeqNumber.Location = new System.Drawing.Point(187, 17);
			this.CB_SeqNumber.Name = "CB_SeqNumber";
			this.CB_SeqNumber.Size = new System.Drawing.Size(137, 17);
			this.CB_SeqNumber.TabIndex = 10;
			this.CB_SeqNumber.Text = "Add Sequence Number";
			this.CB_SeqNumber.UseVisualStyleBackColor = true;
			// 
			// RTB_TextToSend
			// 
			this.RTB_TextToSend.Location = new System.Drawing.Point(29, 60);
			this.RTB_TextToSend.Name = "RTB_TextToSend";
			this.RTB_TextToSend.Size = new System.Drawing.Size(339, 42);
			this.RTB_TextToSend.TabIndex = 9;
			this.RTB_TextToSend.Text = "";
			// 
			// RTB_TXLastMessage
			// 
			this.RTB_TXLastMessage.BackColor = System.Drawing.Color.LightSteelBlue;
			this.RTB_TXLastMessage.Location = new System.Drawing.Point(3, 176);
			this.RTB_TXLastMessage.Name = "RTB_TXLastMessage";
			this.RTB_TXLastMessage.Size = new System.Drawing.Size(488, 76);
			this.RTB_TXLastMessage.TabIndex = 11;
			this.RTB_TXLastMessage.Text = "";
			// 
			// B_SendOne
			// 
			this.B_SendOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.B_SendOne.Location = new System.Drawing.Point(392, 50);
			this.B_SendOne.Name = "B_SendOne";
			this.B_SendOne.Size = new System.Drawing.Size(93, 35);
			this.B_SendOne.TabIndex = 8;
			this.B_SendOne.Text = "Send One";
			this.B_SendOne.UseVisualStyleBackColor = true;
			// 
			// B_StartStop
			// 
			this.B_StartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.B_StartStop.Location = new System.Drawing.Point(392, 3);
			this.B_StartStop.Name = "B_StartStop";
			this.B_StartStop.Size = new System.Drawing.Size(93, 35);
			this.B_StartStop.TabIndex = 5;
			this.B_StartStop.Text = "Start";
			this.B_StartStop.UseVisualStyleBackColor = true;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(119, 139);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(85, 13);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Number of Bytes";
			// 
			// UD_PacketSize
			// 
			this.UD_PacketSize.Location = new System.Drawing.Point(27, 137);
			this.UD_PacketSize.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.UD_PacketSize.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.UD_PacketSize.Name = "UD_PacketSize";
			this.UD_PacketSize.Size = new System.Drawing.Size(86, 20);
			this.UD_PacketSize.TabIndex = 2;
			this.UD_PacketSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.UD_PacketSize.Value = new decimal(new int[] {20, 0, 0, 0});
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(119, 113);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(69, 13);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Interval (mS) ";
			// 
			// UD_Interval
			// 
			this.UD_Interval.Location = new System.Drawing.Point(27, 111);
			this.UD_Interval.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.UD_Interval.Name = "UD_Interval";
			this.UD_Interval.Size = new System.Drawing.Size(86, 20);
			this.UD_Interval.TabIndex = 1;
			this.UD_Interval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.UD_Interval.Value = new decimal(new int[] {1000, 0, 0, 0});
			// 
			// PB_TXicon
			// 
			this.PB_TXicon.Image = global::RadioManager.My.Resources.Resources.TXicon;
			this.PB_TXicon.Location = new System.Drawing.Point(335, 111);
			this.PB_TXicon.Name = "PB_TXicon";
			this.PB_TXicon.Size = new System.Drawing.Size(28, 27);
			this.PB_TXicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PB_TXicon.TabIndex = 4;
			this.PB_TXicon.TabStop = false;
			// 
			// LBL_Running
			// 
			this.LBL_Running.AutoSize = true;
			this.LBL_Running.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LBL_Running.ForeColor = System.Drawing.Color.MediumBlue;
			this.LBL_Running.Location = new System.Drawing.Point(365, 113);
			this.LBL_Running.Name = "LBL_Running";
			this.LBL_Running.Size = new System.Drawing.Size(120, 25);
			this.LBL_Running.TabIndex = 7;
			this.LBL_Running.Text = "Running...";
			// 
			// CB_Pattern
			// 
			this.CB_Pattern.FormattingEnabled = true;
			this.CB_Pattern.Location = new System.Drawing.Point(27, 15);
			this.CB_Pattern.Name = "CB_Pattern";
			this.CB_Pattern.Size = new System.Drawing.Size(154, 21);
			this.CB_Pattern.TabIndex = 0;
			// 
			// Label11
			// 
			this.Label11.AutoSize = true;
			this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, 0);
			this.Label11.Location = new System.Drawing.Point(10, 5);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(89, 13);
			this.Label11.TabIndex = 4;
			this.Label11.Text = "Receive Bytes";
			// 
			// CB_DispLastPacket
			// 
			this.CB_DispLastPacket.AutoSize = true;
			this.CB_DispLastPacket.Location = new System.Drawing.Point(13, 101);
			this.CB_DispLastPacket.Name = "CB_DispLastPacket";
			this.CB_DispLastPacket.Size = new System.Drawing.Size(144, 17);
			this.CB_DispLastPacket.TabIndex = 16;
			this.CB_DispLastPacket.Text = "Display Only Last Packet";
			this.CB_DispLastPacket.UseVisualStyleBackColor = true;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.Label10);
			this.GroupBox3.Controls.Add(this.TB_MissingPacketCount);
			this.GroupBox3.Controls.Add(this.Label9);
			this.GroupBox3.Controls.Add(this.TB_PER);
			this.GroupBox3.Location = new System.Drawing.Point(251, 220);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(243, 73);
			this.GroupBox3.TabIndex = 15;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "General Statistics";
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(2, 48);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(110, 13);
			this.Label10.TabIndex = 5;
			this.Label10.Text = "Missing Packet Count";
			// 
			// TB_MissingPacketCount
			// 
			this.TB_MissingPacketCount.Location = new System.Drawing.Point(118, 45);
			this.TB_MissingPacketCount.Name = "TB_MissingPacketCount";
			this.TB_MissingPacketCount.Size = new System.Drawing.Size(115, 20);
			this.TB_MissingPacketCount.TabIndex = 4;
			// 
			// Label9
			// 
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(81, 22);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(91, 13);
			this.Label9.TabIndex = 4;
			this.Label9.Text = "Pack Err Rate (%)";
			// 
			// TB_PER
			// 
			this.TB_PER.Location = new System.Drawing.Point(184, 19);
			this.TB_PER.Name = "TB_PER";
			this.TB_PER.Size = new System.Drawing.Size(50, 20);
			this.TB_PER.TabIndex = 4;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(123, 298);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(105, 23);
			this.Button1.TabIndex = 14;
			this.Button1.Text = "Clear Byte Window";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// RTB_RXLastMessage
			// 
			this.RTB_RXLastMessage.BackColor = System.Drawing.Color.DarkBlue;
			this.RTB_RXLastMessage.ForeColor = System.Drawing.Color.White;
			this.RTB_RXLastMessage.Location = new System.Drawing.Point(3, 21);
			this.RTB_RXLastMessage.Name = "RTB_RXLastMessage";
			this.RTB_RXLastMessage.Size = new System.Drawing.Size(488, 78);
			this.RTB_RXLastMessage.TabIndex = 12;
			this.RTB_RXLastMessage.Text = "";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.RB_ByteErr);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Controls.Add(this.TB_RoundTrip);
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.TB_BytesRX);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.TB_PacketsRX);
			this.GroupBox2.Location = new System.Drawing.Point(12, 131);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(233, 149);
			this.GroupBox2.TabIndex = 13;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Receive Statistics";
			// 
			// RB_ByteErr
			// 
			this.RB_ByteErr.AutoSize = true;
			this.RB_ByteErr.Checked = true;
			this.RB_ByteErr.Location = new System.Drawing.Point(17, 126);
			this.RB_ByteErr.Name = "RB_ByteErr";
			this.RB_ByteErr.Size = new System.Drawing.Size(62, 17);
			this.RB_ByteErr.TabIndex = 6;
			this.RB_ByteErr.TabStop = true;
			this.RB_ByteErr.Text = "Byte Err";
			this.RB_ByteErr.UseVisualStyleBackColor = true;
			// 
			// Label8
			// 
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(36, 76);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(107, 13);
			this.Label8.TabIndex = 5;
			this.Label8.Text = "Round-Trip Time(mS)";
			// 
			// TB_RoundTrip
			// 
			this.TB_RoundTrip.Location = new System.Drawing.Point(149, 73);
			this.TB_RoundTrip.Name = "TB_RoundTrip";
			this.TB_RoundTrip.Size = new System.Drawing.Size(73, 20);
			this.TB_RoundTrip.TabIndex = 4;
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(68, 22);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(33, 13);
			this.Label5.TabIndex = 2;
			this.Label5.Text = "Bytes";
			// 
			// TB_BytesRX
			// 
			this.TB_BytesRX.Location = new System.Drawing.Point(107, 19);
			this.TB_BytesRX.Name = "TB_BytesRX";
			this.TB_BytesRX.Size = new System.Drawing.Size(115, 20);
			this.TB_BytesRX.TabIndex = 0;
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(56, 51);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(46, 13);
			this.Label6.TabIndex = 3;
			this.Label6.Text = "Packets";
			// 
			// TB_PacketsRX
			// 
			this.TB_PacketsRX.Location = new System.Drawing.Point(107, 47);
			this.TB_PacketsRX.Name = "TB_PacketsRX";
			this.TB_PacketsRX.Size = new System.Drawing.Size(115, 20);
			this.TB_PacketsRX.TabIndex = 1;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.TB_bytesSent);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.TB_TXpacketCount);
			this.GroupBox1.Location = new System.Drawing.Point(251, 131);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(243, 83);
			this.GroupBox1.TabIndex = 12;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Transmit Statistics";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(50, 21);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(58, 13);
			this.Label3.TabIndex = 2;
			this.Label3.Text = "Bytes Sent";
			// 
			// TB_bytesSent
			// 
			this.TB_bytesSent.Location = new System.Drawing.Point(118, 18);
			this.TB_bytesSent.Name = "TB_bytesSent";
			this.TB_bytesSent.Size = new System.Drawing.Size(115, 20);
			this.TB_bytesSent.TabIndex = 0;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(17, 52);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(95, 13);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Test Packets Sent";
			// 
			// TB_TXpacketCount
			// 
			this.TB_TXpacketCount.Location = new System.Drawing.Point(119, 47);
			this.TB_TXpacketCount.Name = "TB_TXpacketCount";
			this.TB_TXpacketCount.Size = new System.Drawing.Size(115, 20);
			this.TB_TXpacketCount.TabIndex = 1;
			// 
			// B_ResetCounts
			// 
			this.B_ResetCounts.Location = new System.Drawing.Point(6, 286);
			this.B_ResetCounts.Name = "B_ResetCounts";
			this.B_ResetCounts.Size = new System.Drawing.Size(105, 35);
			this.B_ResetCounts.TabIndex = 6;
			this.B_ResetCounts.Text = "Reset Counts";
			this.B_ResetCounts.UseVisualStyleBackColor = true;
			// 
			// Label12
			// 
			this.Label12.AutoSize = true;
			this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label12.Location = new System.Drawing.Point(33, 45);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(61, 12);
			this.Label12.TabIndex = 14;
			this.Label12.Text = "Transmit Text";
			// 
			// BERT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 603);
			this.Controls.Add(this.SplitContainer1);
			this.Name = "BERT";
			this.Text = "BERT";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			this.SplitContainer1.Panel2.PerformLayout();
			this.SplitContainer1.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UD_PacketSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UD_Interval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_TXicon)).EndInit();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// B is passed by reference but only read. Any exception is swallowed, including an
		/// OverflowException from the checked counters or a null PacketBytes before Load, so that
		/// byte is simply left out of the statistics.
		/// </summary>
		public void AddText(ref byte B)
		{
			int byteValue = B;
			// On the first call lastTime is set to now, so the first byte sees a gap of about 0 ms
			// and does not count as a packet boundary.
			if (!lastTimeInitialized)
			{
				lastTime = DateAndTime.Now;
				lastTimeInitialized = true;
			}
			try
			{
				// A zero byte at the start of a packet is dropped: it is not counted, stored or
				// displayed. Both operands of & are always evaluated.
				if (ByteCounter == 0 & B == 0)
				{
					PacketBytes.Clear();
					return;
				}
				// At a packet start the receive buffers are reset. With "Display Only Last Packet"
				// checked the receive box is cleared; otherwise, once it passes 10000 characters,
				// it is cut to its last 9000.
				if (ByteCounter == 0)
				{
					PacketBytes.Clear();
					MyReplyMessage = "";
					if (CB_DispLastPacket.Checked)
					{
						RTB_RXLastMessage.Text = "";
					}
					else if (RTB_RXLastMessage.Text.Length > 10000)
					{
						RTB_RXLastMessage.Text = Strings.Right(RTB_RXLastMessage.Text, 9000);
					}
				}
				PacketBytes.Add(B);
				// The gap is measured before lastTime moves to now, so it is the time since the
				// previous byte.
				TimeSpan sinceLastByte = DateAndTime.Now.Subtract(lastTime);
				lastTime = DateAndTime.Now;
				Count_RXbytes = checked(Count_RXbytes + 1);
				// A gap over 50 ms starts a new packet. For example, A at 0 ms, B at 10 ms and C
				// at 100 ms: A and B form one packet, and C arrives 90 ms after B, so the A/B
				// packet is counted and C begins a fresh one. If the last packet already matched,
				// ByteCounter is 0 and nothing is counted twice.
				if (sinceLastByte.TotalMilliseconds > 50.0)
				{
					if (ByteCounter > 0)
					{
						Count_RXpackets = checked(Count_RXpackets + 1);
						if (CB_DispLastPacket.Checked)
						{
							RTB_RXLastMessage.Text = "";
						}
						else if (RTB_RXLastMessage.Text.Length > 10000)
						{
							RTB_RXLastMessage.Text = Strings.Right(RTB_RXLastMessage.Text, 9000);
						}
					}
					// Round trip is measured from the last timed send to this byte.
					TB_RoundTrip.Text = Conversion.Int(DateAndTime.Now.Subtract(LastTX_Time).TotalMilliseconds).ToString();
					ByteCounter = 0;
					// The characters of the previous packet are discarded here, and the current
					// byte is appended just below, so it becomes the first character of the new
					// packet.
					MyReplyMessage = "";
				}
				ByteCounter = checked(ByteCounter + 1);
				MyReplyMessage = MyReplyMessage + Conversions.ToString(Strings.Chr(B));
				// Backspace (8) removes the last displayed character, LF (10) is shown only if it
				// does not follow a CR, and CR (13) is shown and sets LastWasCR.
				switch (byteValue)
				{
					case 8:
						LastWasCR = false;
						if (RTB_RXLastMessage.Text.Length > 0)
						{
							RTB_RXLastMessage.Text = RTB_RXLastMessage.Text.Remove(RTB_RXLastMessage.Text.Length - 1, 1);
						}
						break;
					case 10:
						if (!LastWasCR)
						{
							RTB_RXLastMessage.AppendText(Conversions.ToString(Convert.ToChar(B)));
						}
						LastWasCR = false;
						break;
					case 13:
						RTB_RXLastMessage.AppendText(Conversions.ToString(Convert.ToChar(B)));
						LastWasCR = true;
						break;
					default:
						RTB_RXLastMessage.AppendText(Conversions.ToString(Convert.ToChar(B)));
						LastWasCR = false;
						break;
				}
				TB_BytesRX.Text = Count_RXbytes.ToString();
				TB_PacketsRX.Text = Count_RXpackets.ToString();
				// A reply counts as a received packet when its trimmed text equals the trimmed
				// last sent text and its byte count equals LastTX_ByteCount. For example, sending
				// "#5:ABC" (6 bytes) and receiving the same 6 bytes counts one packet; resetting
				// ByteCounter then makes the next byte start a new packet.
				if (Operators.CompareString(MyReplyMessage.Trim(), LastTX_Message.Trim(), false) == 0 & ByteCounter == LastTX_ByteCount)
				{
					Count_RXpackets = checked(Count_RXpackets + 1);
					TB_RoundTrip.Text = Conversion.Int(DateAndTime.Now.Subtract(LastTX_Time).TotalMilliseconds).ToString();
					ByteCounter = 0;
				}
				// The error marker appears once the reply has more characters than the last sent
				// message.
				if (MyReplyMessage.Length > LastTX_Message.Length)
				{
					RB_ByteErr.Visible = true;
				}
				else
				{
					RB_ByteErr.Visible = false;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A user close only hides the window, so counters and settings survive until it is shown again.
		/// </summary>
		private void BERT_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes for any other reason, such as Windows shutdown or the application exiting, go
			// ahead normally.
			if (e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			Hide();
		}

		private void BERT_Load(object sender, EventArgs e)
		{
			PacketBytes = new ArrayList();
			B_StartStop.Text = "Start";
			// Timer1 runs all the time, not only while Running, so the counters and icon keep
			// refreshing after a stop.
			Timer1.Interval = 20;
			Timer1.Enabled = true;
			RunTime = new Timer();
			TXTime = new Timer();
			RunTime.Stop();
			TXTime.Stop();
			CB_DispLastPacket.Checked = true;
			MyPatterns = new ArrayList();
			// Four patterns are added. The last is Custom, with empty bytes; its text is taken
			// from RTB_TextToSend when a message is sent.
			DataPattern pattern = default(DataPattern);
			pattern.bytes = Encoding.UTF8.GetBytes("ABC");
			pattern.Description = "ABC";
			pattern.InsertSequence = true;
			MyPatterns.Add(pattern);
			pattern = default(DataPattern);
			pattern.bytes = Encoding.UTF8.GetBytes("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
			pattern.Description = "A..Z";
			pattern.InsertSequence = true;
			MyPatterns.Add(pattern);
			pattern = default(DataPattern);
			pattern.bytes = Encoding.UTF8.GetBytes("0123456789");
			pattern.Description = "0-9";
			pattern.InsertSequence = true;
			MyPatterns.Add(pattern);
			pattern = default(DataPattern);
			pattern.bytes = Encoding.UTF8.GetBytes("");
			pattern.Description = MSGCUSTOM;
			pattern.InsertSequence = true;
			MyPatterns.Add(pattern);
			CB_Pattern.Items.Clear();
			// Items are added in list order, so combo indexes line up with MyPatterns.
			for (int i = 0; i <= MyPatterns.Count - 1; i++)
			{
				pattern = (DataPattern)MyPatterns[i];
				CB_Pattern.Items.Add(pattern.Description);
			}
			// After the loop, pattern holds the last entry (Custom). The next line selects index
			// 0, which fires CB_Pattern_SelectedIndexChanged and sets the text, packet size and
			// checkbox from the first pattern. MyPatterns must already be filled at that point,
			// because the handler indexes it.
			CB_SeqNumber.Checked = pattern.InsertSequence;
			CB_Pattern.SelectedIndex = 0;
			PB_TXicon.Visible = false;
			TB_PER.Text = "";
			RB_ByteErr.Visible = false;
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			double packetErrorRate = 0.0;
			try
			{
				// Checked addition: after about 24 days of ticks this overflows, and the catch
				// below drops that tick.
				tTXTimeStop = checked(tTXTimeStop + Timer1.Interval);
				if (Running)
				{
					B_StartStop.Text = "Stop";
					LBL_Running.Visible = true;
					if (Count_TXpackets > 0)
					{
						// For example, 200 sent and 190 received gives (1 - 0.95) * 100 = 5.0000
						// and 10 missed. If more packets are counted as received than were sent,
						// both values go negative.
						packetErrorRate = (1.0 - (double)Count_RXpackets / (double)Count_TXpackets) * 100.0;
						Count_MissedPackets = checked(Count_TXpackets - Count_RXpackets);
					}
					else
					{
						packetErrorRate = 0.0;
						Count_MissedPackets = 0;
					}
					TB_PER.Text = Strings.Format(packetErrorRate, "##0.0000");
					TB_MissingPacketCount.Text = Count_MissedPackets.ToString();
					lbl_TimeRunning.Text = Strings.Format(DateAndTime.Now.Subtract(TimeStarted).TotalHours, "###0.000") + "(hours)";
				}
				else
				{
					// Resetting tTXTimeStop to 0 keeps the TX icon hidden while stopped.
					B_StartStop.Text = "Start";
					LBL_Running.Visible = false;
					tTXTimeStop = 0;
					PB_TXicon.Visible = false;
				}
				// Because & does not short-circuit, Connected() is called on every tick, even when
				// stopped.
				if (Running & My.MyProject.Forms.Manager.MyCommPipe.Connected() & CurrentPatternIndex >= 0)
				{
					// With the default 1000 ms interval and 20 ms ticks, the send happens on the
					// first tick at or past 1000 ms, so real spacing is roughly 1000 to 1020 ms,
					// and no spacing is shorter than one tick.
					int elapsedMs = checked((int)Math.Round(DateAndTime.Now.Subtract(LastTX_Time).TotalMilliseconds));
					if (decimal.Compare(new decimal(elapsedMs), UD_Interval.Value) >= 0)
					{
						// If SendOneMessage throws, the lines after it are skipped and LastTX_Time
						// keeps its old value, so the next tick tries again.
						SendOneMessage();
						tTXTimeStop = 1;
						LastTX_Time = DateAndTime.Now;
						LastTX_PacketNum = Count_TXpackets;
					}
				}
				if (tTXTimeStop > 0 & tTXTimeStop < 100)
				{
					PB_TXicon.Visible = true;
				}
				else
				{
					PB_TXicon.Visible = false;
				}
				TB_bytesSent.Text = Conversions.ToString(Count_TXbytes);
				TB_TXpacketCount.Text = Conversions.ToString(Count_TXpackets);
			}
			catch (Exception)
			{
			}
		}

		private void B_StartStop_Click(object sender, EventArgs e)
		{
			try
			{
				if (Running)
				{
					StopRunning();
				}
				else
				{
					StartRunning();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Counters and timing fields are left as they are, so a later start carries on counting
		/// from them.
		/// </summary>
		public void StopRunning()
		{
			try
			{
				Running = false;
				RunTime.Stop();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Counters are not cleared here; ResetCounters does that separately.
		/// </summary>
		public void StartRunning()
		{
			try
			{
				// Intervals below 10 ms are raised to 10.
				if (decimal.Compare(UD_Interval.Value, new decimal(10L)) < 0)
				{
					UD_Interval.Value = new decimal(10L);
				}
				CurrentPatternIndex = CB_Pattern.SelectedIndex;
				if (CurrentPatternIndex < 0)
				{
					CurrentPatternIndex = 0;
					CB_Pattern.SelectedIndex = 0;
				}
				RunTime.Start();
				Running = true;
				// Re-read after the fix above, so it is never -1 once a pattern exists.
				CurrentPatternIndex = CB_Pattern.SelectedIndex;
				TB_PER.Text = "";
				LBL_TimeStarted.Text = "Started:" + DateAndTime.Now.ToString();
				lbl_TimeRunning.Text = "";
				TimeStarted = DateAndTime.Now;
				RB_ByteErr.Visible = false;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Only totals and displays are cleared. A packet part-way through in AddText and the
		/// last-sent fields stay, so the next reply can still match. The TX count box returns to 0,
		/// and it is that box that supplies the sequence header.
		/// </summary>
		public void ResetCounters()
		{
			Count_MissedPackets = 0;
			Count_RXbytes = 0;
			Count_RXpackets = 0;
			Count_TXbytes = 0;
			Count_TXpackets = 0;
			TB_bytesSent.Text = Conversions.ToString(Count_TXbytes);
			TB_TXpacketCount.Text = Conversions.ToString(Count_TXpackets);
			TB_BytesRX.Text = Conversions.ToString(Count_RXbytes);
			TB_PacketsRX.Text = Conversions.ToString(Count_RXpackets);
			TB_RoundTrip.Text = "";
			TB_PER.Text = "";
			LBL_TimeStarted.Text = "";
			lbl_TimeRunning.Text = "";
		}

		/// <summary>
		/// Setting SelectedIndex to 0 when nothing is selected re-enters this handler, and that
		/// nested call finishes before this one goes on.
		/// </summary>
		private void CB_Pattern_SelectedIndexChanged(object sender, EventArgs e)
		{
			CurrentPatternIndex = CB_Pattern.SelectedIndex;
			if (CurrentPatternIndex < 0)
			{
				CurrentPatternIndex = 0;
				CB_Pattern.SelectedIndex = 0;
			}
			DataPattern pattern = (DataPattern)MyPatterns[CurrentPatternIndex];
			// Setting the text fires RTB_TextToSend_TextChanged, which may change the packet size;
			// the checks below then set it again from the pattern's byte length.
			RTB_TextToSend.Text = Encoding.UTF8.GetString(pattern.bytes);
			try
			{
				if (Operators.CompareString(pattern.Description, MSGCUSTOM, false) == 0)
				{
					RTB_TextToSend.ReadOnly = false;
					RTB_TextToSend.BackColor = Color.LightYellow;
				}
				else
				{
					RTB_TextToSend.ReadOnly = true;
					RTB_TextToSend.BackColor = Color.LightGray;
				}
				// The size follows the pattern length when it is within 1 to 10000, e.g. 26 for
				// "A..Z". Otherwise it becomes 3, which happens for Custom before anything has
				// been sent, since its stored bytes are then empty.
				if (decimal.Compare(new decimal(pattern.bytes.Length), UD_PacketSize.Minimum) >= 0 & decimal.Compare(new decimal(pattern.bytes.Length), UD_PacketSize.Maximum) <= 0)
				{
					UD_PacketSize.Value = new decimal(pattern.bytes.Length);
				}
				else
				{
					UD_PacketSize.Value = new decimal(3L);
				}
				CB_SeqNumber.Checked = pattern.InsertSequence;
			}
			catch (Exception)
			{
			}
		}

		private void B_ResetCounts_Click(object sender, EventArgs e)
		{
			ResetCounters();
		}

		/// <summary>
		/// A manual send updates neither LastTX_Time nor tTXTimeStop, so the TX icon and the
		/// interval timing ignore it.
		/// </summary>
		private void B_SendOne_Click(object sender, EventArgs e)
		{
			SendOneMessage();
		}

		/// <summary>
		/// The header uses the count shown in TB_TXpacketCount, which holds the value displayed at
		/// the last tick or reset, not Count_TXpackets itself. For example, with "5" shown and
		/// "ABC" to send, the packet is "#5:ABC", 6 bytes. The header is added after truncation to
		/// UD_PacketSize, so a packet can be longer than that size.
		/// </summary>
		public void SendOneMessage()
		{
			byte[] message = GetMessageToSend();
			if (CB_SeqNumber.Checked)
			{
				string header = "#" + TB_TXpacketCount.Text.Trim() + ":";
				byte[] headerBytes = Encoding.UTF8.GetBytes(header);
				int headerLength = headerBytes.Length;
				byte[] packet = new byte[checked(headerBytes.Length + message.Length)];
				Array.Copy(headerBytes, packet, headerBytes.Length);
				Array.Copy(message, 0, packet, headerLength, message.Length);
				message = packet;
			}
			// The expected reply is rebuilt for every send, including an empty one, which clears
			// the previous expectation.
			LastTX_Message = "";
			LastTX_ByteCount = 0;
			foreach (byte value in message)
			{
				LastTX_ByteCount = checked(LastTX_ByteCount + 1);
				LastTX_Message = LastTX_Message + Conversions.ToString(Strings.Chr(value));
			}
			// An empty message, such as an empty Custom text with no header, is not written, and
			// the TX counters stay as they are.
			if (message.Length > 0)
			{
				CommunicationPipe pipe = My.MyProject.Forms.Manager.MyCommPipe;
				int length = message.Length;
				pipe.WriteByteArray(ref message, ref length);
				Count_TXbytes = checked(Count_TXbytes + message.Length);
				Count_TXpackets = checked(Count_TXpackets + 1);
				UTF8Encoding encoding = new UTF8Encoding();
				// The box shows the message decoded as UTF-8, while LastTX_Message was built byte
				// by byte with Strings.Chr.
				RTB_TXLastMessage.Text = encoding.GetString(message);
			}
			RB_ByteErr.Visible = false;
		}

		/// <summary>
		/// Returns the selected pattern's bytes, cut to UD_PacketSize but never padded: "A..Z" with
		/// size 10 gives "ABCDEFGHIJ", and with size 30 it gives all 26 bytes.
		/// </summary>
		public byte[] GetMessageToSend()
		{
			CurrentPatternIndex = CB_Pattern.SelectedIndex;
			if (CurrentPatternIndex < 0)
			{
				CurrentPatternIndex = 0;
				CB_Pattern.SelectedIndex = 0;
			}
			DataPattern pattern = (DataPattern)MyPatterns[CurrentPatternIndex];
			if (Operators.CompareString(pattern.Description, MSGCUSTOM, false) == 0)
			{
				// The Custom entry is written back to the list, so its full typed text is what
				// CB_Pattern_SelectedIndexChanged restores later.
				pattern.bytes = Encoding.UTF8.GetBytes(RTB_TextToSend.Text);
				MyPatterns[CurrentPatternIndex] = pattern;
			}
			if (decimal.Compare(new decimal(pattern.bytes.Length), UD_PacketSize.Value) > 0)
			{
				// Array.Resize gives the local copy a new, shorter array; the array stored in
				// MyPatterns keeps its full length.
				Array.Resize(ref pattern.bytes, Convert.ToInt32(UD_PacketSize.Value));
			}
			return pattern.bytes;
		}

		private void PB_TXicon_Click(object sender, EventArgs e)
		{
		}

		private void Label5_Click(object sender, EventArgs e)
		{
		}

		private void Label6_Click(object sender, EventArgs e)
		{
		}

		private void Label7_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears only the received-text display; the counters and the packet being assembled stay.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			RTB_RXLastMessage.Text = "";
		}

		private void UD_Interval_ValueChanged(object sender, EventArgs e)
		{
		}

		private void Label10_Click(object sender, EventArgs e)
		{
		}

		private void RTB_TXLastMessage_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The packet size follows the length of the typed text while that length is within 1 to
		/// 10000; typing "Hello" sets it to 5, and clearing the text leaves it unchanged.
		/// </summary>
		private void RTB_TextToSend_TextChanged(object sender, EventArgs e)
		{
			if (decimal.Compare(new decimal(RTB_TextToSend.Text.Length), UD_PacketSize.Minimum) >= 0 & decimal.Compare(new decimal(RTB_TextToSend.Text.Length), UD_PacketSize.Maximum) <= 0)
			{
				UD_PacketSize.Value = new decimal(RTB_TextToSend.Text.Length);
			}
		}
	}
}

/*
 * Shows a live, byte-by-byte decode of serial traffic in a window that hides instead of closing.
 * Callers feed each received byte to AddText, which counts it and, unless paused, routes it by
 * ParserProtocol. AUX-RF bytes go through the ParseAUXrf state machine, which gathers one packet
 * into packetBuffer and hands it to DisplayAUXpacket for a line-per-byte listing. External battery
 * bytes are echoed and watched for a prompt that triggers a reply on the manager's comm pipe.
 * Parser state, buffer and pause flag are shared fields, so bytes must arrive in order from one
 * stream.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadioManager.My;

namespace RadioManager
{
	[DesignerGenerated]
	public class DisplayParser : Form
	{
		/// <summary>
		/// States of ParseAUXrf. Each header state from FUNC through SIGQUAL lasts one byte, then
		/// DD1 and DD2 alternate until a byte of 4 or less moves to FOUND_EOT.
		/// </summary>
		public enum AUX_P_STATES
		{
			LOOK_START = 0,
			LOOK_FUNC = 1,
			LOOK_COMAND = 2,
			LOOK_PARM = 3,
			LOOK_PROTOFLAG = 4,
			LOOK_RSSI = 5,
			LOOK_SIGQUAL = 6,
			LOOK_DD1 = 7,
			LOOK_DD2 = 8,
			FOUND_EOT = 9
		}

		/// <summary>
		/// The combo box lists these enum values themselves, so it shows member names rather than
		/// these descriptions.
		/// </summary>
		public enum Protocols
		{
			[Description("AUX-RF")]
			AUXRF = 0,
			[Description("Internal PT Battery")]
			InternalBattery = 1,
			[Description("External PT Battery")]
			ExternalBattery = 2
		}

		private IContainer components;

		[AccessedThroughProperty("RTB_Parser")]
		private RichTextBox _RTB_Parser;

		[AccessedThroughProperty("Button1")]
		private Button _Button1;

		[AccessedThroughProperty("PauseButton")]
		private Button _PauseButton;

		[AccessedThroughProperty("MessageCount")]
		private Label _MessageCount;

		[AccessedThroughProperty("parseSelectComboBox")]
		private ComboBox _parseSelectComboBox;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		public bool paused;

		public int CharCount;

		public bool LastWasCR;

		public int MAX_TEXT_COUNT;

		public AUX_P_STATES ParseState;

		public Protocols ParserProtocol;

		/// <summary>
		/// Sliding window no longer than BatteryTestEntryPrompt, created on the first external
		/// battery byte.
		/// </summary>
		private StringBuilder ExternalBatteryBuffer;

		private const string BatteryTestEntryPrompt = "6A910_TMDE";

		private const string BatteryTestEntryString = "b4t73ry";

		/// <summary>
		/// Holds one AUX-RF packet beginning with its start byte of 1; writes stop once packetIndex
		/// reaches 500.
		/// </summary>
		private byte[] packetBuffer = new byte[501];

		/// <summary>
		/// Next write position in packetBuffer, and also the byte count passed to DisplayAUXpacket.
		/// </summary>
		private int packetIndex = 0;

		private bool inPacket = false;

		/// <summary>
		/// Completed AUX-RF packets; shown in MessageCount and used to clear the text box on every
		/// tenth packet.
		/// </summary>
		private int packetCount = 0;

		internal virtual RichTextBox RTB_Parser
		{
			get
			{
				return _RTB_Parser;
			}
			// Handlers are detached from the old text box before being attached to the new one, so
			// swapping the control does not leave them wired to a discarded box or wired twice.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = RTB_Parser_TextChanged;
				KeyPressEventHandler value3 = RTB_Parser_KeyPress;
				if (_RTB_Parser != null)
				{
					_RTB_Parser.TextChanged -= value2;
					_RTB_Parser.KeyPress -= value3;
				}
				_RTB_Parser = value;
				if (_RTB_Parser != null)
				{
					_RTB_Parser.TextChanged += value2;
					_RTB_Parser.KeyPress += value3;
				}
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

		internal virtual Button PauseButton
		{
			get
			{
				return _PauseButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = PauseButton_Click;
				if (_PauseButton != null)
				{
					_PauseButton.Click -= value2;
				}
				_PauseButton = value;
				if (_PauseButton != null)
				{
					_PauseButton.Click += value2;
				}
			}
		}

		internal virtual Label MessageCount
		{
			get
			{
				return _MessageCount;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MessageCount = value;
			}
		}

		internal virtual ComboBox parseSelectComboBox
		{
			get
			{
				return _parseSelectComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = parseSelectComboBox_SelectedIndexChanged;
				if (_parseSelectComboBox != null)
				{
					_parseSelectComboBox.SelectedIndexChanged -= value2;
				}
				_parseSelectComboBox = value;
				if (_parseSelectComboBox != null)
				{
					_parseSelectComboBox.SelectedIndexChanged += value2;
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

		/// <summary>
		/// Form events are hooked before InitializeComponent; the control events are wired by the
		/// property setters it calls.
		/// </summary>
		public DisplayParser()
		{
			base.FormClosing += DisplayParser_FormClosing;
			KeyDown += DisplayParser_KeyDown;
			KeyPress += DisplayParser_KeyPress;
			base.Load += DisplayParser_Load;
			paused = false;
			CharCount = 0;
			LastWasCR = false;
			MAX_TEXT_COUNT = 20000;
			ParseState = AUX_P_STATES.LOOK_START;
			InitializeComponent();
		}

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

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			RTB_Parser = new System.Windows.Forms.RichTextBox();
			MessageCount = new System.Windows.Forms.Label();
			Button1 = new System.Windows.Forms.Button();
			PauseButton = new System.Windows.Forms.Button();
			parseSelectComboBox = new System.Windows.Forms.ComboBox();
			Label1 = new System.Windows.Forms.Label();
			SuspendLayout();
			RTB_Parser.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			RTB_Parser.Location = new Point(0, 0);
			RTB_Parser.Name = "RTB_Parser";
			RTB_Parser.Size = new Size(692, 348);
			RTB_Parser.TabIndex = 0;
			RTB_Parser.Text = "";
			MessageCount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			MessageCount.AutoSize = true;
			MessageCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			MessageCount.Location = new Point(623, 357);
			MessageCount.Name = "MessageCount";
			MessageCount.Size = new Size(57, 20);
			MessageCount.TabIndex = 4;
			MessageCount.Text = "Count";
			Button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			Button1.Location = new Point(542, 354);
			Button1.Name = "Button1";
			Button1.Size = new Size(75, 23);
			Button1.TabIndex = 2;
			Button1.Text = "Clear";
			Button1.UseVisualStyleBackColor = true;
			PauseButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			PauseButton.Location = new Point(461, 354);
			PauseButton.Name = "PauseButton";
			PauseButton.Size = new Size(75, 23);
			PauseButton.TabIndex = 3;
			PauseButton.Text = "Button2";
			PauseButton.UseVisualStyleBackColor = true;
			parseSelectComboBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			parseSelectComboBox.FormattingEnabled = true;
			parseSelectComboBox.Location = new Point(99, 354);
			parseSelectComboBox.Name = "parseSelectComboBox";
			parseSelectComboBox.Size = new Size(121, 21);
			parseSelectComboBox.TabIndex = 5;
			Label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			Label1.AutoSize = true;
			Label1.Location = new Point(12, 359);
			Label1.Name = "Label1";
			Label1.Size = new Size(81, 13);
			Label1.TabIndex = 6;
			Label1.Text = "Parsing Method";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(692, 386);
			Controls.Add(Label1);
			Controls.Add(parseSelectComboBox);
			Controls.Add(RTB_Parser);
			Controls.Add(MessageCount);
			Controls.Add(Button1);
			Controls.Add(PauseButton);
			base.Name = "DisplayParser";
			Text = "Form1";
			ResumeLayout(false);
			PerformLayout();
		}

		private void DisplayParser_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// A user close only hides the window, so the same instance and its parser state,
				// counters and pause flag survive until it is shown again.
				if (e.CloseReason != CloseReason.UserClosing)
					return;
				e.Cancel = true;
				Hide();
			}
			catch (Exception ex)
			{
				// Any exception while hiding is swallowed; setting then clearing the project error
				// leaves nothing pending.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void DisplayParser_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void DisplayParser_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyText = e.KeyChar.ToString();
			if (Operators.CompareString(keyText, "F12", TextCompare: false) == 0)
			{
				if (!paused)
				{
					PauseButton.Text = "UN-PAUSE";
					paused = true;
				}
				else
				{
					PauseButton.Text = "Pause";
					paused = false;
				}
			}
		}

		/// <summary>
		/// Each load resets the protocol to AUX-RF and refills the combo box with one item per
		/// Protocols value. No item is selected, so ParserProtocol changes only when the user picks
		/// one.
		/// </summary>
		private void DisplayParser_Load(object sender, EventArgs e)
		{
			ParserProtocol = Protocols.AUXRF;
			if (paused)
			{
				PauseButton.Text = "UN-PAUSE";
			}
			else
			{
				PauseButton.Text = "Pause";
			}
			// Clearing first stops repeated loads from adding duplicate entries.
			parseSelectComboBox.Items.Clear();
			IEnumerator enumerator = null;
			try
			{
				enumerator = Enum.GetValues(typeof(Protocols)).GetEnumerator();
				while (enumerator.MoveNext())
				{
					Protocols protocols = (Protocols)Conversions.ToInteger(enumerator.Current);
					parseSelectComboBox.Items.Add(protocols);
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}

		/// <summary>
		/// Entry point for every received byte. Paused bytes are dropped without being counted.
		/// CharCount is incremented in a checked block, so counting past int.MaxValue throws
		/// OverflowException. Internal battery bytes are counted but not parsed.
		/// </summary>
		public void AddText(ref byte B)
		{
			if (!paused)
			{
				checked
				{
					CharCount++;
					switch (ParserProtocol)
					{
					case Protocols.AUXRF:
						ParseAUXrf(ref B);
						break;
					case Protocols.InternalBattery:
						break;
					case Protocols.ExternalBattery:
						ParseExternalBattery(B);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Outside a packet, only a byte of 1 starts one; others are discarded. Example: 01 31 44
		/// D2 ... feeds LOOK_FUNC, LOOK_COMAND, LOOK_PROTOFLAG, LOOK_RSSI and LOOK_SIGQUAL one byte
		/// each, then the data states take over.
		/// </summary>
		public void ParseAUXrf(ref byte B)
		{
			int value = B;
			if (!inPacket)
			{
				if (value == 1)
				{
					inPacket = true;
					packetBuffer[0] = 1;
					packetIndex = 1;
					ParseState = AUX_P_STATES.LOOK_FUNC;
				}
				else
				{
					packetIndex = 0;
					packetBuffer[0] = 0;
					ParseState = AUX_P_STATES.LOOK_START;
				}
				return;
			}
			// Bounds writes to the 501-byte buffer. At index 500, packetIndex rewinds to 0 without
			// leaving the packet, so later bytes are written from the buffer start.
			if (packetIndex >= 500)
			{
				packetIndex = 0;
				packetBuffer[0] = 0;
				return;
			}
			checked
			{
				// The byte is stored before its state is checked, so the terminating byte and the
				// byte after it both become part of the packet.
				packetBuffer[packetIndex] = B;
				packetIndex++;
				switch (ParseState)
				{
				case AUX_P_STATES.LOOK_START:
					packetIndex = 0;
					packetBuffer[0] = 0;
					inPacket = false;
					break;
				case AUX_P_STATES.LOOK_FUNC:
					// After any stored byte, packetIndex is at least 2, so this test always passes
					// and the state advances after one byte.
					if (packetIndex >= 2)
					{
						ParseState = AUX_P_STATES.LOOK_COMAND;
					}
					break;
				case AUX_P_STATES.LOOK_COMAND:
					if (packetIndex >= 2)
					{
						ParseState = AUX_P_STATES.LOOK_PROTOFLAG;
					}
					break;
				case AUX_P_STATES.LOOK_PARM:
					break;
				case AUX_P_STATES.LOOK_PROTOFLAG:
					if (packetIndex >= 2)
					{
						ParseState = AUX_P_STATES.LOOK_RSSI;
					}
					break;
				case AUX_P_STATES.LOOK_RSSI:
					if (packetIndex >= 2)
					{
						ParseState = AUX_P_STATES.LOOK_SIGQUAL;
					}
					break;
				case AUX_P_STATES.LOOK_SIGQUAL:
					if (packetIndex >= 2)
					{
						ParseState = AUX_P_STATES.LOOK_DD1;
					}
					break;
				case AUX_P_STATES.LOOK_DD1:
					// Data bytes are tested from index 6 on. The first value of 4 or less switches
					// to FOUND_EOT, for example 41 then 04.
					ParseState = ((value <= 4) ? AUX_P_STATES.FOUND_EOT : AUX_P_STATES.LOOK_DD2);
					break;
				case AUX_P_STATES.LOOK_DD2:
					ParseState = ((value <= 4) ? AUX_P_STATES.FOUND_EOT : AUX_P_STATES.LOOK_DD1);
					break;
				// Runs on the byte after the terminator, which is already stored and shown. Every
				// tenth packet empties the text box before the listing.
				case AUX_P_STATES.FOUND_EOT:
					packetCount++;
					if (packetCount % 10 == 0)
					{
						RTB_Parser.Clear();
					}
					DisplayAUXpacket(ref packetBuffer, packetIndex);
					ParseState = AUX_P_STATES.LOOK_START;
					inPacket = false;
					packetIndex = 0;
					packetBuffer[0] = 0;
					MessageCount.Text = packetCount.ToString();
					break;
				}
			}
		}

		/// <summary>
		/// Writes one line per byte of ba[0..num-1]: a two-digit position, two hex digits, then a
		/// label. Labels past the command byte appear only when the function byte is 49, the OTA
		/// data function.
		/// </summary>
		public void DisplayAUXpacket(ref byte[] ba, int num)
		{
			byte protocolByte = 0;
			long serialHigh = 0;
			long serialMid = 0;
			long serialLow = 0;
			int device = 0;
			int dataIndex = 0;
			if (ba == null)
			{
				return;
			}
			string text = "AUXRF:\r\n";
			RTB_Parser.AppendText(text);
			byte functionByte = 0;
			checked
			{
				int lastIndex = num - 1;
				for (int i = 0; i <= lastIndex; i++)
				{
					byte value = ba[i];
					// Right(...,2) keeps the last two characters: i=0 gives "01", i=11 gives "12",
					// and byte 0x0A gives "0A".
					text = Strings.Right("000" + (i + 1).ToString(), 2) + " " + Strings.Right("00" + Conversion.Hex(value), 2) + " ";
					if (i == 0)
					{
						text += "SOH";
					}
					if (i == 1)
					{
						text += "Function: ";
						functionByte = value;
						// The function byte is taken as an ASCII digit: 48 is Command, 49 OTA data
						// and 50 Response; anything else shows "???".
						switch (value - 48)
						{
						case 0:
							text += "Command";
							break;
						case 1:
							text += "OTA Data Bytes";
							break;
						case 2:
							text += "Response/Async Message";
							break;
						default:
							text += "???";
							break;
						}
					}
					if (i == 2)
					{
						text = text + "Command/Type Byte ='" + Conversions.ToString(Strings.Chr(value)) + "'";
					}
					if (functionByte == 49)
					{
						if (i == 3)
						{
							text += "Protocol: ";
							protocolByte = value;
							switch (value - 68)
							{
							case 0:
								text += "DSC";
								break;
							case 1:
								text += "EchoLink";
								break;
							default:
								text += "???";
								break;
							}
						}
						if (i == 4)
						{
							// The top bit is dropped: 0xD2 keeps 0x52, giving RSSI=-82.
							int rssi = -1 * (value & 0x7F);
							text = text + "RSSI=" + rssi;
						}
						if (i == 5)
						{
							text = text + " Module type: " + Conversions.ToString(Convert.ToChar(value));
						}
						if (i == 6)
						{
							text = text + "Sig Quality=" + Conversions.ToString(Convert.ToChar(value));
						}
						// From index 7 the bytes alternate. Even indices carry data, numbered from
						// 1 by dataIndex. Odd indices show as a character followed by "bits", or
						// as end of message when 5 or less.
						if (i >= 7)
						{
							if (i % 2 == 0)
							{
								dataIndex++;
								text = text + " Data=" + Strings.Right("00" + Conversion.Hex(value), 2) + "h   " + Conversions.ToString(value) + "d";
								switch (protocolByte - 68)
								{
								case 0:
									switch (dataIndex)
									{
									case 1:
										text += "  { data 1:6 = " + Conversion.Hex(value).ToString() + "h }";
										break;
									case 2:
										// DSC device byte: the high nibble is the device and the
										// low nibble is the top of the serial. Example: 0x3A gives
										// device 3 and serialHigh 10.
										device = value / 16;
										text += "  { device = " + device + " }";
										serialHigh = value & 0xF;
										break;
									case 3:
										serialMid = (uint)value;
										break;
									case 4:
										serialLow = (uint)value;
										break;
									case 5:
										{
											long serialLast = (uint)value;
											// Bytes 0A, 12, 34, 56 give 10*16777216 + 18*65536 +
											// 52*256 + 86 = 168965206, shown as A123456h.
											long serialNumber = (serialHigh * 16777216) + (serialMid * 65536) + (serialLow * 256) + serialLast;
											text = text + "  { Serial Number = " + serialNumber.ToString() + "d " + Conversion.Hex(serialNumber) + "h }";
											break;
										}
									case 6:
										text = text + "  { CRC = " + Strings.Right("00" + Conversion.Hex(value), 2) + "h }";
										break;
									}
									break;
								case 1:
									switch (dataIndex)
									{
									case 1:
										text += "  { data len = " + Conversions.ToString(value) + " }";
										break;
									case 2:
										// EchoLink device byte: the top five bits are the device
										// and the low three bits are the top of the serial.
										// Example: 0x35 gives device 6 and serialHigh 5.
										device = (value & 0xFF) / 8;
										text += "  { device = " + device + " }";
										serialHigh = value & 7;
										break;
									case 3:
										serialMid = (uint)value;
										break;
									case 4:
										{
											serialLow = (uint)value;
											// serialHigh 5, mid 01 and low 02 give 5*65536 + 256 +
											// 2 = 327938, shown as 50102h.
											long serialNumber = (serialHigh * 65536) + (serialMid * 256) + serialLow;
											text = text + "  { Serial Number = " + serialNumber.ToString() + "d " + Conversion.Hex(serialNumber) + "h }";
											break;
										}
									case 5:
										switch (device)
										{
										default:
											text += " {}";
											break;
										case 6:
											// For device 6, the low nibble holds button bits and
											// bit 0x10 set means low battery.
											text = text + "  { Button bits: " + Conversions.ToString((ushort)(value & 0xF));
											text = ((value & 0x10u) <= 0) ? (text + "  ,Battery OK") : (text + "  ,Low Battery");
											text += " }";
											break;
										}
										break;
									case 6:
										text = text + "  { CRC = " + Strings.Right("00" + Conversion.Hex(value), 2) + "h }";
										break;
									}
									break;
								}
							}
							else
							{
								text = ((value <= 5) ? (text + " End of Message . . . . . . . . . . .") : (text + "  " + Conversions.ToString(Strings.Chr(value)) + " bits"));
							}
						}
					}
					text += "\r\n";
					RTB_Parser.AppendText(text);
				}
				RTB_Parser.Refresh();
				// The title shows every byte counted, including bytes that fell outside any
				// packet.
				Text = "AUX RF    bytes:" + CharCount.ToString();
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			// Only the text is cleared; packetCount, CharCount and parser state carry on.
			RTB_Parser.Clear();
		}

		private void PauseButton_Click(object sender, EventArgs e)
		{
			if (!paused)
			{
				PauseButton.Text = "UN-PAUSE";
				paused = true;
			}
			else
			{
				PauseButton.Text = "Pause";
				paused = false;
			}
		}

		/// <summary>
		/// P toggles pause and C clears, in either case. Setting Handled keeps the key from being
		/// typed into the box.
		/// </summary>
		private void RTB_Parser_KeyPress(object sender, KeyPressEventArgs e)
		{
			string keyText = e.KeyChar.ToString();
			if (Operators.CompareString(keyText.ToUpper(), "P", TextCompare: false) == 0)
			{
				if (!paused)
				{
					PauseButton.Text = "UN-PAUSE";
					paused = true;
				}
				else
				{
					PauseButton.Text = "Pause";
					paused = false;
				}
				e.Handled = true;
			}
			if (Operators.CompareString(keyText.ToUpper(), "C", TextCompare: false) == 0)
			{
				RTB_Parser.Clear();
				e.Handled = true;
			}
		}

		private void RTB_Parser_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each byte is turned into one character with ASCII decoding, and only the newest
		/// characters, up to the prompt's length, are kept. When they equal BatteryTestEntryPrompt,
		/// BatteryTestEntryString is written to the manager's comm pipe, a notice is appended, and
		/// the window restarts empty.
		/// </summary>
		private void ParseExternalBattery(byte B)
		{
			if (ExternalBatteryBuffer == null)
			{
				ExternalBatteryBuffer = new StringBuilder();
			}
			ExternalBatteryBuffer.Append(Encoding.ASCII.GetString(new byte[1] { B }));
			while (ExternalBatteryBuffer.Length > BatteryTestEntryPrompt.Length)
			{
				ExternalBatteryBuffer.Remove(0, 1);
			}
			if (Operators.CompareString(ExternalBatteryBuffer.ToString(), BatteryTestEntryPrompt, TextCompare: false) == 0)
			{
				string entryString = BatteryTestEntryString;
				MyProject.Forms.Manager.MyCommPipe.Write(ref entryString);
				RTB_Parser.AppendText("Performed External Battery Handshake");
				ExternalBatteryBuffer = new StringBuilder();
			}
			else
			{
				// Only the newest character is echoed. On a match, the notice replaces the echo of
				// the final prompt character.
				RTB_Parser.AppendText(Conversions.ToString(ExternalBatteryBuffer[checked(ExternalBatteryBuffer.Length - 1)]));
			}
		}

		private void parseSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem holds a boxed Protocols value, converted back through its integer
			// value.
			ParserProtocol = (Protocols)Conversions.ToInteger(parseSelectComboBox.SelectedItem);
		}
	}
}

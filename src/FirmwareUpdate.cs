/*
 * Drives a radio firmware upload from a form. The user picks a binary file, which is read whole
 * into BinaryData, and the Send button moves a tick-driven state machine out of IDLE. Each timer
 * tick advances one state: it writes commands through the Manager's communication pipe, switches
 * the COM port to boot speed, then hands the bytes to the Xmodem. UpdateStatusInfo copies the
 * Xmodem's counters to the display on every tick. Stop and a user close only set flags or states
 * that the next tick acts on, and most handlers swallow their exceptions.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadioManager.My;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RadioManager
{
	public partial class FirmwareUpdate : Form
	{

		public FirmwareUpdate()
		{
			InitializeComponent();
			FormClosing += FirmwareUpdate_FormClosing;
			Load += FirmwareUpdate_Load;
			Resize += FirmwareUpdate_Resize;
			// The Xmodem writes raw bytes through the Manager's pipe (its WriteByte would send
			// decimal text); received bytes reach it from Communications.ProcessNewData.
			CommunicationPipe pipe = MyProject.Forms.Manager.MyCommPipe;
			MyXmodem = new Xmodem();
			MyXmodem.ByteArrayWriteFunction = pipe.WriteByteArray;
			MyXmodem.ChWriteFunction = pipe.Write;
			MyXmodem.StrWriteFunction = pipe.Write;
			// UpdateStatusInfo is handed to the Xmodem as its status updater, besides running on
			// every tick.
			MyXmodem.MyStatusUpdater = UpdateStatusInfo;
		}

		/// <summary>
		/// A user close never destroys the form: it is hidden, the bootloader is sent to GOTO_IDLE and
		/// the close is cancelled, so the same instance and its state are reused next time.
		/// </summary>
		private void FirmwareUpdate_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Closes not started by the user, such as application shutdown, fall through and
				// destroy the form normally.
				if (e.CloseReason != CloseReason.UserClosing)
					return;
				this.Hide();
				BootloaderState = BootStates.GOTO_IDLE;
				e.Cancel = true;
			}
			catch (Exception ex)
			{
				// The exception is recorded in the VB project error and cleared at once, so the
				// failure is dropped; the other catches here do the same, and GetBinaryFile also
				// shows a message.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Bootloader state machine, one step per tick: "+++" and its OK put the radio in command
		/// mode, "ATBL" resets it into its bootloader, whose prompt sets HearTheBootloader; then
		/// the file goes out by XMODEM at boot speed. Skip Initialization starts at the bootloader.
		/// MyXmodem.StateCounter counts the ticks spent waiting in a state.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				string cmd;
				MyXmodem.IncrementStateCounter();
				// Stop before the transfer ends the start-up; during it, the Xmodem thread ends first.
				if (CancelUpload & BootloaderState > BootStates.STARTBOOTLOAD & BootloaderState < BootStates.SENDINGFILE)
					BootloaderState = BootStates.BOOTCANCELLED;
				// IDLE and GOTO_IDLE leave the last state on show, so the outcome stays visible.
				if (BootloaderState != BootStates.IDLE & BootloaderState != BootStates.GOTO_IDLE)
					BootStateText.Text = BootloaderState.ToString();
				// Each case does one step and at most one transition, so an upload walks through
				// several ticks before the transfer starts; IDLE has no case, so an idle tick only
				// refreshes the status.
				switch (BootloaderState)
				{
					case BootStates.STARTBOOTLOAD:
						// CurrentOperation marks the firmware update as the running operation
						// until GOTO_IDLE resets it to NONE.
						Declarations.CurrentOperation = Declarations.Ops.FIRMWAREUPDATE;
						UploadInProgress = true;
						// Clearing CancelUpload here drops a Stop pressed while idle, so that
						// press cannot abort the new run.
						CancelUpload = false;
						HearTheBootloader = false;
						// With Skip Initialization checked, the +++ and ATBL handshake is skipped
						// and the radio is taken to be in its bootloader already.
						BootloaderState = SkipInitBox.Checked ? BootStates.HEARDBOOTLOADER : BootStates.PUTINCOMMANDMODE;
						break;
					case BootStates.PUTINCOMMANDMODE:
						Subs.ClearMyComData();
						cmd = "+++";
						MyProject.Forms.Manager.MyCommPipe.Write(ref cmd);
						// Zeroing the counter starts the timeout of the wait state; at the
						// designer's 10 ms interval, the 500-tick limit is nominally five seconds,
						// longer if ticks run late.
						MyXmodem.StateCounter = 0;
						BootloaderState = BootStates.WAITCOMMANDMODE;
						break;
					case BootStates.WAITCOMMANDMODE:
						// Any response other than GotOK keeps waiting until the counter passes
						// 500, and the wake-up then counts as failed.
						if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
							BootloaderState = BootStates.START_RESETRADIO;
						else if (MyXmodem.StateCounter > 500)
							BootloaderState = BootStates.FAILEDWAKUP;
						break;
					case BootStates.START_RESETRADIO:
						Subs.ClearMyComData();
						HearTheBootloader = false;
						cmd = "ATBL\r";
						MyProject.Forms.Manager.MyCommPipe.Write(ref cmd);
						MyXmodem.StateCounter = 0;
						BootloaderState = BootStates.RESETRADIO;
						break;
					case BootStates.RESETRADIO:
						if (HearTheBootloader)
							BootloaderState = BootStates.HEARDBOOTLOADER;
						else if (MyXmodem.StateCounter > 500)
							BootloaderState = BootStates.FAILEDWAKUP;
						break;
					case BootStates.HEARDBOOTLOADER:
						// Switches the port to the boot settings, which only happens for a
						// BOOT_2012 target on a COM port.
						ConfigureCommSettings(true);
						BootloaderState = BootStates.STARTSENDING;
						break;
					case BootStates.STARTSENDING:
						// ByteCount, not the array length, sets how many bytes go out; the next
						// state polls TransferInProgress for the end.
						MyXmodem.SendBytes(ref BinaryData, ByteCount, MyXmodem.ChWriteFunction, MyXmodem.StrWriteFunction);
						BootloaderState = BootStates.SENDINGFILE;
						break;
					case BootStates.SENDINGFILE:
						if (!MyXmodem.TransferInProgress)
							BootloaderState = CancelUpload ? BootStates.BOOTCANCELLED : BootStates.DONESENDING;
						break;
					case BootStates.DONESENDING:
					case BootStates.BOOTCANCELLED:
						// Restores the operational port settings whether the transfer finished or
						// was stopped.
						ConfigureCommSettings(false);
						BootloaderState = BootStates.GOTO_IDLE;
						break;
					case BootStates.FAILEDWAKUP:
						// A failed wake-up comes before HEARDBOOTLOADER, so the port settings were
						// never changed in this run and no restore is needed.
						BootloaderState = BootStates.GOTO_IDLE;
						break;
					case BootStates.GOTO_IDLE:
						Declarations.CurrentOperation = Declarations.Ops.NONE;
						UploadInProgress = false;
						BootloaderState = BootStates.IDLE;
						break;
				}
				// Refreshes the display on every tick, idle ones included.
				UpdateStatusInfo();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void FirmwareUpdate_Load(object sender, EventArgs e)
		{
			try
			{
				// Since a user close only hides the form, Load runs once per instance; the timer
				// started here keeps the state machine ticking from the first show.
				FileNameToLoad = "";
				CancelUpload = false;
				Timer1.Enabled = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		#region shared
		internal int MAXFILEBYTES;
		internal string FileNameToLoad;
		internal string FirmExention;
		/// <summary>
		/// BinaryData holds the whole file as read; ByteCount is its length and also gates Send,
		/// which needs ByteCount above zero.
		/// </summary>
		internal byte[] BinaryData;
		internal int ByteCount;
		internal BOOTLOADERS TargetBootMethod;
		internal string TargetFirmwareVer;
		internal int BytesTransferred;
		internal bool CancelUpload;
		internal Xmodem MyXmodem;
		/// <summary>
		/// Written by the timer, the Send button and the form close, all of which run on the UI
		/// thread, and read on each tick.
		/// </summary>
		internal BootStates BootloaderState;
		internal bool HearTheBootloader;
		internal bool UploadInProgress;
		/// <summary>
		/// The Operational values are the port settings that ConfigureCommSettings(false) restores
		/// after the boot-speed transfer.
		/// </summary>
		internal int OperationalBaud;
		internal int Operationalbits;
		internal int Operationalstop;
		internal string OperationalParity;

		/// <summary>
		/// The numeric order matters: the Stop check in Timer1_Tick cancels only values strictly
		/// between STARTBOOTLOAD (1) and SENDINGFILE (9), that is 2 to 8, so renumbering changes
		/// which states Stop can abort.
		/// </summary>
		public enum BootStates
		{
			IDLE = 0,
			STARTBOOTLOAD = 1,
			START_RESETRADIO = 2,
			RESETRADIO = 3,
			WAKEBOOTLOADER = 4,
			PUTINCOMMANDMODE = 5,
			WAITCOMMANDMODE = 6,
			HEARDBOOTLOADER = 7,
			STARTSENDING = 8,
			SENDINGFILE = 9,
			DONESENDING = 10,
			FAILEDWAKUP = 11,
			BOOTCANCELLED = 12,
			GOTO_IDLE = 13
		}

		/// <summary>
		/// Static, so the last folder used is kept across every instance of the form for the life
		/// of the process.
		/// </summary>
		internal static string DirectoryName = "";

		internal bool UpdateStatusInfo()
		{
			bool UpdateStatusInfoRet = default;

			try
			{
				BytesSentBox.Text = Conversions.ToString(MyXmodem.TotalBytesOut);

				// Updated the boot loader state as well
				StateBox.Text = MyXmodem.ProtocolText;

				BlockErrBox.Text = MyXmodem.TotalBlockErrors.ToString();

				BlockCountBox.Text = MyXmodem.TotalBlocksSent.ToString();

				TransferStatusText.Text = MyXmodem.StatusText;

				FileSizeTxt.Text = (ByteCount.ToString() + "(bytes)");

				// ProgressBar1 keeps its default range of 0 to 100, so a PersentDone outside it
				// throws, and the catch then skips the visibility update below.
				ProgressBar1.Value = MyXmodem.PersentDone;

				// We could be in a state where the transfer is no loner in progress!
				if (MyXmodem.TransferInProgress)
				{
					ProgressBar1.Visible = true;
				}
				else
				{
					ProgressBar1.Visible = false;
					// StopThread is called on every tick while no transfer is running, idle ticks
					// included.
					MyXmodem.StopThread();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			return UpdateStatusInfoRet;
		}



		public void InitializeForms()
		{
			try
			{
				OpenFileDialog1.DefaultExt = ".txt";
				// Zeroing ByteCount keeps Send from starting until a file is read again through
				// ReadBinFromFile.
				ByteCount = 0;
				OpenFileDialog1.Filter = ("Radio Firmware files (*." + FirmExention + ")| *." + FirmExention);
				OpenFileDialog1.Title = "Select File to Update Firmware";
				CurrentRev.Text = TargetFirmwareVer;
				BootloadTypeBox.Text = TargetBootMethod.ToString();
				FileNameBox.Text = FileNameToLoad;
				MyXmodem.StateCounter = 0;
				CancelUpload = false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		public void ReadBinFromFile()
		{
			try
			{
				// Names of zero or one character count as no file; ByteCount is then zeroed, so
				// Send stays inactive.
				if (FileNameToLoad.Count() > 1)
				{
					FileNameBox.Text = FileNameToLoad;
					GetBinaryFile(FileNameToLoad);
				}
				else
				{
					ByteCount = 0;
					FileNameBox.Text = "";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		public void GetBinaryFile(string fname)
		{
			try
			{
				// ByteCount is zeroed first, so if the read fails it stays 0 and Send will not
				// start, while BinaryData keeps the previous array.
				ByteCount = 0;
				byte[] ttt = My.MyProject.Computer.FileSystem.ReadAllBytes(fname);
				BinaryData = ttt;
				ByteCount = ttt.Count();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Error. Could not read firmware file " + fname, MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}

		}

		public void GetFileName()
		{
			try
			{
				bool okayfile = false;
				// form init may not provide enough time to see the onload event
				if (string.IsNullOrEmpty(DirectoryName) | !Directory.Exists(DirectoryName))
				{
					// Falls back to the desktop when no folder was remembered or the remembered
					// one no longer exists.
					DirectoryName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop).ToString();
				}

				// Loops until the name passes the model check: Yes accepts a mismatched name, No
				// reopens the dialog, and Cancel clears the name and leaves.
				while (!okayfile)
				{
					OpenFileDialog1.InitialDirectory = DirectoryName;
					// set the initial directory
					OpenFileDialog1.FileName = "";
					OpenFileDialog1.DefaultExt = FirmExention;
					// This filter replaces the one that InitializeForms sets.
					OpenFileDialog1.Filter = "Product Firmware (bin)|*.bin| All Files (*.*)|*.*";
					OpenFileDialog1.ShowDialog();
					// The dialog result is not checked; a cancelled dialog leaves FileName empty,
					// as cleared just above.
					FileNameToLoad = OpenFileDialog1.FileName;
					if (!string.IsNullOrEmpty(OpenFileDialog1.FileName))
						DirectoryName = Path.GetDirectoryName(OpenFileDialog1.FileName);
					if (Declarations.CurrentRadio.FirmwareFile.Count() > 0)
					{
						// A case-sensitive substring test on the full path: with a FirmwareFile of
						// "abc", any path containing "abc" in a folder or file name passes.
						if (FileNameToLoad.Contains(Declarations.CurrentRadio.FirmwareFile))
						{
							okayfile = true;
						}
						else
						{
							var FileResult = Interaction.MsgBox("This file appears to be for a different model radio. Do you wish to proceed?", MsgBoxStyle.YesNoCancel, null);
							if (FileResult == MsgBoxResult.Yes)
							{
								okayfile = true;
							}

							if (FileResult == MsgBoxResult.Cancel)
							{
								FileNameToLoad = "";
								break;
							}
						}
					}
					else
					{
						// A radio with an empty FirmwareFile accepts any file without asking.
						okayfile = true;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		public void UpdateFormInformation()
		{
			try
			{
				BootloadTypeBox.Text = TargetBootMethod.ToString();
				FileNameBox.Text = FileNameToLoad;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void OpenFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				FileNameToLoad = OpenFileDialog1.FileName;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void CurrentRev_TextChanged(object sender, EventArgs e)
		{
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Stop sets both cancel flags and halts the Xmodem's transfer timer; the state
				// machine sees CancelUpload on its next tick.
				CancelUpload = true;
				MyXmodem.CancelTransfer = true;
				MyXmodem.TransferTimer.Enabled = false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			try
			{
				if (MyXmodem.TransferInProgress)
				{
					Interaction.MsgBox("Wait.  Transfer is already in progress.", MsgBoxStyle.OkOnly, null);
					return;
				}

				// A press with no file loaded, or while a run is underway, is ignored without a
				// message.
				if ((ByteCount > 0) & BootloaderState == BootStates.IDLE)
					BootloaderState = BootStates.STARTBOOTLOAD;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			try
			{
				// The order matters: ReadBinFromFile reads the FileNameToLoad that GetFileName has
				// just set.
				GetFileName();
				UpdateFormInformation();
				ReadBinFromFile();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void Label5_Click(object sender, EventArgs e)
		{
		}

		public void ConfigureCommSettings(bool BootSpeed)
		{
			try
			{
                // Port reconfiguration happens only for BOOT_2012 targets on a COM port; every
                // other combination keeps its settings throughout.
                if (TargetBootMethod == BOOTLOADERS.BOOT_2012 && MyProject.Forms.Manager.MyCommPipe.MyCommMethod == RadioManager.CommunicationPipe.CommunicationMethod.COMport)
				{
					if (!BootSpeed)
					{
						// Each branch closes and reopens the pipe only if some setting differs, so
						// a port already at the wanted settings is not disturbed; parity is
						// compared case-sensitively.
						if ((MyProject.Forms.Manager.MyCommPipe.COMbaud != OperationalBaud) | (MyProject.Forms.Manager.MyCommPipe.COMbits != Operationalbits) | (MyProject.Forms.Manager.MyCommPipe.COMstop != Operationalstop) | (Operators.CompareString(MyProject.Forms.Manager.MyCommPipe.COMparity, OperationalParity, false) != 0))
						{
							MyProject.Forms.Manager.MyCommPipe.Close();
							MyProject.Forms.Manager.MyCommPipe.COMbaud = OperationalBaud;
							MyProject.Forms.Manager.MyCommPipe.COMbits = Operationalbits;
							MyProject.Forms.Manager.MyCommPipe.COMstop = Operationalstop;
							MyProject.Forms.Manager.MyCommPipe.COMparity = OperationalParity;
							MyProject.Forms.Manager.MyCommPipe.ConnectPipe();
							// Keeps the Manager's baud combo showing the rate now in use.
							Subs.PositionCombo(MyProject.Forms.Manager.COMBaudBox, MyProject.Forms.Manager.MyCommPipe.COMbaud.ToString());
						}
					}
					else if ((MyProject.Forms.Manager.MyCommPipe.COMbaud != 38400) | (MyProject.Forms.Manager.MyCommPipe.COMbits != 8) | (MyProject.Forms.Manager.MyCommPipe.COMstop != 1) | (Operators.CompareString(MyProject.Forms.Manager.MyCommPipe.COMparity, "N", false) != 0))
					{
						// The boot settings are 38400 baud, 8 data bits, 1 stop bit and no parity.
						MyProject.Forms.Manager.MyCommPipe.Close();
						MyProject.Forms.Manager.MyCommPipe.COMbaud = 38400;
						MyProject.Forms.Manager.MyCommPipe.COMbits = 8;
						MyProject.Forms.Manager.MyCommPipe.COMstop = 1;
						MyProject.Forms.Manager.MyCommPipe.COMparity = "N";
						MyProject.Forms.Manager.MyCommPipe.ConnectPipe();
						Subs.PositionCombo(MyProject.Forms.Manager.COMBaudBox, MyProject.Forms.Manager.MyCommPipe.COMbaud.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void FirmwareUpdate_Resize(object sender, EventArgs e)
		{
		}

		#endregion
    }

}

/*
 * Drives the connection to a radio one step per call. It moves through opening the link, entering
 * command mode with "+++", the optional password, sensing the serial I/O mode, and then exchanging
 * queued commands and replies. The current state is the shared Declarations.ComState, and ComTimer
 * is reset on most transitions and compared against the wait limits. After the state switch, each
 * call refreshes buttons and the serial line indicators from ConnectedInCommandMode and the pipe.
 * It then pulls any received bytes into Communications.ProcessNewData and calls DoOutput. Commands
 * go out from CommandQueue[1], which is removed with RemovedFromQueue once sent.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using RadioManager.My;
using RadioManager.My.Resources;

namespace RadioManager
{
	public partial class Manager : Form
	{
		/// <summary>
		/// Runs exactly one state of the machine and then the shared housekeeping, so each state
		/// does a small piece of work and relies on later calls to see the results of its writes.
		/// </summary>
		public void RunCommStateMachine()
		{
			string NewCommand;
			string testStr;
			int PortBaud;
			bool newVal;
			int SerialBaud;
			Label ledLabel;
		    switch (Declarations.ComState)
			{
				// IDLE re-applies the whole off-line look on every call while idle, and closes the
				// pipe if it is still open, so any state can end a session simply by setting
				// ComState to IDLE.
				case Declarations.csSTATE.IDLE:
					this.Cursor = Cursors.Default;
					Declarations.FactoryReadIn = false;
					TerminalWindow.ShellTextBackColor = Color.Gainsboro;
					if (Declarations.MyTerminal != null)
						Declarations.MyTerminal.ConnectedLook (connected: false);
					AdvancedLabel.Text = "Radio must be On-Line to execute the functions.";
					DiscoverButton.Text = "Discover Radio";
					DiscoverButton.Enabled = true;
					RadioStatus.Text = "Radio: Off-Line";
					VersionBox.Text = "";
					VersionBox.BackColor = Color.White;
					VersionBox.Visible = false;
					BandFreqLabel.Visible = false;
					// A failed search stays reported until the next connection attempt.
					string searchFailed = StatusTextTop.Text == "Could not find a radio." ? StatusTextTop.Text : null;
					switch (this.MyCommPipe.MyCommMethod)
					{
						case CommunicationPipe.CommunicationMethod.COMport:
							OnLineButton.Text = "Listen";
							StatusTextTop.Text = ComPortList.Text + " is closed.";
							break;
						case CommunicationPipe.CommunicationMethod.TCPclient:
							OnLineButton.Text = "Connect";
							StatusTextTop.Text = "TCP socket not connected.";
							break;
						case CommunicationPipe.CommunicationMethod.TCPserver:
							OnLineButton.Text = "Listen";
							StatusTextTop.Text = "TCP server is closed.";
							break;
					}
					// The message was captured before the switch because each branch above
					// overwrites StatusTextTop.
					if (searchFailed != null)
						StatusTextTop.Text = searchFailed;
					Declarations.ComTimer = 0f;
					Declarations.ConnectedInCommandMode = false;
					// 200 is the slowest interval set anywhere in this method; the search and
					// command states set 50, 25, 20, 10 or 3.
					Timer1.Interval = 200;
					if (this.MyCommPipe.Connected())
						this.MyCommPipe.Close();
					// Only CommandModeTries and DataBitTries are reset here, so BaudTries carries
					// its value from one search into the next.
					Declarations.CommandModeTries = 0;
					Declarations.DataBitTries = 0;
					Declarations.CurrentOperation = Declarations.Ops.NONE;
					RetrieveGroup.Enabled = false;
					BandScopeButton.Enabled = false;
					Declarations.ErrorLog = "";
					break;
				// Asks the radio to enter command mode. If the pipe is closed there is nothing to
				// send, so the machine drops back to IDLE.
				case Declarations.csSTATE.SEND_PLUSPLUSPLUS:
					Subs.ClearMyComData();
					NoFactorySettings();
					Timer1.Interval = 50;
					StatusTextTop.Text = "Searching for Radio on " + this.MyCommPipe.InterfaceText();
					if (this.MyCommPipe.Connected())
					{
						try
						{
							NewCommand = "+++";
							this.MyCommPipe.Write(ref NewCommand);
						}
						catch (Exception ex10)
                        {
                            // A failed write is ignored on purpose; the state still advances, and
                            // the WAIT4COMMAND_MODE timeout turns the silence into a retry.
                            ProjectData.SetProjectError(ex10);


                            ProjectData.ClearProjectError();
						}
						Declarations.NewComms.CommandSent = "+++";
						Declarations.ComState = Declarations.csSTATE.WAIT4COMMAND_MODE;
						Declarations.ComTimer = 0f;
					}
					else
						Declarations.ComState = Declarations.csSTATE.IDLE;
					break;
				// A COM port fails once ComTimer passes PPP_WAIT, and because the else branch is
				// still checked for it, also once it passes PPPTCP_WAIT, whichever comes first.
				// Other methods use only PPPTCP_WAIT.
				case Declarations.csSTATE.WAIT4COMMAND_MODE:
					if (this.MyCommPipe.MyCommMethod == CommunicationPipe.CommunicationMethod.COMport && Declarations.ComTimer > Declarations.PPP_WAIT)
						Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
					else if (Declarations.ComTimer > Declarations.PPPTCP_WAIT)
						Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
					// This check comes after the timeout checks, so an OK that arrives on the same
					// step overrides a FAILED_ENTERING set just above.
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
					{
						try
						{
							ProcessRadioReponses();
							Declarations.ComState = Declarations.csSTATE.WAIT4PASSWORDPROMPT;
							Declarations.ComTimer = 0f;
						}
						catch (Exception ex4)
                        {
                            ProjectData.SetProjectError(ex4);

                            ProjectData.ClearProjectError();
						}
					}
					break;
				// If no password prompt arrives within PASS_WAIT, the machine moves on as if none
				// were required.
				case Declarations.csSTATE.WAIT4PASSWORDPROMPT:
					if (Declarations.ComTimer > Declarations.PASS_WAIT)
						Declarations.ComState = Declarations.csSTATE.OK_PASSWORD_STATE;
					// The password form is closed before it is shown, so a form already on screen
					// is not reused as it stands. GET_PASS_FROM_USER then waits for the form to
					// disappear.
					if (Declarations.NewComms.GotPASSprompt)
					{
						try
						{
							Subs.ClearMyComData();
							Declarations.ComState = Declarations.csSTATE.GET_PASS_FROM_USER;
							Declarations.ComTimer = 0f;
							StatusTextTop.Text = "Get Password from User.";
							DiscoverButton.Text = "Disconnect";
							if (MyProject.Forms.PassWordForm.Visible)
								MyProject.Forms.PassWordForm.Close();
							MyProject.Forms.PassWordForm.Close();
							MyProject.Forms.PassWordForm.Show();
						}
						catch (Exception ex5)
                        {
                            ProjectData.SetProjectError(ex5);

                            ProjectData.ClearProjectError();
						}
                    }
					break;
				// The form's visibility is the handshake: once the user closes it, ThePassWord
				// plus a carriage return is sent. ComTimer is reset in that branch, so the
				// MAX_PASS_WAIT check below cannot fire on the same step.
				case Declarations.csSTATE.GET_PASS_FROM_USER:
					if (!MyProject.Forms.PassWordForm.Visible)
					{
                        testStr = Declarations.ThePassWord + '\r';
						this.MyCommPipe.Write (ref testStr);
						Declarations.ComState = Declarations.csSTATE.SENDPASSWORD_STATE;
						Declarations.ComTimer = 0f;
						StatusTextTop.Text = "Sending Password.";
						DiscoverButton.Text = "Disconnect";
					}
					if (Declarations.ComTimer > Declarations.MAX_PASS_WAIT)
					{
						Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
						MyProject.Forms.PassWordForm.Close();
					}
					break;
				// The OK branch does not reset ComTimer or clear Response, so unless new data
				// changes Response, OK_PASSWORD_STATE sees the same OK on its first step.
				case Declarations.csSTATE.SENDPASSWORD_STATE:
					if (Declarations.ComTimer > Declarations.ENTERED_PASS_WAIT)
						Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
						Declarations.ComState = Declarations.csSTATE.OK_PASSWORD_STATE;
				    break;
				// When this state is reached from the prompt timeout, ComTimer was not reset and
				// already exceeds PASS_WAIT. That path only succeeds if Response reads GotOK on
				// the first step here. Radios with no ComPorts list skip the I/O sensing.
				case Declarations.csSTATE.OK_PASSWORD_STATE:
					if (Declarations.ComTimer > Declarations.PASS_WAIT)
						Declarations.ComState = Declarations.csSTATE.FAILED_ENTERING;
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
					{
						try
						{
							ProcessRadioReponses();
							Subs.ClearMyComData();
							if (Declarations.CurrentRadio.ComPorts == null)
								Declarations.ComState = Declarations.csSTATE.GET_RADIO_INFO;
							else
								Declarations.ComState = Declarations.csSTATE.SENSE_IO;
						}
						catch (Exception ex6)
                        {
                            ProjectData.SetProjectError(ex6);


                            ProjectData.ClearProjectError();
						}
					}
					break;
				// Response and TotalLines are reset before the I/O mode query, so WAIT_FOR_IO_INFO
				// counts only the lines of this answer. The Count > 0 test guards the [0] index
				// used here and later in WAIT_FOR_IO_INFO.
				case Declarations.csSTATE.SENSE_IO:
					if (Declarations.CurrentRadio.ComPorts != null && Declarations.CurrentRadio.ComPorts.Count > 0)
					{
						Declarations.ComTimer = 0f;
						Declarations.NewComms.Response = Declarations.RadioResponses.NothingYet;
						Declarations.NewComms.TotalLines = 0;
						Declarations.NewComms.CommandSent = Declarations.CurrentRadio.ComPorts[0].IOmode.Command;
	                    testStr = Declarations.CurrentRadio.ComPorts[0].IOmode.Command + '\r';
						this.MyCommPipe.WriteSlow (ref testStr);
						Declarations.ComState = Declarations.csSTATE.WAIT_FOR_IO_INFO;
					}
					else
						Declarations.ComState = Declarations.csSTATE.GET_RADIO_INFO;
				    break;
				// With auto-detect off, or on a TCP link, "+++" is retried up to 3 times on the
				// same settings. With auto-detect on a COM port, CommandModeTries is reset on
				// every failure, so each failure steps to the next serial setting instead.
				case Declarations.csSTATE.FAILED_ENTERING:
					// The link stays open for another "+++"; auto-detect reopens it itself and IDLE
					// closes it when the search ends.
					checked
					{
						++Declarations.CommandModeTries;
						if (Declarations.CommandModeTries < 3)
						{
							this.Cursor = Cursors.WaitCursor;
							Declarations.ComState = Declarations.csSTATE.SEND_PLUSPLUSPLUS;
							if (!(AutoDetect.Checked & this.MyCommPipe.MyCommMethod == CommunicationPipe.CommunicationMethod.COMport))
								break;
							// Baud order from BaudTries 0: failures 1 to 4 try 4800, 38400, 1200
							// and 19200; the 5th sets BaudTries to 0, returns to 9600 and toggles
							// the data bits. With DataBitTries starting at 0, the 15th failure
							// makes DataBitTries 3 and ends the search.
							++Declarations.BaudTries;
							Declarations.CommandModeTries = 0;
							int num3 = Declarations.BaudTries;
							if (num3 == 0)
								Subs.PositionCombo(COMBaudBox, "9600");
							else if (num3 == 1)
								Subs.PositionCombo(COMBaudBox, "4800");
							else if (num3 == 2)
								Subs.PositionCombo(COMBaudBox, "38400");
							else if (num3 == 3)
								Subs.PositionCombo(COMBaudBox, "1200");
							else if (num3 == 4)
								Subs.PositionCombo(COMBaudBox, "19200");
							else if (num3 > 4)
							{
								Declarations.BaudTries = 0;
								Subs.PositionCombo(COMBaudBox, "9600");
								++Declarations.DataBitTries;
								// The data bits alternate between 7 and 8; any value other than 7
								// becomes 7.
								if (COMbits.Value == new decimal(7))
									COMbits.Value = new decimal(8);
								else
									COMbits.Value = new decimal(7);
								if (Declarations.DataBitTries > 2)
								{
									StatusTextTop.Text = "Could not find a radio.";
									Declarations.ComState = Declarations.csSTATE.IDLE;
								}
							}
						    // On this auto-detect path the pipe is closed and reconnected after
						    // each setting change, even on the step that gives up; IDLE then
						    // closes it.
						    this.MyCommPipe.Close();
						    this.MyCommPipe.ConnectPipe();
						}
						else
						{
							// Third straight failure without auto-detect ends the search and
							// leaves the failure message for IDLE to keep.
							this.Cursor = Cursors.Default;
							StatusTextTop.Text = "Could not find a radio.";
							Declarations.ComState = Declarations.csSTATE.IDLE;
						}
					    break;
					}
                // The connected check sets the next state, but the switch below still runs on the
                // same step. A COM or TCP client link whose TimeSinceOpen is already past 5.0 is
                // closed and sent to IDLE even if it has just connected. A TCP server has no such
                // limit and keeps listening.
                case Declarations.csSTATE.WAITING_TO_CONNECT:
				{
					if (this.MyCommPipe.Connected())
					{
                        // A firmware update, or a discovery asked for before the link was open,
                        // goes straight to command mode once connected. Every other connection
                        // stays in plain data mode until discovery is requested.
                        if (Declarations.CurrentOperation == Declarations.Ops.FIRMWAREUPDATE || Declarations.CurrentOperation == (int)Declarations.OperatorActions.FindingRadio)
                            Declarations.ComState = Declarations.csSTATE.SEND_PLUSPLUSPLUS;
                        else
                            Declarations.ComState = Declarations.csSTATE.COMOPEN_BUT_OFFLINE;
                    }
					switch (this.MyCommPipe.MyCommMethod)
					{
						case CommunicationPipe.CommunicationMethod.COMport:
						{
							if (this.MyCommPipe.TimeSinceOpen > 5.0)
							{
								Declarations.ComState = Declarations.csSTATE.IDLE;
								this.MyCommPipe.Close();
							}

						    break;
						}
                        case CommunicationPipe.CommunicationMethod.TCPclient:
                            StatusTextTop.Text = "TCP client calling " + MyCommPipe.InterfaceText();
						    if (MyCommPipe.TimeSinceOpen > 5.0) {
						        Declarations.ComState = Declarations.csSTATE.IDLE;
						        MyCommPipe.Close();
						    }
						    break;
                        case CommunicationPipe.CommunicationMethod.TCPserver:
                            OnLineButton.Text = "Stop Server";
						    StatusTextTop.Text = "Server listening on " + Convert.ToString(MyCommPipe.HostPort);
						    break;
					}
				    break;
				}
                // Starts a connection attempt and hands over to WAITING_TO_CONNECT, which decides
                // whether it succeeded or timed out. Received data is cleared first so no bytes
                // left over from an earlier session are processed.
                case Declarations.csSTATE.OPEN_CONNECTION:
					Subs.ClearMyComData();
					this.MyCommPipe.HostIP = Declarations.HostIPaddress;
					this.MyCommPipe.HostPort = Declarations.HostPortNumber;
					this.MyCommPipe.ConnectPipe();
					Declarations.ComState = Declarations.csSTATE.WAITING_TO_CONNECT;
				    break;
				// The link is open but the radio is in plain data mode: queue entries are written
				// straight through with no reply expected, and each entry is removed as soon as it
				// is written. The state drops to IDLE if the pipe closes or an UPDATE operation is
				// current.
				case Declarations.csSTATE.COMOPEN_BUT_OFFLINE:
					RadioStatus.Text = "Radio: Operational, not command mode.";
					DiscoverButton.Text = "Discover Radio";
					Declarations.ConnectedInCommandMode = false;
					Timer1.Interval = 25;
					TerminalWindow.ShellTextBackColor = Color.FromArgb (byte.MaxValue, byte.MaxValue, 128 /*0x80*/);
					if (Declarations.MyTerminal != null)
						Declarations.MyTerminal.ConnectedLook (connected: true);
					OnLineButton.Text = "Disconnect";
					StatusTextTop.Text = "Connected to radio. " + this.MyCommPipe.InterfaceText();
					if (!this.MyCommPipe.Connected())
						Declarations.ComState = Declarations.csSTATE.IDLE;
					if (Declarations.CurrentOperation == Declarations.Ops.UPDATE)
						Declarations.ComState = Declarations.csSTATE.IDLE;
					if (Declarations.CommandQueue[1].EntryInQueue)
					{
						Subs.ClearMyComData();
						// The command is trimmed and upper-cased, so " ascii " also matches. For
						// that command only the parameter text is sent, exactly as stored.
						string text = Declarations.CommandQueue[1].CommandToSend.Trim().ToUpper();
						if (Operators.CompareString (text, "ASCII", TextCompare: false) == 0)
						{
							this.MyCommPipe.Write (ref Declarations.CommandQueue[1].ParameterToSend);
						}
						else
						{
	                        testStr = Declarations.CommandQueue[1].CommandToSend + ' ' + Declarations.CommandQueue[1].ParameterToSend + '\r';
							this.MyCommPipe.Write (ref testStr);
						}
						Subs.RemovedFromQueue();
					}
				    break;
				// This is the command-mode dispatcher. Polling runs every 3 ms while the Spectrum
				// form is visible and every 20 ms otherwise.
				case Declarations.csSTATE.READY4COMMAND:
					this.Cursor = Cursors.Default;
					OnLineButton.Text = "Disconnect";
					RadioStatus.Text = "Radio: Connected and Online";
					DiscoverButton.Text = "Disconnect";
					RetrieveGroup.Enabled = true;
					Declarations.ConnectedInCommandMode = true;
					TerminalWindow.ShellTextBackColor = Color.FromArgb (byte.MaxValue, byte.MaxValue, 128 /*0x80*/);
					if (Declarations.MyTerminal != null)
						Declarations.MyTerminal.ConnectedLook (connected: true);
					if (MyProject.Forms.Spectrum.Visible)
						Timer1.Interval = 3;
					else
						Timer1.Interval = 20;
					BandScopeButton.Enabled = true;
					// The head of the queue is sent as command, space, parameter and carriage
					// return. CommandSent, ParameterSent and Response are recorded so the wait
					// states can judge the reply. ComTimer is reset so the wait limits count from
					// this send.
					if (Declarations.CommandQueue[1].EntryInQueue)
					{
						AdvancedLabel.Text = "Busy.";
						Subs.ClearMyComData();
	                    testStr = Declarations.CommandQueue[1].CommandToSend + ' ' + Declarations.CommandQueue[1].ParameterToSend + '\r';
						this.MyCommPipe.Write (ref testStr);
						Declarations.NewComms.CommandSent = Declarations.CommandQueue[1].CommandToSend;
						Declarations.NewComms.ParameterSent = Declarations.CommandQueue[1].ParameterToSend;
						Declarations.NewComms.AbortOnErr = false;
						Declarations.NewComms.Response = Declarations.RadioResponses.NothingYet;
						StatusTextTop.Text = "Please Wait...";
						// EXIT leaves command mode without waiting for a reply. The PING test runs
						// afterwards, so a PING overrides the WAIT4RESPONSE set just before it.
						if (Operators.CompareString (Declarations.CommandQueue[1].CommandToSend, "EXIT", TextCompare: false) == 0)
						{
							Declarations.ComState = Declarations.csSTATE.IDLE;
							StatusTextTop.Text = "Exiting command mode.";
						}
						else
							Declarations.ComState = Declarations.csSTATE.WAIT4RESPONSE;
						if (Operators.CompareString (Declarations.CommandQueue[1].CommandToSend, "PING", TextCompare: false) ==
						    0)
						{
							Declarations.ComState = Declarations.csSTATE.WAIT4PINGANSWER;
							StatusTextTop.Text = "Sent Ping.";
						}
						Subs.RemovedFromQueue();
						Declarations.ComTimer = 0f;
						Timer1.Interval = 10;
						ProgressBar2.Enabled = true;
						// Conversion.Val of a non-numeric QueueSize gives 0. Maximum is raised
						// first so Value never exceeds it. For example, Maximum 5 and QueueSize
						// "12" give Maximum 12 and Value 12, and the bar then falls as the queue
						// drains.
						if (Conversion.Val (QueueSize.Text) > ProgressBar2.Maximum)
							ProgressBar2.Maximum = checked ((int)Math.Round (Conversion.Val (QueueSize.Text)));
						ProgressBar2.Value = checked ((int)Math.Round (Conversion.Val (QueueSize.Text)));
					}
					else
					{
						AdvancedLabel.Text = "Ready.";
						Subs.ClearMyComData();
						// Keep-alive: when no command has been sent for more than half of
						// CommandModeTimeout, ATVR is queued and goes out on the next step, which
						// resets ComTimer. For example, a timeout of 60 sends ATVR once ComTimer
						// passes 30.
						if (Declarations.ComTimer > (float)Declarations.CommandModeTimeout/2)
							Subs.PutInCommandQueue ("ATVR", "");
						// When the queue is empty, the operation that filled it is wrapped up
						// here. CurrentOperation 1 maps to case 0, up to 5 for case 4; values
						// outside 1 to 5 match no case and nothing is finished.
						switch (Declarations.CurrentOperation - 1)
						{
							case 0:
							{
								Declarations.CurrentOperation = Declarations.Ops.NONE;
								ProgressBar2.Value = 0;
								ProgressBar2.Enabled = false;
								if (Declarations.Successful)
									StatusTextTop.Text = "Radio write was successful.";
								else
									StatusTextTop.Text = "Radio write failed.";
								ProgressBar2.Maximum = 5;
								ClearUpdateChecks();
							    break;
							}
                            case 1:
							    // This case reports the same way as case 0, but it also ends the
							    // command-mode session through GOING_TO_IDLE.
							    Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
                                Declarations.CurrentOperation = Declarations.Ops.NONE;
								ProgressBar2.Value = 0;
								ProgressBar2.Enabled = false;
								ProgressBar2.Maximum = 5;
								if (Declarations.Successful)
									StatusTextTop.Text = "Radio write was successful.";
								else
									StatusTextTop.Text = "Radio write failed.";
								ClearUpdateChecks();
						    break;
							case 2:
								SettingCompare.RadioRead(Declarations.CurrentRadio);
								Declarations.CurrentOperation = Declarations.Ops.NONE;
								ProgressBar2.Value = 0;
								ProgressBar2.Enabled = false;
								if (Declarations.Successful)
								{
									StatusTextTop.Text = "Radio Read was successful.";
									SubsModels.ShowSettingsGroupBoxs (true);
								}
								else if (Declarations.CommandCount > 10)
								{
									StatusTextTop.Text = "Radio Read complete. With " + Convert.ToString (Declarations.CommandErrorCount) + " errors.";
									SubsModels.ShowSettingsGroupBoxs (true);
								}
								else
								{
									StatusTextTop.Text = "Radio Read failed.";
									SubsModels.ShowSettingsGroupBoxs (false);
								}
								ProgressBar2.Maximum = 5;
								BuildFeatureTabs(Declarations.CurrentRadio);
								Update();
								Refresh();
								ClearUpdateChecks();
							    break;
							case 3:
								Declarations.CurrentOperation = Declarations.Ops.NONE;
								StatusTextTop.Text = "Ready.";
								ClearUpdateChecks();
								// The data bits and baud rate are read back from the open serial
								// port into the settings controls; any failure here is ignored.
								if (this.MyCommPipe.MyCommMethod == CommunicationPipe.CommunicationMethod.COMport)
								{
									try
									{
										NumDataBits.Value = new decimal (this.MyCommPipe.RS232Port.DataBits);
										var comboBox = Serial1BaudList;

										PortBaud = this.MyCommPipe.RS232Port.BaudRate;
										Subs.PositionCombo (comboBox, PortBaud.ToString());
									}
									catch (Exception ex3)
                                    {
                                        ProjectData.SetProjectError(ex3);

                                        ProjectData.ClearProjectError();
									}
								}
							    break;
							case 4:
								Declarations.ComState = Declarations.csSTATE.IDLE;
								ProgressBar2.Value = 0;
								ProgressBar2.Enabled = false;
								ProgressBar2.Maximum = 5;
						    break;
						}
					}
					// An open firmware update window overrides whatever state was chosen above.
					if (MyFirmwareUpdate.Visible)
						Declarations.ComState = Declarations.csSTATE.FIRMWARE_UPDATE;
				    break;
                // The checks run in order and the last match wins: a timeout is overridden by a
                // reply seen on the same step, and losing command mode overrides everything.
                case Declarations.csSTATE.WAIT4RESPONSE:
                    if (Declarations.ComTimer > Declarations.COMAND_WAIT)
                        Declarations.ComState = Declarations.csSTATE.NO_RESPONSE;
                    if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
                        Declarations.ComState = Declarations.csSTATE.VALID_RESPONSE;
                    if (Declarations.NewComms.Response == Declarations.RadioResponses.GotEndRPR)
                        Declarations.ComState = Declarations.csSTATE.VALID_RESPONSE;
                    if (Declarations.NewComms.Response == Declarations.RadioResponses.GotError)
                        Declarations.ComState = Declarations.csSTATE.INVALID_RESPONSE;
                    if (!Declarations.ConnectedInCommandMode)
                        Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
                    break;
				// Pings get their own limit, COMAND_WAIT_PING. A TIMEOUT reply from the radio
				// counts as a valid answer, with PingTimeOut set so the result can be told apart.
				case Declarations.csSTATE.WAIT4PINGANSWER:
					if (Declarations.ComTimer > Declarations.COMAND_WAIT_PING)
					{
						Declarations.ComState = Declarations.csSTATE.NO_RESPONSE;
						if (PingResult.Visible)
							PingResult.Text = "Can't Send";
					}
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotTIMEOUT)
					{
						Declarations.PingTimeOut = true;
						Declarations.ComState = Declarations.csSTATE.VALID_RESPONSE;
						if (PingResult.Visible)
							PingResult.Text = "Timed Out. No Response.";
					}
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotEndRPR)
						Declarations.ComState = Declarations.csSTATE.VALID_RESPONSE;
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK)
						Declarations.ComState = Declarations.csSTATE.VALID_RESPONSE;
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotError)
						Declarations.ComState = Declarations.csSTATE.INVALID_RESPONSE;
					if (!Declarations.ConnectedInCommandMode)
						Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
				    break;
				// After the reply is processed, the machine goes back to READY4COMMAND with a
				// fresh timer so the queue continues. An ATSV command, or loss of command mode,
				// ends the session instead. Data is cleared last so the next command starts clean.
				case Declarations.csSTATE.VALID_RESPONSE:
					ProcessRadioReponses();
					Declarations.ComState = Declarations.csSTATE.READY4COMMAND;
					Declarations.ComTimer = 0f;
					if (!Declarations.ConnectedInCommandMode | Operators.CompareString (Declarations.NewComms.CommandSent, "ATSV", TextCompare: false) == 0)
						Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
					Subs.ClearMyComData();
				    break;
				// An error reply marks the operation unsuccessful only when ProcessRadioErrors
				// returns false. Every error is counted and logged with the numeric Response
				// value, for example "Reply: 3", and the queue then continues.
				case Declarations.csSTATE.INVALID_RESPONSE:
					if (!ProcessRadioErrors())
						Declarations.Successful = false;
					checked
					{
						++Declarations.CommandErrorCount;
                        Declarations.ErrorLog += "\rInvalid Command: " + Declarations.NewComms.CommandSent +
                                                 "\rReply: " + Convert.ToString((int)Declarations.NewComms.Response);
						Declarations.ComState = Declarations.csSTATE.READY4COMMAND;
						if (!Declarations.ConnectedInCommandMode | Operators.CompareString (Declarations.NewComms.CommandSent, "ATSV", TextCompare: false) == 0)
							Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
					}
					break;
				// A missing reply always marks the operation unsuccessful but does not stop the
				// queue; the next command is still sent from READY4COMMAND.
				case Declarations.csSTATE.NO_RESPONSE:
					Declarations.Successful = false;
					RadioStatus.Text = "Radio: ?";
					StatusTextTop.Text = "Error. No response to:" + Declarations.NewComms.CommandSent;
                    Declarations.ErrorLog += "\rNo Response to command: " + Declarations.NewComms.CommandSent + "\rReply: " + Convert.ToString((int)Declarations.NewComms.Response);
					Declarations.ComState = Declarations.csSTATE.READY4COMMAND;
					if (!Declarations.ConnectedInCommandMode | Operators.CompareString (Declarations.NewComms.CommandSent, "ATSV", TextCompare: false) == 0)
						Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
					break;
				// Waits for the firmware update window to close and then tears the session down.
				case Declarations.csSTATE.FIRMWARE_UPDATE:
					RadioStatus.Text = "Updating Firmware.";
					StatusTextTop.Text = "";
					if (!MyFirmwareUpdate.Visible)
						Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE;
				    break;
				// Cleanup takes a single step and always ends in IDLE. The feature tabs are
				// rebuilt so they match the radio's current data.
				case Declarations.csSTATE.GOING_TO_IDLE:
					Subs.ClearMyComData();
					NoFactorySettings();
					Declarations.ComState = Declarations.csSTATE.IDLE;
					Declarations.ComTimer = 0f;
					Declarations.ConnectedInCommandMode = false;
					StatusTextTop.Text = "Ready...";
					if (this.MyCommPipe.Connected())
						this.MyCommPipe.Close();
					BuildFeatureTabs(Declarations.CurrentRadio);
				    break;
				// Waits for the slow write to finish, or for 1.5 on ComTimer. It then queues the
				// serial number and firmware version queries, which READY4COMMAND sends one per
				// exchange.
				case Declarations.csSTATE.GET_RADIO_INFO:
					if ((double)Declarations.ComTimer > 1.5 | MyCommPipe.DoneWithSlowWrite)
					{
						Subs.PutInCommandQueue (Declarations.CurrentRadio.SerialNumber.Command, "");
						Subs.PutInCommandQueue (Declarations.CurrentRadio.FirmwareVersion.Command, "");
						Declarations.ComState = Declarations.csSTATE.READY4COMMAND;
						Declarations.ComTimer = 0f;
						StatusTextTop.Text = "Radio is On-Line.";
						DiscoverButton.Text = "Disconnect";
					}
				    break;
				// Needs an OK and at least two lines, and parses the last line, at index
				// TotalLines - 1, as an integer. If it is 3, echo is switched off and ComTimer is
				// reset, so GET_RADIO_INFO waits for that slow write. Any other integer leaves the
				// 1.5 timeout to move on, and text that is not a number moves on at once.
				case Declarations.csSTATE.WAIT_FOR_IO_INFO:
					if ((double)Declarations.ComTimer > 1.5)
						Declarations.ComState = Declarations.csSTATE.GET_RADIO_INFO;
					if (Declarations.NewComms.Response == Declarations.RadioResponses.GotOK & Declarations.NewComms.TotalLines > 1)
					{
						ProcessRadioReponses();
						SerialBaud = 0;
						if (int.TryParse (Declarations.Lines[checked (Declarations.NewComms.TotalLines - 1)], out SerialBaud))
						{
							if (SerialBaud == 3)
							{
								TerminalWindow.WriteText ("\r\n-- Automatically Disabling Echo! --\r\n");
								Feature echo = Declarations.CurrentRadio.ComPorts[0].Echo;
								newVal = false;
								echo.SetBinaryOneValue (ref newVal);
	                            testStr = Declarations.CurrentRadio.ComPorts[0].Echo.Command + ' ' +
	                                      Declarations.CurrentRadio.ComPorts[0].Echo.Value + '\r';
								this.MyCommPipe.WriteSlow (ref testStr);
								Declarations.ComTimer = 0f;
								Declarations.NewComms.Response = Declarations.RadioResponses.NothingYet;
								Declarations.NewComms.TotalLines = 0;
								Declarations.ComState = Declarations.csSTATE.GET_RADIO_INFO;
							}
						}
						else
							Declarations.ComState = Declarations.csSTATE.GET_RADIO_INFO;
					}
				    break;
				default:
				    break;
			}
			// These controls follow command mode on every step, whatever state ran above.
			PingGroupBox.Enabled = Declarations.ConnectedInCommandMode;
			ReadButton.Enabled = Declarations.ConnectedInCommandMode;
			StoreAllBut.Enabled = Declarations.ConnectedInCommandMode;
			OnLineButton.Enabled = true;
			switch (this.MyCommPipe.MyCommMethod)
			{
				case CommunicationPipe.CommunicationMethod.COMport:
					if (!Declarations.ConnectedInCommandMode)
					{
						SerialBox.Text = "";
						SerialBox.Enabled = false;
						BandBox.Visible = false;
						BandBox.Text = "";
						BandLabel.Visible = false;
						BandFreqLabel.Visible = false;
						VersionBox.Enabled = false;
					}
					else
					{
						VersionBox.Enabled = true;
						VersionBox.Visible = true;
						SerialBox.Enabled = true;
					}
					// The CD, CTS and DSR labels show green for held lines and red otherwise. The
					// DTR and RTS boxes mirror the pipe. Each label is passed by ref and then
					// assigned back to its field.
					if (this.MyCommPipe.Connected())
					{
						ledLabel = TB_IO_CD;
						this.SetLabelLEDStatus (ref ledLabel, this.MyCommPipe.CdHolding);
						TB_IO_CD = ledLabel;
						ledLabel = TB_IO_CTS;
						this.SetLabelLEDStatus (ref ledLabel, this.MyCommPipe.CTSHolding);
						TB_IO_CTS = ledLabel;
						ledLabel = TB_IO_DSR;
						this.SetLabelLEDStatus (ref ledLabel, this.MyCommPipe.DsrHolding);
						TB_IO_DSR = ledLabel;
						CB_DTROn.Checked = this.MyCommPipe.DtrEnable;
						CB_RTSOn.Checked = this.MyCommPipe.RtsEnable;
					}
					else
					{
						// This runs after the state switch, so for a closed COM port it replaces
						// the "Listen" text that IDLE sets with "Connect".
						Subs.ClearMyComData();
						OnLineButton.Text = "Connect";
					}
					// These calls run after the status colours are set, so a closed port always
					// ends up with grey labels.
					ledLabel = TB_IO_CD;
					this.SetLabelLedEnable (ref ledLabel, this.MyCommPipe.Connected());
					TB_IO_CD = ledLabel;
					ledLabel = TB_IO_CTS;
					this.SetLabelLedEnable (ref ledLabel, this.MyCommPipe.Connected());
					TB_IO_CTS = ledLabel;
					ledLabel = TB_IO_DSR;
					this.SetLabelLedEnable (ref ledLabel, this.MyCommPipe.Connected());
					TB_IO_DSR = ledLabel;
					CB_DTROn.Enabled = this.MyCommPipe.Connected();
					CB_RTSOn.Enabled = this.MyCommPipe.Connected();
				    break;
                case CommunicationPipe.CommunicationMethod.TCPclient:
                case CommunicationPipe.CommunicationMethod.TCPserver:
				    if (!Declarations.ConnectedInCommandMode) {
				        BandBox.Visible = false;
				        BandBox.Text = "";
				        BandLabel.Visible = false;
				        BandFreqLabel.Visible = false;
				        VersionBox.Enabled = false;
				    } else {
				        VersionBox.Enabled = true;
				        VersionBox.Visible = true;
				        SerialBox.Enabled = true;
				    }
				    break;
			}
			// Data is pumped on every call, whatever the state. Received bytes go to
			// ProcessNewData only when the count is positive, and DoOutput runs only while the
			// pipe is connected.
			int dataCount = 0;
			if (this.MyCommPipe.Connected())
			{
				byte[] bytes = this.MyCommPipe.GetComDataStream (ref dataCount);
				if (dataCount > 0)
				    RadioManager.Communications.ProcessNewData(bytes);
				this.MyCommPipe.DoOutput();
			}
			// Enabled whenever any of the 13 update checkboxes is ticked.
			ClearUpdates.Enabled = Update1.Checked | Update2.Checked | Update3.Checked | Update4.Checked |
			                       Update5.Checked | Update6.Checked | Update7.Checked | Update8.Checked |
			                       Update9.Checked | Update10.Checked | UpdatePL1.Checked | UpdatePaging.Checked |
			                       UpdateOTA.Checked;
		}

		/// <summary>
		/// On sets green with black text and off sets red with white text. Any exception while
		/// setting the colours is ignored.
		/// </summary>
		private void SetLabelLEDStatus (ref Label Label, bool TurnOn)
		{
			try
			{
                if (TurnOn) {
                    Label.BackColor = Color.LimeGreen;
                    Label.ForeColor = Color.Black;
                } else {
                    Label.BackColor = Color.Red;
                    Label.ForeColor = Color.White;
                }
			}
			catch (Exception ex8)
            {
                ProjectData.SetProjectError(ex8);

                ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Enable true changes nothing, so the colours from SetLabelLEDStatus stay. False greys the
		/// label out.
		/// </summary>
		private void SetLabelLedEnable (ref Label Label, bool Enable)
		{
            if (Enable)
				return;
			Label.BackColor = Color.Gray;
			Label.ForeColor = Color.White;
		}

		private void MaxPacketLabel_Click (object sender, EventArgs e)
		{
		}
	}
}

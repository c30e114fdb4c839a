/*
 * Wraps one of three links behind a single set of connect, close, write and read calls: a serial
 * port, a TCP client through TelnetClient, or a TCP server through TelnetServer, chosen by
 * MyCommMethod. The constructor builds a SerialPort and a 100 ms Forms timer. ConnectPipe enables
 * that timer, whose ticks add to TimeSinceOpen and copy the serial modem-line states into the
 * holding and enable fields. Text is written either directly or queued by WriteSlow; DoOutput then
 * sends one queued character per call once more than 50 ms have passed, so it has to be called
 * repeatedly. Many methods catch and discard exceptions and report failure through a boolean, zero
 * or null result.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;

namespace RadioManager
{
	public class CommunicationPipe
	{
		/// <summary>
		/// Every switch in the class dispatches on this value. Change it through SetCommMethod so
		/// that the link of the previous method is closed first.
		/// </summary>
		public CommunicationMethod MyCommMethod = CommunicationMethod.COMport;
		/// <summary>
		/// Set by ConnectPipe to describe the connect outcome, and to "Closed" by Close.
		/// </summary>
		public string StatusText = "";
		private Timer _GPtimer;
		/// <summary>
		/// Seconds since ConnectPipe, raised by Interval/1000 on each tick; with the 100 ms
		/// interval that is 0.1 per tick. ConnectPipe and Close reset it to zero.
		/// </summary>
		internal double TimeSinceOpen = 0.0d;
		private SerialPort _RS232Port;
		/// <summary>
		/// Serial settings read by ConnectPipe. COMparity matches "E", "S", "O" or "M"
		/// case-insensitively, and any other text gives no parity. A COMstop of 2 gives two stop
		/// bits, and any other value gives one.
		/// </summary>
		internal int COMbaud = 9600;
		internal int COMstop = 1;
		internal int COMbits = 8;
		internal string COMparity = "N";
		internal string COMport = "COM1";
		/// <summary>
		/// These five flags are snapshots taken by TimerTick; all are false while the port is null
		/// or closed.
		/// </summary>
		internal bool DsrHolding;
		internal bool CdHolding;
		internal bool CTSHolding;
		internal bool DtrEnable;
		internal bool RtsEnable;
		internal TelnetClient MyTelnetClient;
		/// <summary>
		/// HostIP and HostPort only feed StatusText and InterfaceText. The connections themselves
		/// take their address and port from Declarations.
		/// </summary>
		internal string HostIP = "";
		internal int HostPort = 23;
		/// <summary>
		/// Passed to TelnetServer as its desired server IP, both on creation and on reuse.
		/// </summary>
		internal string ServerAddrHint = "";
		/// <summary>
		/// Used to send text out slowly
		/// </summary>
		private StringBuilder SlowOutputChars = new StringBuilder();
		internal TelnetServer MyTelnetServer;
		internal int ErrorCount;

		/// <summary>
		/// Timer that drives TimerTick; the setter is synchronized on the instance.
		/// </summary>
		internal virtual Timer GPtimer
		{
			get
			{
				return _GPtimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GPtimer = value;
			}
		}

		/// <summary>
		/// OutputTimer is used to time the RS232 port character output rate.
		/// This is required to hopefully minimize the overrruns in HF radios.
		/// </summary>
		private Stopwatch OutputTimer = new Stopwatch();
		/// <summary>
		/// The setter moves the ErrorReceived subscription from the old port to the new one, so
		/// assigning a replacement port rewires the error handler.
		/// </summary>
		internal virtual SerialPort RS232Port
		{
			get
			{
				return _RS232Port;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				SerialErrorReceivedEventHandler SerialPort1_ErrorReceivedEventHandler = SerialPort1_ErrorReceived;
				if (_RS232Port != null)
				{
					_RS232Port.ErrorReceived -= SerialPort1_ErrorReceivedEventHandler;
				}

				_RS232Port = value;
				if (_RS232Port != null)
				{
					_RS232Port.ErrorReceived += SerialPort1_ErrorReceivedEventHandler;
				}
			}
		}

		/// <summary>
		/// The timer is created here but stays disabled until ConnectPipe enables it.
		/// </summary>
		public CommunicationPipe()
		{
			RS232Port = new SerialPort();
			GPtimer = new System.Windows.Forms.Timer();
			GPtimer.Interval = 100;
			GPtimer.Tick += GPtimer_Tick;
		}
		/// <summary>
		/// When the method is the same, nothing happens. Otherwise Close runs before the
		/// assignment, so it shuts the link of the old method rather than the new one.
		/// </summary>
		public void SetCommMethod(CommunicationMethod cm)
		{
			try
			{
				if (cm != MyCommMethod)
				{
					Close();
					MyCommMethod = cm;
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Polls the serial control lines each tick. While there is no open port, every flag is
		/// cleared, so readers never see stale states.
		/// </summary>
		public void TimerTick()
		{
			try
			{
				TimeSinceOpen = TimeSinceOpen + GPtimer.Interval / 1000d;
				if (RS232Port != null)
				{
					if (RS232Port.IsOpen)
					{
						DsrHolding = RS232Port.DsrHolding;
						CdHolding = RS232Port.CDHolding;
						CTSHolding = RS232Port.CtsHolding;
						DtrEnable = RS232Port.DtrEnable;
						RtsEnable = RS232Port.RtsEnable;
					}
					else
					{
						DsrHolding = false;
						CdHolding = false;
						CTSHolding = false;
						DtrEnable = false;
						RtsEnable = false;
					}
				}
				else
				{
					DsrHolding = false;
					CdHolding = false;
					CTSHolding = false;
					DtrEnable = false;
					RtsEnable = false;
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Reports whether the current method's link is up. A missing client or server object
		/// counts as not connected.
		/// </summary>
		public bool Connected()
		{
			bool result = false;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							result = RS232Port.IsOpen;
							break;
						}

					case CommunicationMethod.TCPclient:
						{
							if (MyTelnetClient != null)
							{
								result = MyTelnetClient.Connected();
							}
							else
							{
								result = false;
							}

							break;
						}

					case CommunicationMethod.TCPserver:
						{
							if (MyTelnetServer != null)
							{
								result = MyTelnetServer.Connected();
							}
							else
							{
								result = false;
							}

							break;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return result;
		}
		/// <summary>
		/// Enables the timer even when the connection attempt fails. In TCP server mode the result
		/// only means listening started without an exception, not that a client has connected.
		/// </summary>
		public bool ConnectPipe()
		{
			bool result = default;
			bool connected = false;
			try
			{
				StatusText = "";
				TimeSinceOpen = 0.0d;
				GPtimer.Enabled = true;
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							// OpenThePort replaces the port through its ref parameter. Assigning
							// the result back through RS232Port attaches the error handler to the
							// new port.
							SerialPort port = RS232Port;
							bool opened = OpenThePort(ref port, COMport, COMbaud, COMbits, COMstop, COMparity);
							RS232Port = port;
							if (opened)
							{
								connected = true;
								StatusText = "Connected to " + COMport;
							}
							else
							{
								StatusText = "Error. Cannot connect to :" + COMport;
							}

							break;
						}

					case CommunicationMethod.TCPclient:
						{
							if (ConnectTelnetSocket() == false)
							{
								StatusText = "Error. Cannot connect to server ";
							}
							else
							{
								connected = true;
								StatusText = "Connected to server." + HostIP + ":" + Conversions.ToString(HostPort);
							}

							break;
						}

					case CommunicationMethod.TCPserver:
						{
							// Start Server Listening To Any Connection
							connected = StartTheServer();
							StatusText = "Server listening on" + HostIP + ":" + Conversions.ToString(HostPort);
							break;
						}
				}
			}
			catch (Exception ex)
			{
			}

			// Returns true when the chosen link was opened or started; StatusText describes the outcome.
			result = connected;
			return result;
		}
		/// <summary>
		/// Closes and drops all three links whatever the current method is, and always returns
		/// null. A later ConnectPipe in COMport mode still works, because OpenThePort ignores the
		/// failed Close on the null port and builds a new one.
		/// </summary>
		public object Shutdown()
		{
			try
			{
				if (MyTelnetClient != null)
				{
					MyTelnetClient.Close();
					MyTelnetClient.OKtoRun = false;
				}

				if (MyTelnetServer != null)
				{
					MyTelnetServer.Close();
					MyTelnetServer.OKtoRun = false;
				}

				if (RS232Port != null)
				{
					RS232Port.Close();
				}
				MyTelnetClient = null;
				MyTelnetServer = null;
				RS232Port = null;
			}
			catch (Exception ex)
			{
			}
			object result = default;
			return result;
		}
		/// <summary>
		/// Always returns true. Only the current method's link is closed, and its objects are kept
		/// so they can be reused on the next connect.
		/// </summary>
		public bool Close()
		{
			bool result = true;
			try
			{
				StatusText = "Closed";
				TimeSinceOpen = 0.0d;
				GPtimer.Enabled = false;
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							RS232Port.Close();
							break;
						}

					case CommunicationMethod.TCPclient:
						{
							if (MyTelnetClient != null)
							{
								MyTelnetClient.Close();
							}

							break;
						}

					case CommunicationMethod.TCPserver:
						{
							if (MyTelnetServer != null)
							{
								MyTelnetServer.Close();
							}

							break;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return result;
		}
		/// <summary>
		/// Returns the number of bytes still waiting to be sent. If the TCP client or server object
		/// is null, the call throws and the method returns 0.
		/// </summary>
		public int OutputCount()
		{
			int result = default;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							if (RS232Port != null)
							{
								if (RS232Port.IsOpen)
								{
									result = RS232Port.BytesToWrite;
								}
								else
								{
									result = 0;
								}
							}
							else
							{
								result = 0;
							}

							break;
						}

					case CommunicationMethod.TCPclient:
						{
							result = MyTelnetClient.GetOutBufferCount();
							break;
						}

					case CommunicationMethod.TCPserver:
						{
							result = MyTelnetServer.GetOutBufferCount();
							break;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return result;
		}
		/// <summary>
		/// Unlike its neighbours, this method has no try block. A serial port has space while
		/// BytesToWrite is below WriteBufferSize; the TCP paths always report space.
		/// </summary>
		public bool OutputSpaceAvailable()
		{
			switch (MyCommMethod)
			{
				case CommunicationMethod.COMport:
					{
						if (RS232Port != null)
						{
							if (RS232Port.IsOpen)
							{
								return RS232Port.BytesToWrite < RS232Port.WriteBufferSize;
							}
							else
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}

				case CommunicationMethod.TCPclient:
					{
						return true;
					}

				case CommunicationMethod.TCPserver:
					{
						return true;
					}

				default:
					{
						return false;
					}
			}
		}

		/// <summary>
		/// Returns the chosen path's result. If an exception is thrown, or no case matches, it
		/// falls through to return true.
		/// </summary>
		public bool Write(ref string s)
		{
			bool result = false;
			bool writeDone = false;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							// WriteRS232string returns a boxed bool, so it is converted back here.
							result = Conversions.ToBoolean(WriteRS232string(ref s));
							writeDone = true;
							break;
						}

					case CommunicationMethod.TCPclient:
						{
							MyTelnetClient.Write(ref s);
							result = true;
							writeDone = true;
							break;
						}

					case CommunicationMethod.TCPserver:
						{
							MyTelnetServer.Write(ref s);
							result = true;
							writeDone = true;
							break;
						}
				}
				if (writeDone)
					return result;
			}
			catch (Exception ex)
			{
			}

			return true;
		}
		/// <summary>
		/// Convert.ToByte throws for any character above 255 before a path runs, and the method
		/// then returns true. On serial, the character is sent as a string encoded with the port's
		/// Encoding, which is code page 1252.
		/// </summary>
		public bool Write(ref char c)
		{
			byte[] b;
			bool result = default;
			try
			{
				b = new byte[1];
				b[0] = Convert.ToByte(c);
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							if (RS232Port.IsOpen == false)
							{
								result = false;
							}
							else
							{
								string s = Conversions.ToString(c);
								RS232Port.Write(s);
								result = true;
							}

							return result;
						}

					case CommunicationMethod.TCPclient:
						{
							MyTelnetClient.WriteBytes(ref b);
							result = true;
							return result;
						}

					case CommunicationMethod.TCPserver:
						{
							MyTelnetServer.WriteBytes(b);
							result = true;
							return result;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return true;
		}
		/// <summary>
		/// On serial, the byte is written raw and skips the port's text encoding. Returns false on
		/// an exception.
		/// </summary>
		public bool WriteByte(ref byte b)
		{
			bool result = default;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							if (RS232Port.IsOpen == false)
							{
								result = false;
							}
							else
							{
								// The byte is sent as one raw byte.
								RS232Port.Write(new byte[] { b }, 0, 1);
								result = true;
							}

							return result;
						}

					case CommunicationMethod.TCPclient:
						{
							// TelnetClient.WriteBytes takes the array by ref, so the byte is
							// wrapped in a one-element array and read back afterwards.
							var lv = new byte[] { b };
							MyTelnetClient.WriteBytes(ref lv);
							b = lv[0];
							result = true;
							return result;
						}

					case CommunicationMethod.TCPserver:
						{
							MyTelnetServer.Write(ref b);
							result = true;
							return result;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return false;
		}
		/// <summary>
		/// Copies the first sz bytes of bt into b for the TCP paths; serial writes bt directly with
		/// count sz. For example, sz = 3 gives a three-byte b. If sz is larger than bt, the copy
		/// throws and the method returns false, as it also does for a closed serial port.
		/// </summary>
		public bool WriteByteArray(ref byte[] bt, ref int sz)
		{
			byte[] b;
			int ii;
			int loopTo;
			bool result = default;
			try
			{
				b = new byte[sz - 1 + 1];
				loopTo = sz - 1;
				for (ii = 0; ii <= loopTo; ii++)
					b[ii] = bt[ii];
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							if (RS232Port.IsOpen == true)
							{
								RS232Port.Write(bt, 0, sz);
								result = true;
								return result;
							}

							break;
						}

					case CommunicationMethod.TCPclient:
						{
							MyTelnetClient.WriteBytes(ref b);
							result = true;
							return result;
						}

					case CommunicationMethod.TCPserver:
						{
							MyTelnetServer.WriteBytes(b);
							result = true;
							return result;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return false;
		}
		/// <summary>
		/// Returns false for an empty string or a closed port. A null string throws inside the try
		/// and also returns false.
		/// </summary>
		public object WriteRS232string(ref string s)
		{
			object result;
			try
			{
				if (s.Count() > 0 && RS232Port.IsOpen)
				{
					RS232Port.Write(s);
					result = true;
					return result;
				}
			}
			catch (Exception ex)
			{
			}

			return false;
		}

		/// <summary>
		/// Returns 0 in every mode.
		/// </summary>
		public int InputCount()
		{
			int result;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							result = 0;
							return result;
						}

					case CommunicationMethod.TCPclient:
						{
							result = 0;
							return result;
						}

					case CommunicationMethod.TCPserver:
						{
							result = 0;
							return result;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return 0;
		}

		/// <summary>
		/// Stays empty in server mode while no server object exists.
		/// </summary>
		public string InterfaceText()
		{
			string result = "";
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							result = COMport;
							break;
						}

					case CommunicationMethod.TCPclient:
						{
							result = "TCP to " + HostIP + ":" + HostPort;
							break;
						}

					case CommunicationMethod.TCPserver:
						{
							if (MyTelnetServer != null)
							{
								if (MyTelnetServer.Connected())
								{
									result = "TCP server to " + MyTelnetServer.RemoteIPaddress + ":" + MyTelnetServer.RemoteIPport;
								}
								else
								{
									result = "TCP server on " + MyTelnetServer.MyServerPort + " not connected.";
								}
							}
							break;
						}
				}
			}
			catch (Exception ex)
			{
			}
			return result;
		}
		/// <summary>
		/// Creates the server once; later calls update its address and port and listen again.
		/// Returns false only if construction or StartListen throws.
		/// </summary>
		public bool StartTheServer()
		{
			try
			{
				// Start TelNet Server
				if (MyTelnetServer is null)
				{
					MyTelnetServer = new TelnetServer(ServerAddrHint, Declarations.HostPortNumber);
				}
				else
				{
					MyTelnetServer.DesiredServerIP = ServerAddrHint;
					MyTelnetServer.MyServerPort = Conversions.ToString(Declarations.HostPortNumber);
				}

				MyTelnetServer.StartListen();
			}
			catch (Exception ex)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// The client object is created once, but ConnectTelnet runs on every call. Either step
		/// throwing returns false.
		/// </summary>
		public bool ConnectTelnetSocket()
		{
			try
			{
				if (MyTelnetClient is null)
				{
					MyTelnetClient = new TelnetClient(Declarations.HostIPaddress, Declarations.HostPortNumber);
				}
			}
			catch (Exception ex)
			{
				return false;
			}

			try
			{
				// Connect socket        
				MyTelnetClient.ConnectTelnet(Declarations.HostIPaddress, Declarations.HostPortNumber);
			}
			catch (Exception ex)
			{
				return false;
			}

			if (MyTelnetClient is null)
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Closes the old port and then builds a new one from the arguments. Once the new
		/// SerialPort is created, the ref parameter holds it even if Open later fails.
		/// </summary>
		public bool OpenThePort(ref SerialPort SerPort, string COMnum, int BaudRate, int NumOfBits, int stopbitnum, string parity)
		{
			Parity prty;
			StopBits sbts;
			bool result;
			try
			{
				try
				{
					// close the port if it is open, then reopen it
					SerPort.Close();
				}
				catch (Exception ex)
				{
				}

				// Set Parity
				prty = Parity.None;
				// For example, "e" is upper-cased to "E" and gives Parity.Even.
				if (Operators.CompareString(parity.ToUpper(), "E", false) == 0)
				{
					prty = Parity.Even;
				}
				else if (Operators.CompareString(parity.ToUpper(), "S", false) == 0)
				{
					prty = Parity.Space;
				}
				else if (Operators.CompareString(parity.ToUpper(), "O", false) == 0)
				{
					prty = Parity.Odd;
				}
				else if (Operators.CompareString(parity.ToUpper(), "M", false) == 0)
				{
					prty = Parity.Mark;
				}

				// Set stopbits
				sbts = StopBits.One;
				if (stopbitnum == 2)
				{
					sbts = StopBits.Two;
				}

				SerPort = new SerialPort(COMnum, BaudRate, prty, NumOfBits, sbts);

				SerPort.Handshake = Handshake.None; // I think this is None by default, anyway
				// This assignment is overwritten by the code page 1252 encoding set a few lines
				// below, which is the one that takes effect.
				SerPort.Encoding = Encoding.Default;
				// A ParityReplace of zero turns off the replacement of bytes that arrive with
				// parity errors.
				SerPort.ParityReplace = 0;
				SerPort.ErrorReceived += SerialPort1_ErrorReceived;
				// A Write that blocks longer than 1000 ms throws a TimeoutException, which the
				// calling write methods catch.
				SerPort.WriteTimeout = 1000;
				SerPort.Encoding = Encoding.GetEncoding(1252);
				// DTR and RTS are raised on the new port so it opens with both lines high.
				SerPort.DtrEnable = true;
				SerPort.RtsEnable = true;
				SerPort.Open();
				result = true;
			}
			catch (Exception ex)
			{
				result = false;
			}

			return result;
		}
		/// <summary>
		/// Count tells how many bytes are valid, so callers must rely on it rather than the array
		/// length. With no serial data, the result is the initial two-byte zero array with Count 0.
		/// The TCP paths return null when nothing was read.
		/// </summary>
		public byte[] GetComDataStream(ref int Count)
		{
			byte[] result = default;
			byte[] Response = new byte[2];
			Count = 0;
			Response[0] = 0;
			try
			{
				switch (MyCommMethod)
				{
					case CommunicationMethod.COMport:
						{
							try
							{
								if (RS232Port is null)
								{
									result = Response;
									break;
								}
								else if (RS232Port.IsOpen == false)
								{
									result = Response;
									break;
								}

								while (RS232Port.BytesToRead > 0)
								{
									// Each byte grows the array to Count + 1 while keeping earlier
									// bytes; the first pass shrinks the two-byte array to one. For
									// example, after three bytes the length is 3.
									Response = (byte[])Utils.CopyArray(Response, new byte[Count + 1]);
									// ReadByte returns -1 at end of stream; the checked cast then
									// throws, and the bytes read so far are returned.
									Response[Count] = checked((byte)RS232Port.ReadByte());
									Count = Count + 1;
								}
							}
							catch (Exception ex)
							{
							}
							result = Response;
							break;
						}

					case CommunicationMethod.TCPclient:
						{
							if (MyTelnetClient != null)
							{
								byte[] tResponse = default;
								if (MyTelnetClient.Read(ref tResponse) > 0)
								{
									Count = tResponse.Count();
									result = tResponse;
								}
							}
							break;
						}

					case CommunicationMethod.TCPserver:
						{
							byte[] tResponse = default;
							if (MyTelnetServer.Read(ref tResponse) > 0)
							{
								Count = tResponse.Count();
								result = tResponse;
							}

							break;
						}
				}
			}
			catch (Exception ex)
			{
			}

			return result;
		}

		/// <summary>
		/// Writes the numeric SerialError value of the event to the console.
		/// </summary>
		private void SerialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			try
			{
				System.Console.WriteLine((int)e.EventType);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Has no effect unless the port is open; when open, it updates the mirrored flag and the
		/// line together.
		/// </summary>
		internal void SetDTR(bool value)
		{
			if (RS232Port != null)
			{
				if (RS232Port.IsOpen == true)
				{
					DtrEnable = value;
					RS232Port.DtrEnable = value;
				}
			}
		}

		internal void SetRTS(bool value)
		{
			if (RS232Port != null)
			{
				if (RS232Port.IsOpen == true)
				{
					RtsEnable = value;
					RS232Port.RtsEnable = value;
				}
			}
		}

		/// <summary>
		/// Only queues the text; nothing is sent until DoOutput is called.
		/// </summary>
		public void WriteSlow(ref string S)
		{
			SlowOutputChars.Append(S);
		}
		public bool DoneWithSlowWrite
		{
			get
			{
				return SlowOutputChars.Length == 0;
			}
		}

		/// <summary>
		/// Outputs at most one character every 50 milliseconds.
		/// The goal is to not overload the Kenwood TS-2000 radio.
		/// It seemed like the radio would just ignore the characters if they are put into the
		/// RS232 port too quickly.
		/// </summary>
		public void DoOutput()
		{
			// The stopwatch starts on the first call, so the first character waits more than 50
			// ms.
			if (!OutputTimer.IsRunning)
			{
				OutputTimer.Start();
			}

			// For example, when called every 10 ms, the test first passes at 60 ms, giving one
			// character about every 60 ms.
			if (OutputTimer.ElapsedMilliseconds > 50L)
			{
				// The stopwatch is restarted even when the queue is empty, so newly queued text
				// can wait up to another 50 ms.
				OutputTimer.Reset();
				OutputTimer.Start();
				if (SlowOutputChars.Length > 0)
				{
					char nextChar = SlowOutputChars[0];
					Write(ref nextChar);
					// Write takes the character by ref, so the value is stored back before the
					// character is removed from the queue.
					SlowOutputChars[0] = nextChar;
					SlowOutputChars.Remove(0, 1);
				}
			}
		}

		public enum CommunicationMethod
		{
			COMport,
			TCPclient,
			TCPserver
		}

		/// <summary>
		/// A Forms timer raises Tick on the UI thread, so TimerTick runs there.
		/// </summary>
		private void GPtimer_Tick(object sender, EventArgs e)
		{
			TimerTick();
		}
	}
}

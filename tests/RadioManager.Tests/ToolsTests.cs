/*
 * These tests drive the running Manager form on its UI thread through ProgramHost and check what
 * reaches a radio that runs in the same process on loopback. Most tests start a RadioServer,
 * connect and discover, act on the form, then assert on the radio's CommandLog or stored values,
 * and always disconnect in a finally block so the next test starts offline. EchoUnit is a second
 * TCP client on the RadioServer port that echoes, corrupts or swallows bytes. PlayedRadio answers
 * on a socket that the program itself accepts in TCP Server mode. Helpers use reflection to answer
 * message boxes, click plots and grid cells, and hold Shift, so modal and mouse-driven paths run
 * without a real user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RadioStandIn;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>
    /// Plays a radio over one accepted TCP connection, for the program's TCP server mode: data mode
    /// until "+++", then command lines ending at CR, each answered once; EXIT goes back to data mode.
    /// Settings it is given are stored and returned on the next query.
    /// </summary>
    internal sealed class PlayedRadio : IDisposable
    {
        private readonly TcpClient client;
        private readonly Thread worker;
        /// <summary>
        /// Keys are compared without regard to case. A command with a parameter stores or replaces
        /// its value. A bare command returns the stored value. Any other command gets ERROR. The
        /// three seeds answer the discovery queries that the server-mode test expects.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["ATIO"] = "0", ["ATSL"] = "100123", ["ATVR"] = "D45",
        };
        /// <summary>
        /// Volatile so that Dispose, which runs on the test thread, stops the worker loop.
        /// </summary>
        private volatile bool running = true;
        /// <summary>
        /// Holds every non-empty, trimmed command-mode line in arrival order, EXIT included.
        /// Readers lock it because the worker adds to it concurrently.
        /// </summary>
        public readonly List<string> Lines = new List<string>();

        public PlayedRadio(TcpClient client)
        {
            this.client = client;
            // A background thread, so a worker still blocked on the socket does not keep the test
            // process alive.
            worker = new Thread(Run) { IsBackground = true };
            worker.Start();
        }

        private void Run()
        {
            var stream = client.GetStream();
            // command tells which mode is on. data holds characters received in data mode. line
            // holds the command line being built.
            bool command = false;
            var data = new StringBuilder();
            var line = new StringBuilder();
            var buffer = new byte[4096];
            try
            {
                while (running)
                {
                    // Polling DataAvailable instead of blocking in Read lets the loop notice both
                    // the running flag and a quiet gap after "+++".
                    if (!stream.DataAvailable)
                    {
                        // Escape detection: data ends with "+++" and nothing more arrives for 100
                        // ms. For "abc+++" followed by silence it answers OK. If a byte comes
                        // inside the gap, it is appended to data, so "+++x" no longer counts.
                        if (!command && data.ToString().EndsWith("+++"))
                        {
                            Thread.Sleep(100);
                            if (stream.DataAvailable)
                                continue;
                            Send(stream, "OK\r\n");
                            command = true;
                            // Clearing here means data is empty after a later EXIT, so a new "+++"
                            // is needed to re-enter command mode.
                            data.Clear();
                        }
                        Thread.Sleep(10);
                        continue;
                    }
                    int n = stream.Read(buffer, 0, buffer.Length);
                    // A read of zero means the peer closed the connection, which ends the worker.
                    if (n <= 0)
                        break;
                    // Encoding.ASCII turns bytes above 127 into '?', so only 7-bit text is
                    // matched.
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                    {
                        if (!command)
                        {
                            data.Append(c);
                            continue;
                        }
                        // LF is ignored, so CR and CRLF both end a line, while a lone LF never
                        // does.
                        if (c == '\n')
                            continue;
                        if (c != '\r')
                        {
                            line.Append(c);
                            continue;
                        }
                        string text = line.ToString().Trim();
                        line.Clear();
                        // Blank lines are not logged and get no reply.
                        if (text.Length == 0)
                            continue;
                        lock (Lines)
                            Lines.Add(text);
                        // The line splits at its first space: "ATSL 5" gives cmd "ATSL" and parm
                        // "5"; "ATVR" gives cmd "ATVR" and an empty parm.
                        int space = text.IndexOf(' ');
                        string cmd = space < 0 ? text : text.Substring(0, space);
                        string parm = space < 0 ? "" : text.Substring(space + 1).Trim();
                        // EXIT returns to data mode without any reply.
                        if (cmd.Equals("EXIT", StringComparison.OrdinalIgnoreCase))
                        {
                            command = false;
                            continue;
                        }
                        // For example, "ATVR" with the seeded table is answered "D45\r\nOK\r\n",
                        // and "ATXX" is answered "ERROR\r\n".
                        if (parm.Length > 0)
                        {
                            values[cmd] = parm;
                            Send(stream, "OK\r\n");
                        }
                        else if (values.TryGetValue(cmd, out var v))
                            Send(stream, v + "\r\nOK\r\n");
                        else
                            Send(stream, "ERROR\r\n");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes synchronously on the shared stream. It is called only from the worker thread, so
        /// replies never interleave.
        /// </summary>
        private static void Send(NetworkStream s, string text)
        {
            var b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Closing the client makes the worker's pending stream call fail. The empty catch in Run
        /// then ends the thread quietly.
        /// </summary>
        public void Dispose()
        {
            running = false;
            client.Close();
        }
    }

    public class ToolsTests
    {
        /// <summary>
        /// Every property or control read through M below is wrapped in ProgramHost.Ui or WaitFor,
        /// so form state is touched on the UI thread.
        /// </summary>
        private static Manager M => ProgramHost.Manager;

        internal static int FreePort()
        {
            // Binding to port 0 lets the operating system choose a free loopback port. The
            // listener is stopped at once so the program can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Connects in TCP Client mode to 127.0.0.1:port and enters command mode.</summary>
        internal static void ConnectAndDiscover(int port)
        {
            ProgramHost.Connect(port);
            ProgramHost.Discover();
        }

        /// <summary>Runs a click that opens a modal box without blocking the test thread.</summary>
        internal static void ClickLater(Action click) => M.BeginInvoke(click);

        /// <summary>Presses the named button of the message box the program shows.</summary>
        internal static string AnswerMessageBox(string button, int ms = 5000)
        {
            // Stays null if no message box appears within ms; callers then assert on null.
            string text = null;
            ProgramHost.WaitFor(() =>
            {
                // A box is found by its type name among the open forms, because message boxes are
                // modal and not reachable through M.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                // Mono's message box draws its text itself and keeps it in a field.
                var drawn = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box) as string;
                // The result starts with the box title, then the drawn message, then the non-empty
                // texts of its controls, button captions included, joined by spaces.
                text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Prepend(drawn ?? "").Where(t => t.Length > 0).Prepend(box.Text));
                // '&' is stripped so that a mnemonic caption such as "&OK" matches "OK". A box
                // with no matching button is closed so the program's modal call returns.
                var b = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
                if (b != null)
                    b.PerformClick();
                else
                    box.Close();
                return true;
            }, ms);
            return text;
        }

        /// <summary>
        /// The terminal's text lives in the first child control of TerminalWindow.
        /// </summary>
        internal static string TerminalText() => ProgramHost.Ui(() => M.TerminalWindow.Controls[0].Text);

        /// <summary>
        /// A second unit on the air that sends back what it receives; with Extra set it puts a byte in front of
        /// each packet, with Silent it sends nothing back.
        /// </summary>
        private sealed class EchoUnit : IDisposable
        {
            /// <summary>
            /// Connected in the constructor, so the unit is present on the RadioServer before the
            /// program connects.
            /// </summary>
            private readonly TcpClient client = new TcpClient();
            private volatile bool running = true;
            public volatile bool Extra, Silent;

            public EchoUnit(int port)
            {
                client.Connect(IPAddress.Loopback, port);
                new Thread(() =>
                {
                    var s = client.GetStream();
                    var b = new byte[4096];
                    try
                    {
                        while (running)
                        {
                            // A blocking read. Dispose closing the client ends it with zero bytes
                            // or an exception.
                            int n = s.Read(b, 0, b.Length);
                            if (n <= 0)
                                break;
                            // Silent still reads and discards, so incoming bytes keep being
                            // consumed while nothing returns.
                            if (Silent)
                                continue;
                            // The '!' goes before each chunk that one Read returns, not before
                            // each logical packet. Two packets read together get only one extra
                            // byte.
                            if (Extra)
                                s.WriteByte((byte)'!');
                            s.Write(b, 0, n);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                running = false;
                client.Close();
            }
        }

        /// <summary>
        /// Empty or non-numeric text counts as 0, so a WaitFor on counters that are not yet filled
        /// compares against 0 instead of throwing.
        /// </summary>
        private static int N(TextBox box) => int.TryParse(box.Text, out int v) ? v : 0;

        [Fact]
        public void BertSendsItsPatternAndCountsWhatComesBack()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                BERT bert = null;
                try
                {
                    using (var far = new EchoUnit(radio.Port))
                    {
                        ProgramHost.Connect(radio.Port);
                        ProgramHost.Ui(() =>
                        {
                            // The BERT item is clicked while the View drop-down is shown, and the
                            // drop-down is hidden again afterwards.
                            M.ToolStripMenuItem9.PerformClick();
                            M.ViewMenuItem.ShowDropDown();
                            M.BERTToolStripMenuItem.PerformClick();
                            M.ViewMenuItem.HideDropDown();
                        });
                        // Kept in a variable declared outside the try block so that finally can
                        // stop and hide the window even when an assertion fails.
                        bert = ProgramHost.Ui(() => M.MyBERT);
                        Assert.True(ProgramHost.WaitFor(() => bert.Visible, 5000));
                        ProgramHost.Ui(() =>
                        {
                            // Pattern index 1 is the one the regex below checks: "#", a number,
                            // ":", then the alphabet.
                            bert.CB_Pattern.SelectedIndex = 1;
                            bert.UD_Interval.Value = 500;
                            bert.B_StartStop.PerformClick();
                        });
                        // At a 500 ms interval, five echoed packets arrive in a few seconds. The
                        // 20 s limit leaves room for a slow UI thread.
                        Assert.True(ProgramHost.WaitFor(() => N(bert.TB_PacketsRX) >= 5, 20000), "echoed packets");
                        Assert.True(ProgramHost.WaitFor(() => bert.PB_TXicon.Visible && bert.PB_TXicon.Image != null, 2000), "TX icon");
                        // All three counters are read in one UI call, so they form one consistent
                        // snapshot.
                        var (sent, back, missing) = ProgramHost.Ui(() => (N(bert.TB_TXpacketCount), N(bert.TB_PacketsRX), N(bert.TB_MissingPacketCount)));
                        // One packet may be in flight; one may be counted twice when the program
                        // stalls over 50 ms inside a reply (a gap ends a packet, as BERT's comments say).
                        Assert.InRange(missing, -1, 1);
                        Assert.InRange(sent - back, -1, 1);
                        Assert.Matches("^#[0-9]+:ABCDEFGHIJKLMNOPQRSTUVWXYZ$", ProgramHost.Ui(() => bert.RTB_TXLastMessage.Text));
                        // With a plain echo no byte error may be flagged yet, which makes the
                        // later change to Visible caused only by Extra.
                        Assert.False(ProgramHost.Ui(() => bert.RB_ByteErr.Visible));

                        // The extra '!' should raise the byte-error flag. Silent then makes
                        // packets go missing until at least three are counted and the packet error
                        // rate, parsed with the invariant culture, is above zero.
                        far.Extra = true;
                        Assert.True(ProgramHost.WaitFor(() => bert.RB_ByteErr.Visible, 5000), "byte error");
                        far.Extra = false;
                        far.Silent = true;
                        Assert.True(ProgramHost.WaitFor(() => N(bert.TB_MissingPacketCount) >= 3 && double.TryParse(bert.TB_PER.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var per) && per > 0, 10000), "missing packets");
                        ProgramHost.Ui(() => bert.B_StartStop.PerformClick());
                    }
                }
                finally
                {
                    if (bert != null)
                        ProgramHost.Ui(() =>
                        {
                            bert.StopRunning();
                            bert.Hide();
                            // A hidden BERT window still takes every received byte into its text box,
                            // which under Mono slows every later session: the next test starts without it.
                            M.MyBERT = null;
                        });
                    // ToolStripMenuItem8 is clicked before Disconnect in every outcome.
                    ProgramHost.Ui(() => M.ToolStripMenuItem8.PerformClick());
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void PingShowsTheAnswerOfTheUnitCalled()
        {
            using (var radio = new RadioServer("RV-M7"))
            using (var otherUnit = new TcpClient())
            {
                radio.Start();
                otherUnit.Connect(IPAddress.Loopback, radio.Port);
                try
                {
                    ConnectAndDiscover(radio.Port);
                    ProgramHost.Ui(() =>
                    {
                        M.Interaction.SelectedTab = M.InteractionTab;
                        M.PingIDbox.Text = "12";
                        M.PingButton.PerformClick();
                    });
                    Assert.True(ProgramHost.WaitFor(() => M.PingResult.Text.StartsWith("OK."), 10000), ProgramHost.Ui(() => M.PingResult.Text));
                    // The expected text embeds the radio's current ATRQ value, so the check
                    // follows whatever RSSI the RadioServer reports.
                    Assert.Equal("OK. From 12 (" + radio.Get("ATRQ") + "dBm)", ProgramHost.Ui(() => M.PingResult.Text));
                    // The ID typed as "12" reaches the radio zero-padded to four digits.
                    Assert.Contains("PING 0012", radio.CommandLog);
                }
                finally
                {
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void PingWithNoUnitOnTheAirShowsTimeOut()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                try
                {
                    ConnectAndDiscover(radio.Port);
                    ProgramHost.Ui(() =>
                    {
                        M.Interaction.SelectedTab = M.InteractionTab;
                        M.PingIDbox.Text = "12";
                        M.PingButton.PerformClick();
                    });
                    // Waiting for both conditions ensures the result text is final and the command
                    // state has returned to READY4COMMAND before the text is compared.
                    Assert.True(ProgramHost.WaitFor(() => M.PingResult.Text != "Sending..." && Declarations.ComState == Declarations.csSTATE.READY4COMMAND, 10000));
                    Assert.Equal("Timed Out. No Response.", ProgramHost.Ui(() => M.PingResult.Text));
                }
                finally
                {
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void StatisticsButtonsShowTheRadiosCounters()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                try
                {
                    ConnectAndDiscover(radio.Port);
                    ProgramHost.Ui(() => M.Interaction.SelectedTab = M.InteractionTab);
                    // Each tuple holds a button, the command it should send, and a key expected in
                    // the reply. The pages are clicked in this order.
                    var pages = new[] { (M.Button1, "Stat", "UPTIME="), (M.Button4, "Stat 1", "GPS MODE="), (M.Button2, "Stat 2", "COMMANDS=") };
                    foreach (var (button, command, first) in pages)
                    {
                        ProgramHost.Ui(() => button.PerformClick());
                        // The message is the command name, so a failure shows which page stalled.
                        Assert.True(ProgramHost.WaitFor(() => M.TerminalWindow.Controls[0].Text.Contains("OK") && Declarations.ComState == Declarations.csSTATE.READY4COMMAND, 5000), command);
                        string shown = TerminalText();
                        Assert.Contains(first, shown);
                        Assert.Contains(command, radio.CommandLog);
                    }
                    // Checked on the terminal text after all three pages, while only the program
                    // is connected to this radio.
                    Assert.Contains("CONNECTIONS=1", TerminalText());
                }
                finally
                {
                    ProgramHost.Disconnect();
                }
            }
        }

        /// <summary>Clicks the scope's plot at x, as the user picks a bar for the marker, and returns the marker text.</summary>
        private static string MarkerAt(Spectrum scope, int x) => ProgramHost.Ui(() =>
        {
            // OnMouseClick is protected, so it is invoked by reflection on the plot with y fixed
            // at 10. Refresh runs before the marker label is read.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(scope.Display, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });
            scope.Display.Refresh();
            return scope.MarkerLabel.Text;
        });

        /// <summary>Opens the band scope from the Interaction tab (answering its warning), runs one sweep and stops it.</summary>
        private static Spectrum SweepOnce(RadioServer radio, bool channels)
        {
            // The default Spectrum instance is used, the same object that the Interaction tab's
            // button shows.
            var scope = ProgramHost.Ui(() => RadioManager.My.MyProject.Forms.Spectrum);
            ProgramHost.Ui(() => M.Interaction.SelectedTab = M.InteractionTab);
            // The button opens a modal warning, so it is clicked asynchronously and the test
            // thread answers the box.
            ClickLater(() => M.BandScopeButton.PerformClick());
            Assert.Contains("erase the frequency", AnswerMessageBox("OK"));
            Assert.True(ProgramHost.WaitFor(() => scope.Visible, 5000));
            // ATRQ reads already logged by earlier steps are counted so that only this sweep's
            // reads are waited for.
            int already = radio.CommandLog.Count(c => c == "ATRQ");
            ProgramHost.Ui(() =>
            {
                scope.Channelized.Checked = channels;
                if (!channels)
                    scope.NumberOfFreq.Value = 7;
                scope.Button1.PerformClick();
            });
            // Channel mode sweeps six slots. Otherwise the count is read back from the control, 7
            // as set above.
            int slots = channels ? 6 : ProgramHost.Ui(() => (int)scope.NumberOfFreq.Value);
            // More reads than slots means one whole sweep finished and another began. With 2 reads
            // already logged and 7 slots, it waits for the 10th.
            Assert.True(ProgramHost.WaitFor(() => radio.CommandLog.Count(c => c == "ATRQ") > already + slots, 20000), "sweep");
            // Button1 toggles, so the second click stops the sweep that the first started.
            ProgramHost.Ui(() => scope.Button1.PerformClick());
            return scope;
        }

        private static void ExitScope(Spectrum scope)
        {
            ProgramHost.Ui(() => scope.ExitButton.PerformClick());
            // The return value is not asserted; the test continues after at most 5 s either way.
            ProgramHost.WaitFor(() => !scope.Visible && !Declarations.CommandQueue[1].EntryInQueue && Declarations.ComState == Declarations.csSTATE.READY4COMMAND, 5000);
        }

        [Fact]
        public void BandScopeSweepsAroundTheChannelPlotsRssiAndRestoresTheFrequency()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                Spectrum scope = null;
                try
                {
                    ConnectAndDiscover(radio.Port);
                    // Saved so the test can prove that leaving the scope puts the radio back on
                    // this frequency.
                    string before = radio.Get("ATFR");
                    scope = SweepOnce(radio, false);
                    // Seven frequencies 16.7 kHz apart around channel 1 (150.1 MHz): the middle bar is on the
                    // frequency the other units transmit on, the first one 50 kHz off it.
                    Assert.Contains("ATFR 150.050", radio.CommandLog);
                    // 150.050 and 150.150 are the first and last of the seven frequencies, 50 kHz
                    // on each side of 150.1.
                    Assert.Contains("ATFR 150.150", radio.CommandLog);
                    int width = ProgramHost.Ui(() => scope.Display.Width);
                    // The radio is tuned to the bar's frequency before each marker read, so the
                    // expected dBm comes from the radio's ATRQ for that tuning, shown with one
                    // decimal place.
                    radio.Set("ATFR", "150.1");
                    // The centre of the plot is the middle bar, 150.100 MHz. x = 0 is the first
                    // bar, 150.050 MHz.
                    Assert.Equal("150.100MHz (" + radio.Get("ATRQ") + ".0dBm)", MarkerAt(scope, width / 2));
                    radio.Set("ATFR", "150.05");
                    Assert.Equal("150.050MHz (" + radio.Get("ATRQ") + ".0dBm)", MarkerAt(scope, 0));
                    ExitScope(scope);
                    // Exiting the scope sends the channel frequency back as the final command.
                    Assert.Equal("ATFR 150.1", radio.CommandLog.Last());
                    Assert.Equal(before, radio.Get("ATFR"));
                }
                finally
                {
                    if (scope != null)
                        ProgramHost.Ui(() => scope.Hide());
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void BandScopeInChannelModeShowsEachChannelsReceiveFrequency()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                Spectrum scope = null;
                try
                {
                    ConnectAndDiscover(radio.Port);
                    scope = SweepOnce(radio, true);
                    // In channel mode the sweep selects channels with ATHP, up to channel 6.
                    Assert.Contains("ATHP 6", radio.CommandLog);
                    // The last bar is channel 6, read back from the radio (its RX frequency is 154.2 MHz).
                    radio.Set("ATHP", "6");
                    // Five twelfths of the plot width is where the test reads channel 6's bar, and
                    // the radio is put on channel 6 first so its ATRQ matches.
                    int x = ProgramHost.Ui(() => scope.Display.Width) * 5 / 12;
                    Assert.Equal("154.200MHz (" + radio.Get("ATRQ") + ".0dBm)", MarkerAt(scope, x));
                    ExitScope(scope);
                }
                finally
                {
                    if (scope != null)
                        ProgramHost.Ui(() =>
                        {
                            // The scope is reset to seven frequencies in point mode so a later
                            // sweep starts from the state that SweepOnce assumes.
                            scope.Channelized.Checked = false;
                            scope.NumberOfFreq.Value = 7;
                            scope.Hide();
                        });
                    ProgramHost.Disconnect();
                }
            }
        }

        /// <summary>Shows the factory functions as a manager.ini with "FactoryFunctions, 1" does when the program reads it.</summary>
        private static void ShowFactoryFunctions(bool on)
        {
            // The one-line file is written under ProgramHost.Home and loaded by INIsubs.LoadConfig
            // on the UI thread. Passing false writes "0", which the finally block uses to hide the
            // functions again.
            string ini = System.IO.Path.Combine(ProgramHost.Home, "factory.ini");
            System.IO.File.WriteAllText(ini, "FactoryFunctions, " + (on ? "1" : "0") + "\r\n");
            ProgramHost.Ui(() => INIsubs.LoadConfig(ini));
        }

        /// <summary>Marks Shift as held (or released) in the toolkit's keyboard state, as a key press on the display does.</summary>
        private static void HoldShift(bool down)
        {
            var asm = typeof(Control).Assembly;
            // The driver type is looked up by name, so this works only where Mono's X11 backend is
            // loaded.
            var keyboard = asm.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(null);
            var state = (byte[])keyboard.GetType().GetField("key_state_table", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(keyboard);
            // Bit 0x80 marks a key as down in the key state table; 0 marks it released.
            state[(int)Keys.ShiftKey] = (byte)(down ? 0x80 : 0);
        }

        [Fact]
        public void FactoryFunctionsTransmitUnkeyReadAndSetCalibration()
        {
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                try
                {
                    ConnectAndDiscover(radio.Port);
                    ShowFactoryFunctions(true);
                    ProgramHost.Ui(() => M.Interaction.SelectedTab = M.InteractionTab);
                    Assert.True(ProgramHost.Ui(() => M.FactoryBox.Visible));

                    // Button3 should set ATTD to 1 and CWbutton to 7. UnkeyButton brings it back
                    // to 0 each time and clears RadioIsTransmitting.
                    ProgramHost.Ui(() => M.Button3.PerformClick());
                    Assert.True(ProgramHost.WaitForQueue(5000), "queue");
                    Assert.Equal("1", radio.Get("ATTD"));
                    ProgramHost.Ui(() => M.UnkeyButton.PerformClick());
                    Assert.True(ProgramHost.WaitFor(() => radio.Get("ATTD") == "0", 5000), "unkey");
                    Assert.False(Declarations.RadioIsTransmitting);
                    ProgramHost.Ui(() => M.CWbutton.PerformClick());
                    Assert.True(ProgramHost.WaitForQueue(5000), "queue");
                    Assert.Equal("7", radio.Get("ATTD"));
                    ProgramHost.Ui(() => M.UnkeyButton.PerformClick());
                    Assert.True(ProgramHost.WaitFor(() => radio.Get("ATTD") == "0", 5000), "unkey");

                    // The RSSI calibration buttons act only with Shift held.
                    ProgramHost.Ui(() => M.Button10.PerformClick());
                    Assert.True(ProgramHost.WaitForQueue(5000), "queue");
                    // Without Shift, Button10 queues nothing that starts with "AT$".
                    Assert.DoesNotContain("AT$B", radio.CommandLog);
                    ProgramHost.Ui(() =>
                    {
                        // Shift is set inside the same UI call as the clicks and released in
                        // finally, so a failing click cannot leave it held for later tests.
                        HoldShift(true);
                        try
                        {
                            M.Button10.PerformClick();
                            M.Button11.PerformClick();
                        }
                        finally
                        {
                            HoldShift(false);
                        }
                    });
                    Assert.True(ProgramHost.WaitForQueue(5000), "queue");
                    // The order is Button10 then Button11. The value stored under AT$A equals the
                    // radio's current ATRQ.
                    Assert.Equal(new[] { "AT$B", "AT$A" }, radio.CommandLog.Where(c => c.StartsWith("AT$")).ToArray());
                    Assert.Equal(radio.Get("ATRQ"), radio.Get("AT$A"));

                    // Read Settings fills the calibration controls from the radio.
                    radio.Set("ATRA", "-104");
                    radio.Set("ATR8", "-12");
                    ProgramHost.Ui(() => M.Button6.PerformClick());
                    // The wait ends only after the final ATRQ with an empty queue and a ready
                    // state, so the compared values are the ones from this read.
                    Assert.True(ProgramHost.WaitFor(() => M.CarrierDetectThreshold.Enabled && radio.CommandLog.Last() == "ATRQ" && !Declarations.CommandQueue[1].EntryInQueue
                        && Declarations.ComState == Declarations.csSTATE.READY4COMMAND, 5000), "read");
                    Assert.Equal(-104m, ProgramHost.Ui(() => M.CarrierDetectThreshold.Value));
                    Assert.Equal(-12m, ProgramHost.Ui(() => M.FreqOffset.Value));

                    // The carrier-detect threshold the user sets goes to the radio.
                    ProgramHost.Ui(() =>
                    {
                        // The control is focused before its value changes, as when the user edits
                        // it, and the new threshold should then reach the radio as ATRA.
                        M.CarrierDetectThreshold.Focus();
                        M.CarrierDetectThreshold.Value = -90;
                    });
                    Assert.True(ProgramHost.WaitForQueue(5000), "queue");
                    Assert.Equal("-90", radio.Get("ATRA"));

                    // The last channel of the frequency list can be tested too.
                    ProgramHost.Ui(() => M.TestChannel.Value = M.FreqTree.Nodes.Count);
                    // TestChannel goes up to the node count, and RXfreq shows "RX  " plus the
                    // first child text of that channel's node.
                    Assert.Equal(ProgramHost.Ui(() => "RX  " + M.FreqTree.Nodes[M.FreqTree.Nodes.Count - 1].Nodes[0].Text), ProgramHost.Ui(() => M.RXfreq.Text));
                }
                finally
                {
                    ShowFactoryFunctions(false);
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void PersonalLocatorSendOffPutsTheUnitOffAndEndsTheSession()
        {
            using (var radio = new RadioServer("RV-M7-PL"))
            {
                radio.Start();
                try
                {
                    // The model is chosen before connecting because this radio identifies as the
                    // personal-locator model.
                    ProgramHost.Ui(() => M.ModelNumBox.SelectedItem = "RV-M7-PL");
                    ConnectAndDiscover(radio.Port);
                    ProgramHost.Ui(() => M.ReadButton.PerformClick());
                    // A full Read is slow, so the wait allows up to 90 s.
                    Assert.True(ProgramHost.WaitFor(() => M.StatusTextTop.Text.StartsWith("Radio Read"), 90000), "read");
                    ProgramHost.Ui(() =>
                    {
                        M.Interaction.SelectedTab = M.PLtab;
                        M.OFFbutton.PerformClick();
                    });
                    // OFF should leave the program IDLE with the pipe closed and out of command
                    // mode.
                    Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE && !M.MyCommPipe.Connected(), 10000), "session ended");
                    Assert.Equal("OFF", radio.CommandLog.Last());
                    Assert.False(ProgramHost.Ui(() => Declarations.ConnectedInCommandMode));
                }
                finally
                {
                    ProgramHost.Disconnect();
                    ProgramHost.Ui(() =>
                    {
                        // Restores the default model at index 0 and hides the settings group boxes
                        // for later tests.
                        SubsModels.ShowSettingsGroupBoxs(false);
                        M.ModelNumBox.SelectedIndex = 0;
                    });
                }
            }
        }

        private static TechTable OpenTechTable()
        {
            // The Tech Table item is clicked while the View drop-down is open, then the drop-down
            // closes.
            ProgramHost.Ui(() =>
            {
                M.ViewMenuItem.ShowDropDown();
                M.TechTableToolStripMenuItem.PerformClick();
                M.ViewMenuItem.HideDropDown();
            });
            // The default TechTable instance is returned so a later call gets the form reopened.
            var table = ProgramHost.Ui(() => RadioManager.My.MyProject.Forms.TechTable);
            Assert.True(ProgramHost.WaitFor(() => table.Visible, 5000));
            return table;
        }

        /// <summary>Clicks the Send button of a grid row, as the grid reports a click on that cell.</summary>
        private static void SendRow(TechTable table, int row) => ProgramHost.Ui(() =>
            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(table.ValuesGrid, new object[] { new DataGridViewCellEventArgs(2, row) }));

        [Fact]
        public void TechTableSavesItsGridAndSendsItsCommands()
        {
            Assert.NotNull(M);
            // The grid is saved to this file under ProgramHost.Home, which finally deletes so
            // later runs start without saved rows.
            string file = System.IO.Path.Combine(ProgramHost.Home, "DataGridSettings.xml");
            using (var radio = new RadioServer("RV-M7"))
            {
                radio.Start();
                TechTable table = null;
                try
                {
                    ConnectAndDiscover(radio.Port);
                    table = OpenTechTable();
                    ProgramHost.Ui(() =>
                    {
                        table.ValuesGrid.Rows.Clear();
                        table.ValuesGrid.Rows.Add("ATMY", "4321");
                        // The C# literal holds a backslash followed by r as two characters. The
                        // radio logging "ATHP 3" shows that the row's text is turned into an ended
                        // command line.
                        table.ValuesGrid.Rows.Add("RAW", "ATHP 3\\r");
                        table.BUT_Save.PerformClick();
                        table.Close();
                    });
                    Assert.True(System.IO.File.Exists(file));

                    table = OpenTechTable();
                    var rows = ProgramHost.Ui(() => table.ValuesGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                        .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
                    // Reopening reloads both rows from the saved file. The grid's new-row
                    // placeholder is excluded.
                    Assert.Equal(new[] { "ATMY=4321", "RAW=ATHP 3\\r" }, rows);

                    SendRow(table, 0);
                    Assert.True(ProgramHost.WaitFor(() => radio.Get("ATMY") == "4321", 5000), "named parameter");
                    SendRow(table, 1);
                    Assert.True(ProgramHost.WaitFor(() => radio.Get("ATHP") == "3", 5000), "raw value");
                    // The first three logged commands come before the rows were sent. A named row
                    // is sent as name, space and value.
                    Assert.Equal(new[] { "ATMY 4321", "ATHP 3" }, radio.CommandLog.Skip(3).ToArray());
                }
                finally
                {
                    if (table != null)
                        ProgramHost.Ui(() => table.Close());
                    System.IO.File.Delete(file);
                    ProgramHost.Disconnect();
                }
            }
        }

        [Fact]
        public void MyIpAddressShowsThisMachinesAddresses()
        {
            ProgramHost.Ui(() => M.ViewMenuItem.ShowDropDown());
            // The item shows a modal box, so it is clicked asynchronously and the box is answered
            // from here.
            ClickLater(() => M.ToolStripMenuItem10.PerformClick());
            string shown = AnswerMessageBox("OK");
            ProgramHost.Ui(() => M.ViewMenuItem.HideDropDown());
            // Only IPv4 addresses are compared; the message must give their count and list every
            // one.
            var mine = Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString()).ToArray();
            Assert.Contains("Interface count:" + mine.Length, shown);
            foreach (string a in mine)
                Assert.Contains(a, shown);
        }

        [Fact]
        public void ServerModeListensOnLoopbackAndHoldsARadioSession()
        {
            // Two ports, so the test can stop the server on the first and prove that it listens on
            // the second.
            int first = FreePort(), port = FreePort();
            string[] choices = null;
            try
            {
                ProgramHost.Ui(() =>
                {
                    M.ComPortList.SelectedItem = "TCP Server";
                    // TCPServerIP is not public, so it is reached by name through
                    // ProgramHost.Member. Choosing "TCP Server" fills it with addresses, loopback
                    // among them.
                    choices = ProgramHost.Member<ComboBox>(M, "TCPServerIP").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                });
                Assert.Contains("127.0.0.1", choices);
                ProgramHost.Ui(() =>
                {
                    ProgramHost.Member<ComboBox>(M, "TCPServerIP").SelectedItem = "127.0.0.1";
                    ProgramHost.Member<NumericUpDown>(M, "TCPportNumBox").Value = first;
                    M.OnLineButton.PerformClick();
                });
                // Stopped and started again on another port, it listens on the new one.
                Assert.True(ProgramHost.WaitFor(() => M.OnLineButton.Text == "Stop Server", 5000));
                ProgramHost.Ui(() => M.OnLineButton.PerformClick());
                Assert.True(ProgramHost.WaitFor(() => M.OnLineButton.Text != "Stop Server", 5000));
                ProgramHost.Ui(() =>
                {
                    ProgramHost.Member<NumericUpDown>(M, "TCPportNumBox").Value = port;
                    M.OnLineButton.PerformClick();
                });
                Assert.True(ProgramHost.WaitFor(() => M.OnLineButton.Text == "Stop Server", 5000));
                var client = new TcpClient();
                var until = DateTime.Now.AddSeconds(10);
                // The listener may take a moment to open. Connect is retried every 200 ms for up
                // to 10 s.
                while (!client.Connected && DateTime.Now < until)
                {
                    try { client.Connect(IPAddress.Loopback, port); }
                    catch (SocketException) { Thread.Sleep(200); }
                }
                Assert.True(client.Connected);
                using (var radio = new PlayedRadio(client))
                {
                    // Once the connection is accepted, the program should report a port that is
                    // open but offline.
                    Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.COMOPEN_BUT_OFFLINE, 10000));
                    ProgramHost.Ui(() => M.DiscoverButton.PerformClick());
                    // Discovery enters command mode and fills VersionBox and SerialBox from the
                    // ATVR and ATSL values seeded in PlayedRadio.
                    Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.READY4COMMAND && M.VersionBox.Text == "D45", 15000));
                    Assert.Equal("100123", ProgramHost.Ui(() => M.SerialBox.Text));
                    Assert.True(ProgramHost.Ui(() => M.VersionBox.Visible));
                    // A second Discover click ends the session: the radio receives EXIT and the
                    // state returns to IDLE.
                    ProgramHost.Ui(() => M.DiscoverButton.PerformClick());
                    Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE, 10000));
                    lock (radio.Lines)
                        Assert.Equal(new[] { "ATIO", "ATSL", "ATVR", "EXIT" }, radio.Lines.ToArray());
                }
            }
            finally
            {
                ProgramHost.Ui(() =>
                {
                    // The server is stopped only if it is still running, and the port list goes
                    // back to "TCP Client", which the other tests connect with.
                    if (M.OnLineButton.Text == "Stop Server")
                        M.OnLineButton.PerformClick();
                    M.ComPortList.SelectedItem = "TCP Client";
                });
                ProgramHost.Disconnect();
            }
        }
    }
}

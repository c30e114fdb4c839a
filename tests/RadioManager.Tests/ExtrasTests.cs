/*
 * Drives the running program's forms through ProgramHost and checks what they show or produce: the
 * About box labels against the assembly's attributes, the help file through a fake viewer script,
 * and the IDlist timer through its text box. The POCSAG tests build the expected codewords with a
 * separate encoder written here (BCH check bits, frame placement, numeric and alpha packing) and
 * compare them with the program's bit stream and transmit bytes. The error-log test points the
 * program's TCP link at a scripted fake radio, runs Discover, and reads the tooltip that a hover
 * produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RadioManager.My;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>Help > About, Help > Contents, the IDlist form, the POCSAG encoder and the error log.</summary>
    public class ExtrasTests
    {
        private static Manager M => ProgramHost.Manager;

        [Fact]
        public void HelpAboutShowsNameVersionAndCopyright()
        {
            var asm = typeof(Manager).Assembly;
            string product = asm.GetCustomAttribute<AssemblyProductAttribute>().Product;
            string copyright = asm.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            string version = asm.GetName().Version.ToString(3);
            try
            {
                ProgramHost.Ui(() => M.ToolStripMenuItem14.PerformClick());
                // The About box is looked up by type among the open forms, so the test waits until
                // one is visible before reading its labels.
                Assert.True(ProgramHost.WaitFor(() => Application.OpenForms.OfType<AboutBox1>().Any(f => f.Visible)));
                var texts = ProgramHost.Ui(() =>
                {
                    var box = Application.OpenForms.OfType<AboutBox1>().Single();
                    return new[] { box.Text, box.LabelProductName.Text, box.LabelVersion.Text, box.LabelCopyright.Text };
                });
                Assert.Equal("About " + product, texts[0]);
                Assert.Equal(product, texts[1]);
                // ToString(3) gives only major.minor.build, so the label only has to contain it
                // rather than equal it.
                Assert.Contains(version, texts[2]);
                Assert.Equal(copyright, texts[3]);
            }
            finally
            {
                // Every AboutBox1 is closed, so a box left open cannot make Single() throw in a
                // later run of this test.
                ProgramHost.Ui(() => { foreach (var f in Application.OpenForms.OfType<AboutBox1>().ToArray()) f.Close(); });
            }
        }

        [Fact]
        public void HelpContentsOpensTheHelpFile()
        {
            // The help system hands the file to the viewer named in MONO_HELP_VIEWER; this one
            // writes down what it was asked to open.
            string record = Path.Combine(Path.GetTempPath(), "rm-help-" + Guid.NewGuid().ToString("N"));
            string viewer = record + ".sh";
            // The script echoes all of its arguments into the record file, so the file's content
            // is whatever the program asked the viewer to open.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + record + "'\n");
            // The execute bit must be set before the click, hence WaitForExit.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The previous value is kept and put back in finally; if it was null, setting null
            // removes the variable again.
            string old = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                ProgramHost.Ui(() => M.HelpContentsMenuItem.PerformClick());
                var until = DateTime.Now.AddSeconds(10);
                while (!File.Exists(record) && DateTime.Now < until)
                    Thread.Sleep(50);
                // The file can exist before echo has finished writing it, so a short extra wait
                // keeps the read from seeing it empty.
                Thread.Sleep(200);
                // Trim drops the newline that echo appends.
                Assert.Equal("RMhelp.chm", File.ReadAllText(record).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", old);
                File.Delete(viewer);
                File.Delete(record);
            }
        }

        [Fact]
        public void IDlistCountsIntervalsAndKeepsTheIntervalOnBadInput()
        {
            try
            {
                ProgramHost.Ui(() =>
                {
                    var f = MyProject.Forms.IDlist;
                    f.Show();
                    // "0.2" is in seconds; the next line expects 200 ms.
                    f.TB_IntervalTime.Text = "0.2";
                });
                Assert.Equal(200, ProgramHost.Ui(() => MyProject.Forms.IDlist.Timer1.Interval));
                int start = ProgramHost.Ui(() => MyProject.Forms.IDlist.NumOfIntervals);
                // At least three ticks must arrive within 5 s, which a 200 ms interval gives
                // easily.
                Assert.True(ProgramHost.WaitFor(() => MyProject.Forms.IDlist.NumOfIntervals >= start + 3, 5000));
                ProgramHost.Ui(() => Assert.Equal(MyProject.Forms.IDlist.NumOfIntervals.ToString(), MyProject.Forms.IDlist.LBL_IntervalCount.Text));

                // A non-number, an empty box and 0.05 (which would be 50 ms) must all leave the
                // interval at 200.
                foreach (var bad in new[] { "abc", "", "0.05" })
                {
                    ProgramHost.Ui(() => MyProject.Forms.IDlist.TB_IntervalTime.Text = bad);
                    Assert.Equal(200, ProgramHost.Ui(() => MyProject.Forms.IDlist.Timer1.Interval));
                }
            }
            finally
            {
                ProgramHost.Ui(() =>
                {
                    // The form is a shared instance, so the interval is put back to 10 before it
                    // is closed.
                    MyProject.Forms.IDlist.TB_IntervalTime.Text = "10";
                    MyProject.Forms.IDlist.Close();
                });
            }
            Assert.False(ProgramHost.Ui(() => MyProject.Forms.IDlist.Visible));
        }

        // ---- POCSAG, worked out from the standard ----

        private const uint Sync = 0x7CD215D8, Idle = 0x7A89C197;

        /// <summary>21 data bits (flag bit first) plus BCH(31,21) check bits and even parity.</summary>
        private static uint Codeword(uint data21)
        {
            // Long division by the BCH generator: the 21 data bits are shifted up by 10, and each
            // set bit from bit 30 down to 10 cancels with the generator, leaving a 10-bit
            // remainder.
            uint rem = data21 << 10;
            for (int bit = 30; bit >= 10; bit--)
                if ((rem & (1u << bit)) != 0)
                    rem ^= 0x769u << (bit - 10);
            // Data takes bits 31 to 11 and the check bits take 10 to 1; bit 0 is then set when the
            // count of ones is odd, so every codeword has even parity.
            uint cw = (data21 << 11) | (rem << 1);
            int ones = 0;
            for (uint v = cw; v != 0; v >>= 1)
                ones += (int)(v & 1);
            return cw | (uint)(ones & 1);
        }

        private static uint[] Expected(long capcode, int function, IEnumerable<uint> message20)
        {
            var cws = new List<uint>();
            // Each frame holds two codewords, so the address goes at slot frame*2. Capcode 1234567
            // ends in binary 111, giving frame 7 and slot 14.
            int frame = (int)(capcode & 7);
            int slot = frame * 2;
            var msg = message20.ToList();
            // The batch count is one plus the index of the last message codeword divided by 16.
            // For slot 14 and 3 message words the last index is 17, giving 2 batches.
            int batches = 1 + (slot + 1 + msg.Count - 1) / 16;
            for (int b = 0; b < batches; b++)
            {
                cws.Add(Sync);
                for (int i = 0; i < 16; i++)
                    cws.Add(Idle);
            }
            // Every batch begins with its sync word, so position n maps past it: n = 17 lands at
            // 1*17 + 1 + 1 = 19.
            var place = new Action<int, uint>((n, cw) => cws[n / 16 * 17 + 1 + n % 16] = cw);
            // Address codeword: the capcode's bits above the frame bits, shifted up 2, with the
            // function in the low 2 bits. Its flag bit (bit 20) stays 0.
            place(slot, Codeword((uint)(((capcode >> 3) & 0x3FFFF) << 2 | (uint)function)));
            for (int i = 0; i < msg.Count; i++)
                place(slot + 1 + i, Codeword(1u << 20 | msg[i]));
            return cws.ToArray();
        }

        private static IEnumerable<uint> Numeric(string digits)
        {
            const string bcd = "0123456789*U -)(";
            // ']' and '[' are sent as ')' and '(', the table's last two entries.
            var nibbles = digits.Select(c => bcd.IndexOf(c == ']' ? ')' : c == '[' ? '(' : c)).ToList();
            // Pads with index 12, the space, to whole groups of five digits; 14 digits become 15
            // nibbles, which is 3 codewords.
            while (nibbles.Count % 5 != 0)
                nibbles.Add(0xC);
            for (int i = 0; i < nibbles.Count; i += 5)
            {
                uint v = 0;
                for (int k = 0; k < 5; k++)
                {
                    int n = nibbles[i + k];
                    // Each nibble's four bits are reversed (1 = 0001 becomes 1000 = 8), and the
                    // first digit ends up in the top nibble of the 20 bits.
                    int rev = ((n & 1) << 3) | ((n & 2) << 1) | ((n & 4) >> 1) | ((n & 8) >> 3);
                    v = v << 4 | (uint)rev;
                }
                yield return v;
            }
        }

        private static IEnumerable<uint> Alpha(string text)
        {
            var bits = new List<int>();
            foreach (char c in text)
                for (int i = 0; i < 7; i++)
                    bits.Add((c >> i) & 1);
            // Zero bits fill out the last 20-bit word; the 21-character alpha message is 147 bits,
            // padded to 160, which makes 8 codewords.
            while (bits.Count % 20 != 0)
                bits.Add(0);
            for (int i = 0; i < bits.Count; i += 20)
                yield return (uint)bits.Skip(i).Take(20).Aggregate(0, (a, b) => a << 1 | b);
        }

        private static uint[] Produced(POCSAG p)
        {
            // Reads BatchesToSend * 17 codewords of 32 bits each from BitStream, most significant
            // bit first, starting at index 1.
            var cws = new uint[p.BatchesToSend * 17];
            for (int n = 0; n < cws.Length; n++)
                for (int i = 0; i < 32; i++)
                    cws[n] = cws[n] << 1 | (uint)p.BitStream[1 + 32 * n + i];
            return cws;
        }

        /// <summary>
        /// Comparing hex strings shows the differing codeword when the assertion fails.
        /// </summary>
        private static string Hex(uint[] cws) => string.Join(" ", cws.Select(c => c.ToString("X8")));

        [Fact]
        public void PocsagNumericPageBuildsCodewordsAndTxBytes()
        {
            // Frame 7, so the message runs on into a second batch; the stray letter is dropped.
            var p = new POCSAG();
            p.TransmitPage.Code = "1234567";
            p.TransmitPage.Type = POCSAG.TypeNumeric;
            p.TransmitPage.Message = "0123a456789-U [";
            p.BuildBeep();
            var expected = Expected(1234567, 0, Numeric("0123456789-U ["));
            Assert.Equal(2, p.BatchesToSend);
            Assert.Equal(Hex(expected), Hex(Produced(p)));

            p.TxStatus = 1;
            p.TXPage();
            // TxBytes 1 to 72 must all be 0xAA, and the codewords follow from index 73, each split
            // into four bytes with the high byte first.
            Assert.All(Enumerable.Range(1, 72), i => Assert.Equal(0xAA, p.TxBytes[i]));
            var bytes = expected.SelectMany(c => new[] { (byte)(c >> 24), (byte)(c >> 16), (byte)(c >> 8), (byte)c }).ToArray();
            Assert.Equal(bytes, p.TxBytes.Skip(73).Take(bytes.Length).ToArray());
            Assert.True(p.MaxBytesToSend >= 72 + bytes.Length);
        }

        [Fact]
        public void PocsagAlphaPageBuildsCodewords()
        {
            var p = new POCSAG();
            p.TransmitPage.Code = "1000006";
            p.TransmitPage.Type = POCSAG.TypeAlpha;
            p.TransmitPage.Message = "Meet at gate 4, 10:30";
            p.BuildBeep();
            // Capcode 1000006 gives frame 6 and slot 12; with 8 message words the last index is
            // 20, so again 2 batches. Function 3 is passed for the alpha type.
            var expected = Expected(1000006, 3, Alpha("Meet at gate 4, 10:30"));
            Assert.Equal(2, p.BatchesToSend);
            Assert.Equal(Hex(expected), Hex(Produced(p)));
        }

        // ---- The error log ----

        /// <summary>A radio on 127.0.0.1 for this test: OK to "+++" and ATIO, ERROR to ATSL, silence otherwise.</summary>
        private sealed class ErringRadio : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port then reads back.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread thread;
            private volatile bool stop;

            public ErringRadio()
            {
                listener.Start();
                thread = new Thread(Serve) { IsBackground = true };
                thread.Start();
            }

            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            private void Serve()
            {
                try
                {
                    // Only one client is ever accepted.
                    using (var client = listener.AcceptTcpClient())
                    {
                        var s = client.GetStream();
                        // The 200 ms timeout makes a read throw IOException when nothing arrives,
                        // and the loop goes round to check stop again.
                        s.ReadTimeout = 200;
                        var line = new StringBuilder();
                        var buf = new byte[256];
                        while (!stop)
                        {
                            int n;
                            try { n = s.Read(buf, 0, buf.Length); }
                            catch (IOException) { continue; }
                            if (n == 0)
                                return;
                            foreach (char c in Encoding.ASCII.GetString(buf, 0, n))
                            {
                                if (c != '\r')
                                {
                                    line.Append(c);
                                    // "+++" is answered as soon as the third '+' arrives, with no
                                    // CR needed.
                                    if (line.ToString() == "+++")
                                    {
                                        Send(s, "OK\r\n");
                                        line.Clear();
                                    }
                                    continue;
                                }
                                // Only the first word counts, in upper case. Any command other
                                // than ATIO or ATSL, such as ATVR, gets no answer at all.
                                string cmd = line.ToString().Trim().Split(' ')[0].ToUpperInvariant();
                                line.Clear();
                                if (cmd == "ATIO")
                                    Send(s, "0\r\nOK\r\n");
                                else if (cmd == "ATSL")
                                    Send(s, "ERROR\r\n");
                            }
                        }
                    }
                }
                catch (Exception) when (stop) { }
            }

            private static void Send(NetworkStream s, string text)
            {
                var b = Encoding.ASCII.GetBytes(text);
                s.Write(b, 0, b.Length);
            }

            public void Dispose()
            {
                stop = true;
                listener.Stop();
                // The join is bounded, so a stuck server thread cannot hang the test.
                thread.Join(2000);
            }
        }

        private static string HoverStatusText() => ProgramHost.Ui(() =>
        {
            // Control.OnMouseHover is protected, so reflection calls it on StatusTextTop to raise
            // the hover; the tooltip that mytip then holds for the control is what gets returned.
            typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(M.StatusTextTop, new object[] { EventArgs.Empty });
            return Declarations.mytip.GetToolTip(M.StatusTextTop);
        });

        [Fact]
        public void HoveringStatusTextShowsTheSessionErrors()
        {
            using (var radio = new ErringRadio())
            {
                try
                {
                    // Before any link is opened, the hover text is "No Errors".
                    Assert.Equal("No Errors", HoverStatusText());
                    ProgramHost.Ui(() =>
                    {
                        Declarations.HostIPaddress = "127.0.0.1";
                        Declarations.HostPortNumber = radio.Port;
                        M.ComPortList.SelectedItem = "TCP Client";
                        M.OnLineButton.PerformClick();
                    });
                    // The link must be open but offline before Discover is clicked.
                    Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.COMOPEN_BUT_OFFLINE));
                    ProgramHost.Ui(() => M.DiscoverButton.PerformClick());
                    // ATSL is refused, ATVR gets no answer: both go to the log.
                    Assert.True(ProgramHost.WaitFor(() => (Declarations.ErrorLog ?? "").Contains("No Response to command: ATVR"), 20000),
                        ProgramHost.Ui(() => Declarations.ComState + ": " + M.StatusTextTop.Text));
                    string tip = HoverStatusText();
                    Assert.Contains("Invalid Command: ATSL", tip);
                    Assert.Contains("No Response to command: ATVR", tip);
                }
                finally
                {
                    ProgramHost.Ui(() =>
                    {
                        // Disconnect is clicked only if the button shows it, meaning a session is
                        // still running.
                        if (M.DiscoverButton.Text == "Disconnect")
                            M.DiscoverButton.PerformClick();
                    });
                    if (!ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE, 5000))
                        ProgramHost.Ui(() => Declarations.ComState = Declarations.csSTATE.GOING_TO_IDLE);
                    ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE && !M.MyCommPipe.Connected(), 5000);
                    // Ends the link's worker thread as the program does on exit, so the run can end.
                    ProgramHost.Ui(() => M.MyCommPipe.Shutdown());
                }
            }
            // Checked after the fake radio is disposed, so the link must have stayed idle once the
            // server went away.
            Assert.Equal(Declarations.csSTATE.IDLE, ProgramHost.Ui(() => Declarations.ComState));
        }
    }
}

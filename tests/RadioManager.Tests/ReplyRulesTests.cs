/*
 * Feeds canned reply text straight into the reply parser on the UI thread, with no link or radio,
 * and checks the response kind it settles on and what the radio model and the controls hold
 * afterwards. Receive stages the command and parameter as if they had just been sent, so each
 * reply is judged against that command. Tests that change the model restore the defaults in
 * finally, because the one Manager is shared by the whole test run.
 */
using System.Reflection;
using System.Text;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>
    /// The reply rules the session rests on: received bytes become lines and a response
    /// (Communications.ProcessNewData), and the reply is handed to ProcessACommand.
    /// </summary>
    public class ReplyRulesTests
    {
        /// <summary>Receives text as the radio's reply to cmd, as the state machine would, and returns the response seen.</summary>
        private static Declarations.RadioResponses Receive(string cmd, string param, string reply, bool process = true)
        {
            return ProgramHost.Ui(() =>
            {
                // Each call starts from empty received data and an empty terminal, so bytes left
                // over from an earlier reply cannot join the lines parsed here.
                Subs.ClearMyComData();
                Declarations.MyTerminal.Clear();
                Declarations.NewComms.CommandSent = cmd;
                Declarations.NewComms.ParameterSent = param;
                RadioManager.Communications.ProcessNewData(Encoding.ASCII.GetBytes(reply));
                // The response is read before ProcessRadioReponses runs, so the value returned is
                // what parsing alone produced, even if processing changes it afterwards.
                var response = Declarations.NewComms.Response;
                if (process)
                    typeof(Manager).GetMethod("ProcessRadioReponses", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ProgramHost.Manager, null);
                return response;
            });
        }

        /// <summary>
        /// Button5 puts the settings back to their defaults while keeping the chosen model, which
        /// undoes the values these tests apply.
        /// </summary>
        private static void RestoreDefaults() => ProgramHost.Ui(() => ProgramHost.Manager.Button5.PerformClick());

        [Fact]
        public void QueryValueLineIsAppliedAndEchoAndOkAreSkipped()
        {
            try
            {
                Assert.Equal(Declarations.RadioResponses.GotOK, Receive("ATSL", "", "ATSL \r\n100555\r\nOK\r\n"));
                Assert.Equal("100555", ProgramHost.Ui(() => ProgramHost.Manager.SerialBox.Text));
                Assert.Equal("100555", ProgramHost.Ui(() => Declarations.CurrentRadio.SerialNumber.Value));
                // A set answered only by OK has no value, so nothing of the setting changes.
                string before = ProgramHost.Ui(() => Declarations.CurrentRadio.ComPorts[0].BaudRate.Value);
                // The parameter 5 is staged as sent, but only OK comes back, so the baud rate read
                // before must still be there afterwards.
                Assert.Equal(Declarations.RadioResponses.GotOK, Receive("ATBD", "5", "OK\r\n"));
                Assert.Equal(before, ProgramHost.Ui(() => Declarations.CurrentRadio.ComPorts[0].BaudRate.Value));
            }
            finally
            {
                RestoreDefaults();
            }
        }

        [Fact]
        public void ErrorTimeoutAndPingEndAreRecognised()
        {
            // With process false, only the classification is checked, and nothing is applied to
            // the model.
            Assert.Equal(Declarations.RadioResponses.GotError, Receive("ATZZ", "", "ERROR\r\n", false));
            Assert.Equal(Declarations.RadioResponses.GotError, Receive("ATZZ", "", "Error: bad command\r\n", false));
            Assert.Equal(Declarations.RadioResponses.GotTIMEOUT, Receive("PING", "0012", "TIMEOUT\r\n", false));
            // The response becomes GotEndRPR only once the closing </RPR> tag arrives, even though
            // the block spans several lines.
            Assert.Equal(Declarations.RadioResponses.GotEndRPR, Receive("PING", "0012", "<RPR>\r\nFROM=12\r\n-80</RPR>\r\n", false));
            // "OK" only counts as a whole line.
            Assert.Equal(Declarations.RadioResponses.NothingYet, Receive("ATSL", "", "OKAY\r\n", false));
        }

        [Fact]
        public void MultiLineFrequencyAndRepeaterRepliesFillTheModel()
        {
            try
            {
                // Frequencies arrive in mixed units, yet both land in MHz: 151.1250 stays 151.125,
                // and 452500000 becomes 452.5.
                Receive("ATF", "", "CH01 RX=151.1250\r\nCH01 TX=151.2250\r\nCH02 RX=452000000\r\nCH02 TX=452500000\r\nOK\r\n");
                Assert.Equal(151.125, ProgramHost.Ui(() => Declarations.CurrentRadio.Channels[0].RXfreq), 6);
                Assert.Equal(151.225, ProgramHost.Ui(() => Declarations.CurrentRadio.Channels[0].TXfreq), 6);
                Assert.Equal(452.5, ProgramHost.Ui(() => Declarations.CurrentRadio.Channels[1].TXfreq), 6);

                // Each entry carries four fields, and short hex is padded to four digits, so "A 0
                // B 0" is stored as 000A, 0000, 000B and 0000.
                Receive("ATX", "", "ENTRY 1: 1234 FFFF 0001 00FF\r\nENTRY 2: A 0 B 0\r\nENTRY 3: 0000 0000 0000 0000\r\nENTRY 4: 0000 0000 0000 0000\r\nOK\r\n");
                var first = ProgramHost.Ui(() => Declarations.CurrentRadio.Repeater.TableEntries[0]);
                Assert.Equal(new[] { "1234", "FFFF", "0001", "00FF" }, new[] { first.FromID, first.FromMask, first.ToID, first.ToMask });
                var second = ProgramHost.Ui(() => Declarations.CurrentRadio.Repeater.TableEntries[1]);
                Assert.Equal(new[] { "000A", "0000", "000B", "0000" }, new[] { second.FromID, second.FromMask, second.ToID, second.ToMask });
            }
            finally
            {
                RestoreDefaults();
            }
        }
    }
}

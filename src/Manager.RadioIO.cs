/*
 * Handles the main form's radio I/O events. Typed keys and file text go out through MyCommPipe.
 * The Discover button resets the retry counters in Declarations and sets ComState, which
 * Timer1_Tick then advances on each tick through RunCommStateMachine. ProcessRadioReponses and
 * ProcessRadioErrors read the reply that the state machine left in Declarations.NewComms and
 * Declarations.Lines. The remaining handlers open tool windows or tick the Update checkboxes that
 * mark a group of settings as changed.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadioManager.My;
using RadioManager.My.Resources;

namespace RadioManager
{
    public partial class Manager : Form
    {
        public class AppSettings
        {
            public viewMODES ViewMode;

            public AppSettings()
            {
            }
        }

        public enum viewMODES
        {
            BASIC,
            EXPERT
        }

        /// <summary>
        /// Each dropped path that exists as a file is handed to one shared transfer window. Paths
        /// that are not existing files are skipped. When several files are dropped, File is set
        /// once per file on the same window, so the last existing file is the one left in it.
        /// </summary>
        private void TerminalWindow_DragDrop(object sender, DragEventArgs e)
        {
            foreach (string t in GetDragFiles(ref e))
            {
                if (My.MyProject.Computer.FileSystem.FileExists(t))
                {
                    if (FileTransferWindow is null)
                    {
                        FileTransferWindow = new FileTransmit();
                    }

                    // A closed form is disposed and cannot be shown again, so a new window
                    // replaces it.
                    if (FileTransferWindow.IsDisposed)
                    {
                        FileTransferWindow = new FileTransmit();
                    }

                    if (!FileTransferWindow.Visible)
                    {
                        FileTransferWindow.Show();
                    }

                    FileTransferWindow.File = t;
                }
            }
        }

        /// <summary>
        /// Relays the transfer window's text to the radio through the same path as the terminal.
        /// </summary>
        private void FileTransferWindow_SendString(ref string s)
        {
            SendString(ref s);
        }


        private void BERTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyBERT is null)
                {
                    MyBERT = new BERT();
                }

                MyBERT.Show();
            }
            catch (Exception ex)
            {
                // Any exception from creating or showing the window is recorded in the Visual
                // Basic error state and cleared at once, so the click ends without a message.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void LogFileManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Log File Manager
            if (MyLogger is null)
            {
                MyLogger = new Logger(Declarations.LogFilePath, Declarations.LogFileName);
            }

            MyLogger.Show();
        }


        private void CDoperationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only while the combo is visible does a selection change tick Update4; changes made
            // while it is hidden leave the flag as it is.
            if (CDoperationCombo.Visible)
            {
                Update4.Checked = true;
            }
        }

        private void CB_PrimaryProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the alternate protocol box, a change marks the over-the-air settings for
            // update only while the control is shown.
            if (CB_PrimaryProtocol.Visible)
            {
                UpdateOTA.Checked = true;
            }
        }

        private void CB_AlternateProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_AlternateProtocol.Visible)
            {
                UpdateOTA.Checked = true;
            }
        }

        private void TB_ListenAddr_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void MaskedTextBox3_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        /// <summary>
        /// This handler and the paging handlers below tick UpdatePaging so that the paging group
        /// counts as changed.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
        }

        private void UpdatePaging_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void MTB_PgCC1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void MTB_PgCC1_TextChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
        }

        private void MTB_PgCC2_TextChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
        }

        private void RB_PgPMon_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CB_PgDataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
        }

        private void CB_PgRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
        }

        private void RB_PgPMoff_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePaging.Checked = true;
            // CheckedChanged fires both when this button is checked and when it is unchecked. The
            // else branch therefore re-enables both code boxes once another mode is chosen.
            if (RB_PgPMoff.Checked)
            {
                MTB_PgCC1.Enabled = false;
                MTB_PgCC2.Enabled = false;
            }
            else
            {
                MTB_PgCC1.Enabled = true;
                MTB_PgCC2.Enabled = true;
            }
        }

        private void TerminalWindow_Load(object sender, EventArgs e)
        {
        }

        private void settingComparisonMenuItem_Click(object sender, EventArgs e)
        {
            if (SettingCompareWindow is null)
            {
                SettingCompareWindow = new SettingCompare();
            }

            // Shows the project's default SettingCompare instance.
            My.MyProject.Forms.SettingCompare.Show();
        }

        private void TechTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.TechTable.Show();
        }

        private void resetATCTButton_Click(object sender, EventArgs e)
        {
            // The delay is in milliseconds. Text that is not an integer makes int.Parse throw
            // before anything is sent.
            int somedelay = int.Parse(atctFixTime.Text);
            {
                string argstring = "+++";
                MyCommPipe.Write(ref argstring);
            }
            
            // Sleeping here blocks the UI thread; a value of 1000 freezes the window for one
            // second between the two writes.
            Thread.Sleep(somedelay);
            {
                string argstring1 = "ATCT 60000\r\n";
                MyCommPipe.Write(ref argstring1);
            }
        }

        /// <summary>
        /// Escape empties the command box.
        /// </summary>
        private void TextBoxCommchars_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                TextBoxCommchars.Clear();
            }
        }

        private void TextBoxCommchars_TextChanged(object sender, EventArgs e)
        {
        }
    
        /// <summary>
        /// Started when the form is built, so the first tick counts the time since construction.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch TickWatch = System.Diagnostics.Stopwatch.StartNew();

        /// <summary>
        /// Drives the connection state machine. ComTimer counts the seconds that really passed,
        /// since the state machine changes the interval as it goes.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // If the interval is 250 ms but a tick arrives after 400 ms, 0.4 is added rather than
            // 0.25.
            Declarations.ComTimer += (float)TickWatch.Elapsed.TotalSeconds;
            // Restarting here keeps each tick from counting time already added.
            TickWatch.Restart();
            RunCommStateMachine();
            TimeLabel.Text = DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// The Discover Radio button: enters command mode, or leaves it when the radio is on line.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            // The button text is checked as well as the flag, so a button showing "Disconnect"
            // always disconnects.
            if (Declarations.ConnectedInCommandMode || DiscoverButton.Text == "Disconnect")
            {
                ConnectComms(false);
                return;
            }
            // The counters start from zero so that tries from an earlier attempt do not carry over
            // into this discovery.
            Declarations.CommandModeTries = 0;
            Declarations.BaudTries = 0;
            Declarations.DataBitTries = 0;
            Declarations.CurrentOperation = 4;
            if (!MyCommPipe.Connected())
            {
                MyCommPipe.HostIP = Declarations.HostIPaddress;
                MyCommPipe.HostPort = Declarations.HostPortNumber;
                // The host address and port are set before connecting, so edits to them take
                // effect on the next discovery.
                MyCommPipe.ConnectPipe();
            }
            // With no connection yet, the state machine waits for one; otherwise it starts by
            // sending the "+++" step.
            Declarations.ComState = MyCommPipe.Connected() ? Declarations.csSTATE.SEND_PLUSPLUSPLUS : Declarations.csSTATE.WAITING_TO_CONNECT;
        }

        private void COMBaudBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string baudText = COMBaudBox.Text;
            // The combo text is converted by Subs.StringToInt and applied to the pipe's COM baud
            // rate.
            MyCommPipe.COMbaud = Subs.StringToInt(ref baudText);
        }

        private void COMBaudBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void COMBaudBox_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void COMBaudBox_Click(object sender, EventArgs e)
        {
        }

        private void FileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Label6_Click(object sender, EventArgs e)
        {
        }

        private void Label8_Click(object sender, EventArgs e)
        {
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each key typed in the terminal goes to the radio; what shows is what comes back.
        /// </summary>
        private void TerminalWindow_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            MyCommPipe.Write(ref c);
            // Marking the key handled keeps it out of the terminal, so only the radio's echo
            // appears.
            e.Handled = true;
        }

        private void TerminalWindow_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Hands the reply to the last command to ProcessACommand: the last line that is neither
        /// the echoed command nor OK is the value. A set answered only by OK has nothing to apply.
        /// Lines and Response stay as they are for the callers that read them afterwards.
        /// </summary>
        private void ProcessRadioReponses()
        {
            string cmd = Declarations.NewComms.CommandSent ?? "";
            string value = null;
            // Lines is read from index 1 to TotalLines inclusive. Each later value line overwrites
            // value, so the last one wins.
            for (int i = 1; i <= Declarations.NewComms.TotalLines; i++)
            {
                string line = (Declarations.Lines[i] ?? "").Trim();
                if (line.Length == 0 || line == "OK")
                    continue;
                // The echo test compares case-insensitively as a prefix. With CommandSent "ATCH",
                // the lines "ATCH", "0C" and "OK" give the value "0C".
                if (cmd.Trim().Length > 0 && line.ToUpper().StartsWith(cmd.Trim().ToUpper()))
                    continue;
                value = line;
            }
            // A set such as ATCH with parameter "0D", answered by "ATCH 0D" and "OK", leaves value
            // null and returns here. A query with no value line goes on and passes "".
            if (value == null && (Declarations.NewComms.ParameterSent ?? "").Trim().Length > 0)
                return;
            ProcessACommand(ModelNumBox.SelectedIndex, cmd, value ?? "");
        }

        /// <summary>
        /// An ERROR reply: shown to the user; false tells the caller the operation failed.
        /// </summary>
        private bool ProcessRadioErrors()
        {
            // Only the command is shown; the reply lines are not read.
            StatusTextTop.Text = "Error response to: " + Declarations.NewComms.CommandSent;
            return false;
        }

        /// <summary>
        /// Sends text to the radio; FileTransmit calls it from its worker thread.
        /// </summary>
        public void SendString(ref string s)
        {
            MyCommPipe.Write(ref s);
        }
    }
}

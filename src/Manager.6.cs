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
        /// Opens the file-send window for each dropped path that names an existing file, skipping
        /// folders and missing paths. With several files, each one is assigned in turn to the same
        /// window.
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

                    // A closed form is disposed and cannot be shown again, so a fresh window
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

        private void FileTransferWindow_SendString(ref string s)
        {
            SendString(ref s);
        }


        private void BERTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any failure while creating or showing the test window is discarded, so the click
            // never reports an error.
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
                ProjectData.SetProjectError(ex);
                Exception unusedEx = ex;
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
            // Only a visible control flags the group for update, so selection changes made while
            // it is hidden leave the flag alone.
            if (CDoperationCombo.Visible)
            {
                Update4.Checked = true;
            }
        }

        private void CB_PrimaryProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            // Either radio button changing marks paging for update. The code fields can be edited
            // only while paging is not off.
            UpdatePaging.Checked = true;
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

            My.MyProject.Forms.SettingCompare.Show();
        }

        private void TechTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.TechTable.Show();
        }

        private void resetATCTButton_Click(object sender, EventArgs e)
        {
            // The delay is in milliseconds. Non-numeric text throws before anything is sent. A
            // negative value other than -1 makes Thread.Sleep throw after the escape string has
            // already gone out.
            int somedelay = int.Parse(atctFixTime.Text);
            {
                string argstring = "+++";
                MyCommPipe.Write(ref argstring);
            }
            
            // This blocks the UI thread for the whole pause, which keeps the escape string and the
            // following command apart in time.
            Thread.Sleep(somedelay);
            {
                string argstring1 = "ATCT 60000\r\n";
                MyCommPipe.Write(ref argstring1);
            }
        }

        private void TextBoxCommchars_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape empties the field.
            if (e.KeyCode == Keys.Escape)
            {
                TextBoxCommchars.Clear();
            }
        }

        private void TextBoxCommchars_TextChanged(object sender, EventArgs e)
        {
        }
    }
}

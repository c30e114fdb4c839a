using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{

    public partial class Logger : Form
    {
        private StreamWriter objStreamWriter;
        internal string MySettingsFileName;
        internal LogSettings MyLogSettings;
        internal bool BinaryLogging;
        internal int BytesLogged;
        private DateTime LastTimeStamp;

        private System.Drawing.Color? btn_bkcolor;
        private DateTime? last_stamp;
        private int? last_byte_count;

        public Logger(string Dir, string fname)
        {
            Load += Logger_Load;
            FormClosing += Logger_FormClosing;

            MySettingsFileName = "LoggerSettings.xml";
            BinaryLogging = false;
            BytesLogged = 0;
            LastTimeStamp = DateAndTime.Now;  // for periodic time stamping
                                              // This call is required by the Windows Form Designer.
            InitializeComponent();
            MyLogSettings = new LogSettings();
            try
            {
                object mybject = MyLogSettings;
                LoadSettings(MySettingsFileName, ref mybject);
                // The struct is boxed so it can pass by ref, then unboxed here. A null result
                // gives an all-default LogSettings.
                MyLogSettings = mybject == null ? default(LogSettings) : (LogSettings)mybject;

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // A null DirName means no saved settings were loaded, so the constructor's directory
            // and file name are used.
            if (MyLogSettings.DirName == null)
            {
                MyLogSettings.DirName = Dir;
                MyLogSettings.FileName = fname;
            }

            // initialize UI element
            try
            {
                // A saved interval of 0 or less falls back to 60. A value above 999999 makes the
                // Value setter throw, and then the checkbox line is skipped too.
                if (MyLogSettings.StampInterval > 0)
                {
                    UD_StampInterval.Value = MyLogSettings.StampInterval;  // set TimeStampWMX box to right value
                }
                else
                {
                    UD_StampInterval.Value = 60;
                }

                CB_InsertTimestamp.Checked = MyLogSettings.TimeStamp;  // set CB_LogWMX checkbox to right state
            }
            catch (Exception ex1)
            {
                ProjectData.SetProjectError(ex1);
                ProjectData.ClearProjectError();
            }
            UpdateForm();
        }

        private void Logger_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form so it can be shown again. Logging stops, but the open
            // writer is left as it is.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            BinaryLogging = false;
            this.Hide();
        }

        private void Logger_Load(object sender, EventArgs e)
        {
            UpdateForm();
        }

        public void UpdateForm()
        {
            // Remembers the button's original colour once, so stopping can restore it after the
            // green "running" colour.
            if (btn_bkcolor == null)
            {
                btn_bkcolor = BUT_StartLog.BackColor;

            }
            // The two are joined with no separator, so DirName is expected to end with a
            // backslash.
            TB_LogFileName.Text = MyLogSettings.DirName + MyLogSettings.FileName;
            if (BinaryLogging)
            {
                Text = "Log File Manager.  Logging Now";
                BUT_StartLog.Text = "STOP Logging";
                BUT_StartLog.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Text = "Log File Manager.  Not Logging...";
                BUT_StartLog.Text = "Start Logging";
                BUT_StartLog.BackColor = (System.Drawing.Color)btn_bkcolor;
            }

            LBL_BytesLogged.Text = BytesLogged.ToString();
        }

        internal void LogByte(byte bt)
        {
            // log a byte to the file

            // time stamp the log every 2 seconds in case a mess is written to the log file we can see what it was                
            if (last_stamp == null)
            {
                last_stamp = DateAndTime.Now;
            }

            // This check runs before the BinaryLogging test, so last_stamp keeps moving forward
            // while logging is off.
            if (CB_StampAll.Checked)
            {
                if (DateAndTime.Now.Subtract((DateTime)last_stamp).TotalSeconds > 2)
                {
                    TimeStampInLog();

                    last_stamp = DateAndTime.Now;
                }
            }

            if (!BinaryLogging)
                return;

            LBL_BytesLogged.Text = BytesLogged.ToString();

            if (objStreamWriter == null)
            {
                BinaryLogging = false;
                UpdateForm();
                return; // don't do anything if FILE IO isn't open
            }

            if (objStreamWriter.BaseStream == null)
            {
                BinaryLogging = false;
                UpdateForm();
                return; // don't do anything if FILE IO isn't open
            }
            if (BinaryLogging)
            {
                try
                {
                    // convert byte to char and wrote it to file
                    char c = Convert.ToChar(bt);
                    // At int.MaxValue, checked arithmetic throws OverflowException. The catch
                    // below swallows it, so from then on no character is written.
                    BytesLogged = checked(BytesLogged + 1);
                    // Reads a property of the stream so that a handle gone bad throws here, before
                    // the write.
                    objStreamWriter.BaseStream.CanWrite.ToString(); // IF THE HANDLE BECOMES INVALID, WE WILL THROW ERROR WHICH IS WHAT WE WANT!
                    objStreamWriter.Write(c);
                    // Flushes after every byte so the file holds everything received so far if the
                    // app dies.
                    objStreamWriter.Flush();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void BUT_StartLog_Click(object sender, EventArgs e)
        {
            // The flag flips before the file is opened. If opening fails, objStreamWriter stays
            // null and LogByte turns logging back off.
            BinaryLogging = !BinaryLogging;
            var fnametxtbox = TB_LogFileName.Text.Trim();
            if (BinaryLogging)
            {
                OpenLogStream(fnametxtbox);
                Timer1.Enabled = true;
                if (CB_InsertTimestamp.Checked && objStreamWriter != null)
                {
                    objStreamWriter.Write("\r\n}}STARTLOGGING{{\r\n");
                    TimeStampInLog();
                }
                MyLogSettings.TimeStamp = CB_InsertTimestamp.Checked;
                // The control's range is 1 to 999999, so the conversion always fits in an int.
                MyLogSettings.StampInterval = Convert.ToInt32(UD_StampInterval.Value);
                object mybject = MyLogSettings;

                // Settings are written only when logging starts, not when it stops.
                SaveSettings(MySettingsFileName, ref mybject); // save settings in case software crashes or app is closed
                MyLogSettings = mybject == null ? default(LogSettings) : (LogSettings)mybject;

            }
            else // Not Binary Logging
            {
                if (objStreamWriter != null)
                {
                    objStreamWriter.Close();
                }
                objStreamWriter = null;
                Timer1.Enabled = false;
            }
            UpdateForm();
        }

        public void OpenLogStream(string Fname)
        {
            try
            {
                if (!RadioManager.Subs.FileExists(ref MyLogSettings.DirName))
                {
                    System.IO.Directory.CreateDirectory(MyLogSettings.DirName);
                } // create directory if it doesn't exist

                if (objStreamWriter == null)
                {
                    // open stream writer
                    objStreamWriter = new StreamWriter(Fname, true);
                }  // append to file if it already exists

                // The dialog is never shown. It is used only to split out the bare file name.
                var ofd = new OpenFileDialog();
                ofd.FileName = Fname;
                // InStrRev gives the 1-based position of the last backslash. For "C:\logs\a.txt" i
                // is 8, so Left gives "C:\logs\" with the backslash kept. If there is no
                // backslash, i is 0 and DirName becomes empty.
                var i = Strings.InStrRev(Fname, "\\", -1, CompareMethod.Binary);  // look for last backslash starting from right
                                                                                  // get the directory name 
                MyLogSettings.DirName = Strings.Left(Fname, i); // get down to the "\" 

                MyLogSettings.FileName = ofd.SafeFileName;  // just the name without dir info

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void SaveSettings(string Fname, ref object rd)
        {
            var xs = new XMLsaver();
            try
            {
                Type rdType = rd.GetType();
                xs.SaveToXML(Fname, ref rd, ref rdType);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            xs = null;
        }

        public void LoadSettings(string Fname, ref object rd)
        {
            // restore current settings
            var xs = new XMLsaver();
            try
            {
                xs.RestoreXMLobject(Fname, ref rd);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            xs = null;
        }


        private void BUT_ChangeLogFile_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();

            // point to directory where last log file was saved
            ofd.InitialDirectory = RadioManager.Subs.GetDirName(TB_LogFileName.Text);
            // assume current filename is what you want
            ofd.FileName = MyLogSettings.FileName;

            // file by default is entered with wild cards
            ofd.Filter = "All Files (*.*)|*.*";
            // lets user enter new file
            ofd.ValidateNames = false;
            // if file is not found, it still allows it to be new one
            ofd.CheckFileExists = false;
            // open the dialog
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (ofd.CheckFileExists & ofd.CheckPathExists)
            {
                MyLogSettings.FileName = ofd.FileName;  // full path
                MyLogSettings.DirName = ofd.FileName;
                ChangeLogFile();
            }
            else
            {
                MyLogSettings.FileName = ofd.SafeFileName;
                MyLogSettings.DirName = RadioManager.Subs.GetDirName(ofd.FileName);
                ChangeLogFile();
            }

            UpdateForm();

        }

        /// <summary>
        /// Only persists the new choice; an already open writer keeps writing to the old file until
        /// logging is restarted.
        /// </summary>
        public void ChangeLogFile()
        {
            object mybject = MyLogSettings;
            SaveSettings(MySettingsFileName, ref mybject); // save settings in case software crashes or app is closed
            MyLogSettings = mybject == null ? default(LogSettings) : (LogSettings)mybject;

        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The "/e," prefix makes Explorer open with that folder shown.
            Process.Start("explorer.exe", "/e," + MyLogSettings.DirName);
        }

        private void CB_LogWMX_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_InsertTimestamp.Checked)
            {
                UD_StampInterval.Visible = true;
                LB_InsertDT.Visible = true;
            }
            else
            {
                UD_StampInterval.Visible = false;
                LB_InsertDT.Visible = false;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            LBL_BytesLogged.Text = BytesLogged.ToString();
            if (BinaryLogging & CB_InsertTimestamp.Checked)
            {
                // Compared in whole seconds against the control. For example, with 60 a stamp goes
                // in on the first tick at least 60 s after the last one.
                if (DateAndTime.Now.Subtract(LastTimeStamp).TotalSeconds >= Convert.ToDouble(UD_StampInterval.Value))
                {
                    LastTimeStamp = DateAndTime.Now; // update timestamp
                    TimeStampInLog();
                }
            }
        }

        public void TimeStampInLog()
        {
            DateTime dt = DateAndTime.Now;
            if (last_byte_count == null)
            {
                last_byte_count = -1;
            }
            // Adds no stamp unless at least one byte was logged since the last stamp. The -1 start
            // value lets the first stamp through, even when the count is 0.
            if ((int)last_byte_count == BytesLogged)
            {
                return;
            } // don't let time go in more than once per byte logged
            last_byte_count = BytesLogged;
            // Produces a line such as ">>TIME 1/2/2020 13:45:07.1234567<<" between CRLFs. The date
            // format follows the current culture.
            string s = "\r\n>>TIME " + dt.Date.ToShortDateString() + " " + dt.TimeOfDay.ToString() + "<<\r\n";
            try
            {
                objStreamWriter.Write(s);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Persisted through XMLsaver, so the field names form the shape of the settings file;
        /// the serializer writes and reads only public fields.
        /// </summary>
        public struct LogSettings
        {
            public string FileName;
            public string DirName;
            public bool TimeStamp;
            public int StampInterval;
        }
    }
}

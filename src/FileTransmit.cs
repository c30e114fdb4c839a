/*
 * Sends a chosen text file to whatever handlers subscribe to SendString, on a background thread,
 * paced by a per-character and a per-line delay in milliseconds that are bound to two text boxes.
 * Setting File shows the file's icon, name and full path if the file exists. Send swaps the button
 * for a progress bar and a cancel button, raises ShouldRun and starts SendFile on a new thread.
 * Cancel clears ShouldRun and waits briefly for that thread. SendFile counts the file's characters
 * first to scale progress, then sends lines or single characters, reporting progress and the final
 * button state to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RadioManager
{
    public partial class FileTransmit : global::System.Windows.Forms.Form
    {
        private string _file;

        public string File
        {
            get
            {
                return _file;
            }

            set
            {
                _file = value;
                // Only an existing path updates the icon and labels; otherwise _file still takes
                // the value and the display keeps what it showed before.
                if (System.IO.File.Exists(_file))
                {
                    Icon fileIcon = System.Drawing.Icon.ExtractAssociatedIcon(_file);
                    if (fileIcon == null)
                    {
                        fileIcon = System.Drawing.SystemIcons.Question;
                    }

                    fileIconPictureBox.Image = fileIcon.ToBitmap();
                    fileNameLabel.Text = Path.GetFileName(_file);
                    filePathLabel.Text = Path.GetFullPath(_file);
                }
            }
        }

        /// <summary>
        /// The string is passed by ref, so a handler can replace it; in whole-line mode SendFile
        /// counts the length of the replaced string toward progress.
        /// </summary>
        public delegate void SendStringDelegate(ref string s);

        private SendStringDelegate SendStringEvent;

        /// <summary>
        /// Handlers are combined into SendStringEvent and are called from the worker thread, not
        /// the UI thread.
        /// </summary>
        public event SendStringDelegate SendString
        {
            add
            {
                SendStringEvent = (SendStringDelegate)System.Delegate.Combine(SendStringEvent, value);
            }

            remove
            {
                SendStringEvent = (SendStringDelegate)System.Delegate.Remove(SendStringEvent, value);
            }
        }

        /// <summary>
        /// A value of 0 makes SendFile send whole lines instead of single characters.
        /// </summary>
        private int _CharacterDelay;

        public int CharacterDelay
        {
            get
            {
                return _CharacterDelay;
            }

            set
            {
                _CharacterDelay = value;
            }
        }

        private int _LineDelay;

        public int LineDelay
        {
            get
            {
                return _LineDelay;
            }

            set
            {
                _LineDelay = value;
            }
        }

        #region Methods

        // Constructor
        public FileTransmit()
        {
            // No send is running until sendButton_Click raises the flag.
            ShouldRun = false;
            // This call is required by the designer.
            InitializeComponent();

            CharacterDelay = 20;
            LineDelay = 100;

            // Formatting is enabled so the typed text is parsed to int; the property names given
            // here must match CharacterDelay and LineDelay exactly.
            characterDelayTextBox.DataBindings.Add("text", this, "CharacterDelay", true);
            lineDelayTextBox.DataBindings.Add("text", this, "LineDelay", true);
        }

        private Thread SendThread;
        /// <summary>
        /// Written by the UI thread and read by SendFile's loops on the worker thread to stop a
        /// send.
        /// </summary>
        private bool ShouldRun;

        private void UIShowProgress()
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling worker until the UI thread has run the method.
                Invoke(new System.Action(UIShowProgress));
            }
            else
            {
                sendButton.Visible = false;
                progressBar.Visible = true;
                cancelButton.Visible = true;
            }
        }

        private void UIShowSend()
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(UIShowSend));
            }
            else
            {
                sendButton.Visible = true;
                progressBar.Visible = false;
                cancelButton.Visible = false;
            }
        }

        private void SetProgress(double Percent)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(() => SetProgress(Percent)));
            }
            else
            {
                // Percent is a fraction scaled to Maximum and clamped: with Maximum 10000, 0.25
                // gives 2500, 1.3 gives 10000 and -0.1 gives 0.
                progressBar.Value = (int)System.Math.Round(System.Math.Max(System.Math.Min(Percent * progressBar.Maximum, progressBar.Maximum), 0d));
            }
        }

        #endregion

        #region Events

        private void sendButton_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(File))
            {
                UIShowProgress();
                progressBar.Value = 0;
                // 10000 steps give progress a resolution of 0.01 percent.
                progressBar.Maximum = 10000;

                SendThread = new Thread(SendFile);
                // The flag is set before Start so the worker's first loop check sees true.
                ShouldRun = true;
                SendThread.Start();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            StopSend();
            UIShowSend();
        }

        #endregion

        private void StopSend()
        {
            // The worker's loops exit at their next check; Join waits at most 1000 ms, so the
            // thread can still be running afterwards.
            ShouldRun = false;

            if (SendThread != null)
            {
                if (SendThread.IsAlive)
                {
                    try
                    {
                        SendThread.Join(1000);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        private void SendFile()
        {
            try
            {
                StreamReader MyReader = new StreamReader(File);

                string line = "";

                // This first pass only counts decoded characters to get the total that progress
                // divides by.
                char[] chars = new char[8193];
                long byteCount = 0;
                int charsRead = 0;

                do
                {
                    charsRead = MyReader.Read(chars, 0, chars.Length);
                    byteCount += charsRead;
                }
                while (charsRead > 0);
                // An empty file would otherwise divide by zero in SetProgress.
                if (byteCount == 0)
                    byteCount = 1;

                MyReader.Close();
                // A fresh reader restarts at the beginning for the sending pass.
                MyReader = new StreamReader(File);
                long sendByteCount = 0;

                while (ShouldRun & MyReader.Peek() != -1)
                {
                    // ReadLine drops the line ending, so Environment.NewLine is appended and sent
                    // with each line; SetProgress clamps if the count then passes the total.
                    line = MyReader.ReadLine() + System.Environment.NewLine;
                    if (CharacterDelay == 0)
                    {
                        SendStringEvent?.Invoke(ref line);
                        sendByteCount += line.Length;
                        SetProgress((double)sendByteCount / (double)byteCount);
                    }
                    else
                    {
                        int i = 0;
                        while (ShouldRun & i < line.Length)
                        {
                            // One event per character, each followed by the delay: at the default
                            // 20 ms a line of two characters plus a two-character NewLine takes
                            // four events and 80 ms.
                            string character = line.Substring(i, 1);
                            SendStringEvent?.Invoke(ref character);
                            i += 1;
                            sendByteCount += 1;
                            SetProgress((double)sendByteCount / (double)byteCount);
                            Thread.Sleep(CharacterDelay);
                        }
                    }
                    // A cancelled send skips the line delay so the thread ends sooner.
                    if (ShouldRun)
                    {
                        Thread.Sleep(LineDelay);
                    }
                }
                MyReader.Close();
            }
            catch (Exception ex)
            {
                // With the window already closed there is nothing to show the error on, and the
                // worker must not die of that either.
                try
                {
                    // The box is shown on the UI thread with this form as owner and its title as
                    // caption.
                    Invoke(new System.Action(() => MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // The Send button comes back whether the loop ended, was cancelled or threw. If the
                // window was closed during the send, there is nothing to show it on, and the
                // worker must not die of that (it would end the whole program).
                try
                {
                    UIShowSend();
                }
                catch (Exception ex)
                {
                }
            }

            // Clears the flag when the file ends on its own, leaving the form ready for another
            // send.
            ShouldRun = false;
        }
    }
}

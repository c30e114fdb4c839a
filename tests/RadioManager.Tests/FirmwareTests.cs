using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RadioStandIn;
using Xunit;

namespace RadioManager.Tests
{
    /// <summary>
    /// File > Update Firmware against the radio stand-in: connect, discover, open the window from
    /// the menu, pick the .bin in its file dialog, Send.
    /// </summary>
    public class FirmwareTests : IDisposable
    {
        private readonly RadioServer radio = new RadioServer("RV-M7");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rm-fw-" + Guid.NewGuid().ToString("N"));
        private static Manager M => ProgramHost.Manager;
        private static FirmwareUpdate Fw => M.MyFirmwareUpdate;

        public FirmwareTests()
        {
            Directory.CreateDirectory(dir);
            radio.Start();
        }

        [Fact]
        public void SendFirmwareArrivesAtTheRadioByteForByte()
        {
            byte[] data = WriteBin("RVM7_2F7_D46.bin", 3000);
            OpenFirmwareWindow(Path.Combine(dir, "RVM7_2F7_D46.bin"));
            Assert.Equal("3000(bytes)", ProgramHost.Ui(() => Fw.FileSizeTxt.Text));

            ProgramHost.Ui(() => Fw.Button3.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => Fw.BootStateText.Text == "DONESENDING" && Fw.BootloaderState == FirmwareUpdate.BootStates.IDLE, 60000),
                "state " + ProgramHost.Ui(() => Fw.BootStateText.Text + " / " + Fw.TransferStatusText.Text));

            // 24 blocks of 128 bytes, the last padded after the file's end.
            byte[] image = radio.FirmwareImage;
            Assert.Equal(data, image.Take(data.Length).ToArray());
            Assert.Equal("3000", ProgramHost.Ui(() => Fw.BytesSentBox.Text));
            Assert.True(int.Parse(ProgramHost.Ui(() => Fw.BlockCountBox.Text)) >= 24);
            Assert.Equal("Transfer SUCCESSFUL.", ProgramHost.Ui(() => Fw.TransferStatusText.Text));
            Assert.Equal(Declarations.Ops.NONE, Declarations.CurrentOperation);
        }

        [Fact]
        public void StopDuringTransferEndsCancelled()
        {
            byte[] data = WriteBin("RVM7_2F7_big.bin", 12000);
            OpenFirmwareWindow(Path.Combine(dir, "RVM7_2F7_big.bin"));
            ProgramHost.Ui(() => Fw.Button3.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => Fw.BootloaderState == FirmwareUpdate.BootStates.SENDINGFILE && int.Parse(Fw.BytesSentBox.Text) >= 3 * 128, 30000));
            Assert.Equal(Declarations.Ops.FIRMWAREUPDATE, Declarations.CurrentOperation);

            ProgramHost.Ui(() => Fw.StopButton.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => Fw.BootStateText.Text == "BOOTCANCELLED" && Fw.BootloaderState == FirmwareUpdate.BootStates.IDLE, 30000),
                "state " + ProgramHost.Ui(() => Fw.BootStateText.Text));
            Assert.True(int.Parse(ProgramHost.Ui(() => Fw.BytesSentBox.Text)) < data.Length);
        }

        [Fact]
        public void FileNamedForAnotherModelAsksFirst()
        {
            WriteBin("other.bin", 1000);
            string path = Path.Combine(dir, "other.bin");
            // Cancel: nothing is loaded.
            OpenFirmwareWindow(path, () => Assert.Contains("Yes No Cancel", ProgramHost.CloseMessageBox()));
            Assert.Equal("", ProgramHost.Ui(() => Fw.FileNameBox.Text));
            Assert.Equal(0, ProgramHost.Ui(() => Fw.ByteCount));

            // Change File, same name, Yes: the file is taken.
            M.BeginInvoke((Action)(() => Fw.Button2.PerformClick()));
            PickFile(path);
            AnswerMessageBox("Yes");
            Assert.True(ProgramHost.WaitFor(() => Fw.FileNameBox.Text == path && Fw.ByteCount == 1000));
        }

        private byte[] WriteBin(string name, int size)
        {
            var data = new byte[size];
            new Random(size).NextBytes(data);
            File.WriteAllBytes(Path.Combine(dir, name), data);
            return data;
        }

        /// <summary>Connects over TCP, discovers the radio, then File > Update Firmware in Expert view, picking the file.</summary>
        private void OpenFirmwareWindow(string file, Action afterPick = null)
        {
            ProgramHost.Ui(() =>
            {
                Declarations.HostIPaddress = "127.0.0.1";
                Declarations.HostPortNumber = radio.Port;
                // Selecting TCP Client copies the address and port into its boxes; the link uses them.
                M.ComPortList.SelectedItem = "TCP Client";
                M.OnLineButton.PerformClick();
            });
            Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.COMOPEN_BUT_OFFLINE, 15000));
            ProgramHost.Ui(() => M.DiscoverButton.PerformClick());
            Assert.True(ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.READY4COMMAND && M.VersionBox.Text.Contains("D45"), 20000));

            ProgramHost.Ui(() =>
            {
                M.ToolStripMenuItem9.PerformClick(); // View > Expert
                M.ToolStripMenuItem1.ShowDropDown();
            });
            Assert.True(ProgramHost.Ui(() => M.ToolStripMenuItem5.Available && M.ToolStripMenuItem5.Enabled));
            M.BeginInvoke((Action)(() =>
            {
                M.ToolStripMenuItem1.HideDropDown();
                M.ToolStripMenuItem5.PerformClick();
            }));
            PickFile(file);
            afterPick?.Invoke();
            Assert.True(ProgramHost.WaitFor(() => Fw.Visible && Declarations.ComState == Declarations.csSTATE.FIRMWARE_UPDATE));
        }

        /// <summary>Types the path into the open file dialog's File name box and presses Open.</summary>
        private static void PickFile(string path)
        {
            Assert.True(ProgramHost.WaitFor(() =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dlg == null)
                    return false;
                var all = All(dlg).ToList();
                var label = all.OfType<Label>().First(l => l.Text == "File name:");
                var box = all.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - label.Top)).First();
                box.Text = path;
                all.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return true;
            }), "no file dialog");
        }

        private static void AnswerMessageBox(string button)
        {
            Assert.True(ProgramHost.WaitFor(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                return true;
            }), "no message box");
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (var x in All(k))
                    yield return x;
            }
        }

        public void Dispose()
        {
            try
            {
                // A closed dialog can lead to the next one (Cancel in the file dialog asks the model question).
                for (int i = 0; i < 4; i++)
                {
                    ProgramHost.Ui(() =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" || f.GetType().Name.Contains("MessageBox")).ToList())
                            f.Close();
                    });
                    System.Threading.Thread.Sleep(300);
                }
                ProgramHost.Ui(() =>
                {
                    if (Fw.Visible)
                        Fw.Close(); // hides it; the Manager then drops the link
                });
                ProgramHost.WaitFor(() => Fw.BootloaderState == FirmwareUpdate.BootStates.IDLE && Declarations.ComState != Declarations.csSTATE.FIRMWARE_UPDATE && Declarations.ComState != Declarations.csSTATE.GOING_TO_IDLE, 30000);
                ProgramHost.Ui(() =>
                {
                    if (M.MyCommPipe.Connected())
                        M.OnLineButton.PerformClick();
                });
                ProgramHost.WaitFor(() => Declarations.ComState == Declarations.csSTATE.IDLE, 15000);
            }
            finally
            {
                ProgramHost.Ui(() => M.ToolStripMenuItem8.PerformClick()); // View > Basic
                radio.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}

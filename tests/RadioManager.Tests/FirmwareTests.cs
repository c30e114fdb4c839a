using System;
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
            Assert.Equal("D45", ProgramHost.Ui(() => Fw.CurrentRev.Text));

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
            Assert.True(ProgramHost.WaitFor(() => Fw.FileNameBox.Text == ""), "file name " + ProgramHost.Ui(() => Fw.FileNameBox.Text));
            Assert.Equal(0, ProgramHost.Ui(() => Fw.ByteCount));

            // Change File, same name, Yes: the file is taken.
            M.BeginInvoke((Action)(() => Fw.Button2.PerformClick()));
            Assert.True(SettingsTests.AnswerFileDialog(M, path), "no file dialog");
            Assert.NotNull(ToolsTests.AnswerMessageBox("Yes"));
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
            // The folder the dialog opens in, as remembered from the last firmware file (FirmwareLocation
            // in manager.ini); the default, the Desktop, does not exist here and Mono's dialog then
            // refuses Open with a message of its own.
            FirmwareUpdate.DirectoryName = dir;
            ProgramHost.Connect(radio.Port);
            ProgramHost.Discover();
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
            Assert.True(SettingsTests.AnswerFileDialog(M, file), "no file dialog");
            afterPick?.Invoke();
            Assert.True(ProgramHost.WaitFor(() => Fw.Visible && Declarations.ComState == Declarations.csSTATE.FIRMWARE_UPDATE));
        }

        public void Dispose()
        {
            try
            {
                // A closed dialog can lead to the next one (Cancel in the file dialog asks the model question).
                for (int i = 0; i < 4 && ProgramHost.Ui(() =>
                {
                    var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f.GetType().FullName.Contains("CommonDialog") || f.GetType().Name.Contains("MessageBox"))).ToList();
                    open.ForEach(f => f.Close());
                    return open.Count > 0;
                }); i++)
                    System.Threading.Thread.Sleep(300);
                ProgramHost.Ui(() =>
                {
                    if (Fw.Visible)
                        Fw.Close(); // hides it; the Manager then drops the link
                });
                ProgramHost.WaitFor(() => Fw.BootloaderState == FirmwareUpdate.BootStates.IDLE && Declarations.ComState != Declarations.csSTATE.FIRMWARE_UPDATE && Declarations.ComState != Declarations.csSTATE.GOING_TO_IDLE, 30000);
                ProgramHost.Disconnect();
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

/*
 * A terminal window that shows received data in a rich text box and sends typed keys and prepared
 * text out through MyCommPipe.Write. Received data arrives through AddText, either as whole
 * strings or one byte at a time, and is trimmed to about MAX_TEXT_COUNT characters. The byte path
 * draws backspace, CR and LF itself or shows hex pairs. Both paths can add a line break after the
 * value chosen in CB_NewLine, which Load fills. Paused drops input, LastWasCR links a CR byte to
 * the LF after it, and CharCount feeds the byte-count label.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated()]
    public partial class TerminalForm : Form
    {
        public bool Connected;
        /// <summary>
        /// When true, both AddText overloads return before touching the display or CharCount, so
        /// data that arrives while paused is dropped, not queued.
        /// </summary>
        public bool Paused;
        /// <summary>
        /// Soft cap on displayed characters, 2500 from the constructor; once it is exceeded, the
        /// string overload trims to 1000 below it and the byte overload to 200 below it.
        /// </summary>
        public int MAX_TEXT_COUNT;

        /// <summary>
        /// Set by a CR byte so that an LF arriving right after it is not drawn a second time; every
        /// other byte and every string chunk clear it.
        /// </summary>
        private bool LastWasCR;

        /// <summary>
        /// Running count of received characters shown by UpdateByteCount; it grows in checked
        /// arithmetic and is reset only by clicking the label.
        /// </summary>
        private long CharCount;

        private void TerminalForm_Deactivate(object sender, EventArgs e)
        {
        }

        private void TerminalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A user close only hides the form, so the same instance and its counters stay alive
                // and can be shown again.
                if (e.CloseReason != CloseReason.UserClosing)
                    return;
                e.Cancel = true;
                this.Hide();
            }
            catch (Exception ex)
            {
                // The exception is recorded and cleared at once, so a failure here is ignored; the
                // same pattern recurs in the other catch blocks below.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void TerminalForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 holds a blank entry meaning no extra line break, and index n+1 holds the
                // text of value n, so the 257 entries cover 0 to 255; selecting index 14, for
                // example, yields the item "13".
                CB_NewLine.Items.Clear();
                CB_NewLine.Items.Add(" ");
                int I = 0; do
                {
                    CB_NewLine.Items.Add(I.ToString());
                    checked { ++I; }
                } while (!(I > 255));
                CB_NewLine.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Appends a whole chunk by rebuilding Text, counts its characters, trims the oldest text,
        /// and only then checks the chunk's last character against the CB_NewLine choice.
        /// </summary>
        public void AddText(ref string t)
        {
            int L1;
            L1 = 0;
            if (Paused)
                return;
            if (t == null)
                return;
            if (t.Length == 0)
                return;


            try
            {
                int OL = RichTextBox1.Lines.Count();
                RichTextBox1.Text = RichTextBox1.Text + t;
                // Counts characters, not encoded bytes; a checked overflow would throw and be
                // absorbed by the catch below.
                CharCount = checked(CharCount + t.Count());
                LastWasCR = false;
                UpdateByteCount();
                if (RichTextBox1.Text.Count() > MAX_TEXT_COUNT)
                {
                    // With MAX_TEXT_COUNT 2500 and 2600 characters shown, L1 is 2600 - 2500 + 1000
                    // = 1100, leaving 1500 characters, so trimming does not repeat on every small
                    // append.
                    L1 = RichTextBox1.Text.Count() - MAX_TEXT_COUNT + 1000;
                    RichTextBox1.Text = RichTextBox1.Text.Remove(0, L1);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            if (CB_NewLine.Items.Count > 0)
            {
                try
                {
                    // Only the last character of the chunk is compared, so a matching value
                    // earlier in the chunk adds no break; the empty checks above keep Right from
                    // seeing an empty string.
                    int K = Strings.Asc(Strings.Right(t, 1));
                    if (CB_NewLine.SelectedIndex > 0)
                    {
                        // Val parses item text such as "13" to 13.0, which is rounded to an int
                        // before the comparison.
                        int J = Convert.ToInt32(Math.Round(Conversion.Val(CB_NewLine.SelectedItem)));
                        if (J == K)
                        {
                            RichTextBox1.AppendText("\r\n");
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Renders one received byte, either as a hex pair or as a character with backspace, LF and
        /// CR handled specially, then applies the CB_NewLine break and the trim.
        /// </summary>
        public void AddText(ref byte B)
        {
            var I = B;
            int fc;
            int J;

            try
            {
                if (Paused)
                    return;
                checked { ++CharCount; }

                fc = RichTextBox1.GetFirstCharIndexOfCurrentLine();

                string S;
                if (ShowHexBox.CheckState == CheckState.Checked)
                {
                    // Hex gives no leading zero, so a byte of 10 becomes "A" and is padded here to
                    // "0A " with a trailing space as separator.
                    S = Conversion.Hex(B);
                    if (S.Length == 1)
                    {
                        S = "0" + S;
                    }
                    S = S + " ";
                    RichTextBox1.AppendText(S);
                }
                else
                {
                    switch (I)
                    {
                        // Backspace removes the last character of the whole display, whatever it
                        // is, and draws nothing.
                        case 8:
                            {
                                LastWasCR = false;
                                if (RichTextBox1.Text.Count() > 0)
                                    RichTextBox1.Text = RichTextBox1.Text.Remove(RichTextBox1.Text.Count() - 1, 1);
                                break;
                            }
                        case 10:
                            {
                                // For a CR LF pair the CR case has already drawn the break, so
                                // this LF is dropped; a lone LF is drawn.
                                if (!LastWasCR)
                                {
                                    S = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Convert.ToChar(B));
                                    RichTextBox1.AppendText(S);
                                }
                                LastWasCR = false;
                                break;
                            }
                        case 13:
                            {
                                // The CR is shown as the line break a RichTextBox keeps (LF); a
                                // bare CR left in Mono's RichTextBox makes every later append
                                // slower, until the program stalls on received data.
                                S = Strings.Chr(10).ToString();
                                RichTextBox1.AppendText(S);
                                // When this box is checked, a CR yields two LF breaks, and an LF
                                // that follows the CR is still dropped.
                                if (RXcrlfCB.Checked)
                                {
                                    S = Strings.Chr(10).ToString();
                                    RichTextBox1.AppendText(S);
                                }

                                LastWasCR = true;
                                break;
                            }
                        default:
                            {
                                S = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Convert.ToChar(B));
                                RichTextBox1.AppendText(S);
                                LastWasCR = false;
                                break;
                            }
                    }

                }

                if (CB_NewLine.Items.Count > 0)

                {

                    try
                    {
                        if (CB_NewLine.SelectedIndex > 0)
                        {
                            J = Convert.ToInt32(Math.Round(Conversion.Val(CB_NewLine.SelectedItem)));
                            // Compared with the raw byte, so in hex mode the break follows the hex
                            // pair of the chosen value.
                            if (J == B)
                            {
                                S = Strings.Chr(10).ToString();
                                RichTextBox1.AppendText(S);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
                UpdateByteCount();
                if (RichTextBox1.Text.Count() > MAX_TEXT_COUNT)
                {
                    // At 2501 characters J is 2501 - 2500 + 200 = 201, leaving 2300.
                    J = RichTextBox1.Text.Count() - MAX_TEXT_COUNT + 200;
                    RichTextBox1.Text = RichTextBox1.Text.Remove(0, J);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void UpdateByteCount()
        {
            ByteCountText.Text = "Bytes In:" + CharCount.ToString();
        }

        public void Clear()
        {
            RichTextBox1.Clear();
        }

        /// <summary>
        /// A gray background marks disconnected and khaki marks connected; the Pause caption is set
        /// here from Paused rather than in Pause_Click.
        /// </summary>
        public void ConnectedLook(bool connected)
        {
            try
            {
                if (connected == false)
                {
                    RichTextBox1.BackColor = Color.Gainsboro;
                }
                else
                {
                    RichTextBox1.BackColor = Color.Khaki;
                }
                if (Paused)
                {
                    Pause.Text = "Un-Pause";
                }
                else
                {
                    Pause.Text = "Pause";
                }
                UpdateByteCount();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fields get their defaults before InitializeComponent builds the controls; the display is
        /// emptied afterwards, once RichTextBox1 exists.
        /// </summary>
        public TerminalForm()
        {
            FormClosing += TerminalForm_FormClosing;
            Load += TerminalForm_Load;
            Deactivate += TerminalForm_Deactivate;
            Connected = false;
            Paused = false;
            MAX_TEXT_COUNT = 2500;
            LastWasCR = false;
            CharCount = 0L;
            InitializeComponent();
            RichTextBox1.Text = "";
        }


        private void RichTextBox1_KeyPress(object sender, KeyPressEventArgs e)

        {
            var K = e.KeyChar;
            char d;
            // Escape (27) with Shift held clears the display and sends nothing; without Shift it
            // is written out and not marked handled, so the box also receives the key.
            if (K == 27)
            {
                if (My.MyProject.Computer.Keyboard.ShiftKeyDown)
                {
                    RichTextBox1.Clear();
                }
                else
                {
                    d = e.KeyChar;
                    My.MyProject.Forms.Manager.MyCommPipe.Write(ref d);
                    e.KeyChar = d;
                }
            }
            else
            {
                // Other keys are written out and marked handled, so the typed character is not
                // inserted into the box directly; it appears only through AddText, for instance
                // via local echo below.
                d = e.KeyChar;
                My.MyProject.Forms.Manager.MyCommPipe.Write(ref d);
                e.KeyChar = d;
                e.Handled = true;
                if (LocalEchoCB.Checked)

                {
                    var s = Conversions.ToString(e.KeyChar);
                    // Local echo goes through the string overload, so it is subject to Paused, the
                    // trim and the CB_NewLine break like received text.
                    AddText(ref s);
                    e.KeyChar = Conversions.ToChar(s);
                }
            }

        }

        private void RichTextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void Pause_Click(object sender, EventArgs e)
        {
            // Only flips the flag; the caption changes on the next ConnectedLook call.
            Paused = !Paused;
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            RichTextBox1.Clear();
        }

        private void PPPbutton_Click(object sender, EventArgs e)
        {
            try
            {
                string S;
                S = "+++";
                // The three plus signs go out in a single write as one string.
                My.MyProject.Forms.Manager.MyCommPipe.Write(ref S);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void ByteCountText_Click(object sender, EventArgs e)
        {
            try
            {
                // The label keeps showing the old count until the next UpdateByteCount call.
                CharCount = 0L;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            var t = TB_SendText.Text;
            // Each backslash pair in the send text is passed to Subs.ReplaceControl with a number,
            // in this fixed order, and the result is written as one string with no line ending
            // added here.
            Subs.ReplaceControl(ref t, @"\n", 10);
            Subs.ReplaceControl(ref t, @"\r", 13);
            Subs.ReplaceControl(ref t, @"\t", 4);
            Subs.ReplaceControl(ref t, @"\e", 3);
            Subs.ReplaceControl(ref t, @"\x", 2);
            Subs.ReplaceControl(ref t, @"\s", 1);

            My.MyProject.Forms.Manager.MyCommPipe.Write(ref t);
        }
    }
}

// Stand-in for the third-party UILibrary.ShellControl terminal control, which no package registry serves.
// A small working replacement with only the members RadioManager uses: it shows the text given to WriteText,
// empties on Clear (or Text = ""), takes its colours and font from the ShellText* properties, and passes on the key, mouse
// and drag events of its inner text box as its own.
using System.Drawing;
using System.Windows.Forms;

namespace UILibrary
{
    public class ShellControl : UserControl
    {
        private readonly TextBox shellText = new TextBox();

        public ShellControl()
        {
            shellText.Multiline = true;
            shellText.ReadOnly = true;
            shellText.ScrollBars = ScrollBars.Vertical;
            shellText.Dock = DockStyle.Fill;
            shellText.BackColor = Color.White;
            shellText.AllowDrop = true;
            Controls.Add(shellText);

            shellText.KeyPress += (s, e) => OnKeyPress(e);
            shellText.KeyDown += (s, e) => OnKeyDown(e);
            shellText.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            shellText.DragEnter += (s, e) => OnDragEnter(e);
            shellText.DragDrop += (s, e) => OnDragDrop(e);
            shellText.DragLeave += (s, e) => OnDragLeave(e);
        }

        public Color ShellTextBackColor
        {
            get { return shellText.BackColor; }
            set { shellText.BackColor = value; }
        }

        public Color ShellTextForeColor
        {
            get { return shellText.ForeColor; }
            set { shellText.ForeColor = value; }
        }

        public Font ShellTextFont
        {
            get { return shellText.Font; }
            set { shellText.Font = value; }
        }

        /// <summary>The shown text; the program sets it to "" to empty the terminal.</summary>
        public override string Text
        {
            get { return shellText.Text; }
            set { shellText.Text = value; }
        }

        /// <summary>Appends the text at the end and scrolls to it.</summary>
        public void WriteText(string text)
        {
            shellText.AppendText(text);
        }

        public void Clear()
        {
            shellText.Clear();
        }
    }
}

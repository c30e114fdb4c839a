using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public partial class TerminalForm : Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SplitContainer1 = new SplitContainer();
            this.RichTextBox1 = new RichTextBox();
            this.Button1 = new Button();
            this.TB_SendText = new TextBox();
            this.GroupBox1 = new GroupBox();
            this.CB_NewLine = new ComboBox();
            this.ShowHexBox = new CheckBox();
            this.RXcrlfCB = new CheckBox();
            this.LocalEchoCB = new CheckBox();
            this.PPPbutton = new Button();
            this.ClearButton = new Button();
            this.ByteCountText = new Label();
            this.Pause = new Button();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Dock = DockStyle.Fill;
            this.SplitContainer1.Location = new Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.RichTextBox1);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.Button1);
            this.SplitContainer1.Panel2.Controls.Add(this.TB_SendText);
            this.SplitContainer1.Panel2.Controls.Add(this.GroupBox1);
            this.SplitContainer1.Panel2.Controls.Add(this.ShowHexBox);
            this.SplitContainer1.Panel2.Controls.Add(this.RXcrlfCB);
            this.SplitContainer1.Panel2.Controls.Add(this.LocalEchoCB);
            this.SplitContainer1.Panel2.Controls.Add(this.PPPbutton);
            this.SplitContainer1.Panel2.Controls.Add(this.ClearButton);
            this.SplitContainer1.Panel2.Controls.Add(this.ByteCountText);
            this.SplitContainer1.Panel2.Controls.Add(this.Pause);
            this.SplitContainer1.Size = new Size(723, 418);
            this.SplitContainer1.SplitterDistance = 318;
            this.SplitContainer1.TabIndex = 0;
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.BackColor = Color.LightYellow;
            this.RichTextBox1.Dock = DockStyle.Fill;
            this.RichTextBox1.Location = new Point(0, 0);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.Size = new Size(723, 318);
            this.RichTextBox1.TabIndex = 0;
            this.RichTextBox1.Text = "";
            this.RichTextBox1.KeyPress += new KeyPressEventHandler(this.RichTextBox1_KeyPress);
            this.RichTextBox1.TextChanged += new EventHandler(this.RichTextBox1_TextChanged);
            // 
            // Button1
            // 
            this.Button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Button1.Location = new Point(330, 68);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(113, 23);
            this.Button1.TabIndex = 10;
            this.Button1.Text = "Send Above Text";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            // 
            // TB_SendText
            // 
            this.TB_SendText.Location = new Point(241, 8);
            this.TB_SendText.Multiline = true;
            this.TB_SendText.Name = "TB_SendText";
            this.TB_SendText.Size = new Size(310, 54);
            this.TB_SendText.TabIndex = 9;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.CB_NewLine);
            this.GroupBox1.Location = new Point(126, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(98, 50);
            this.GroupBox1.TabIndex = 8;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Add NL on RX";
            // 
            // CB_NewLine
            // 
            this.CB_NewLine.FormattingEnabled = true;
            this.CB_NewLine.Location = new Point(12, 19);
            this.CB_NewLine.Name = "CB_NewLine";
            this.CB_NewLine.Size = new Size(70, 21);
            this.CB_NewLine.TabIndex = 0;
            // 
            // ShowHexBox
            // 
            this.ShowHexBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ShowHexBox.AutoSize = true;
            this.ShowHexBox.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ShowHexBox.Location = new Point(12, 8);
            this.ShowHexBox.Name = "ShowHexBox";
            this.ShowHexBox.Size = new Size(71, 17);
            this.ShowHexBox.TabIndex = 6;
            this.ShowHexBox.Text = "ShowHex";
            this.ShowHexBox.UseVisualStyleBackColor = true;
            this.ShowHexBox.CheckedChanged += new EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // RXcrlfCB
            // 
            this.RXcrlfCB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.RXcrlfCB.AutoSize = true;
            this.RXcrlfCB.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RXcrlfCB.Location = new Point(12, 53);
            this.RXcrlfCB.Name = "RXcrlfCB";
            this.RXcrlfCB.Size = new Size(108, 17);
            this.RXcrlfCB.TabIndex = 5;
            this.RXcrlfCB.Text = "RX: add LF to CR";
            this.RXcrlfCB.UseVisualStyleBackColor = true;
            // 
            // LocalEchoCB
            // 
            this.LocalEchoCB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.LocalEchoCB.AutoSize = true;
            this.LocalEchoCB.Font = new Font("Microsoft Sans Serif", 7.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LocalEchoCB.Location = new Point(12, 30);
            this.LocalEchoCB.Name = "LocalEchoCB";
            this.LocalEchoCB.Size = new Size(80, 17);
            this.LocalEchoCB.TabIndex = 4;
            this.LocalEchoCB.Text = "Echo Chars";
            this.LocalEchoCB.UseVisualStyleBackColor = true;
            // 
            // PPPbutton
            // 
            this.PPPbutton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.PPPbutton.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.PPPbutton.Location = new Point(557, 5);
            this.PPPbutton.Name = "PPPbutton";
            this.PPPbutton.Size = new Size(51, 24);
            this.PPPbutton.TabIndex = 3;
            this.PPPbutton.Text = "+++";
            this.PPPbutton.TextAlign = ContentAlignment.TopCenter;
            this.PPPbutton.UseVisualStyleBackColor = true;
            this.PPPbutton.Click += new EventHandler(this.PPPbutton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ClearButton.Location = new Point(663, 6);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new Size(57, 23);
            this.ClearButton.TabIndex = 2;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new EventHandler(this.ClearButton_Click);
            // 
            // ByteCountText
            // 
            this.ByteCountText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ByteCountText.AutoSize = true;
            this.ByteCountText.Location = new Point(9, 76);
            this.ByteCountText.Name = "ByteCountText";
            this.ByteCountText.Size = new Size(39, 13);
            this.ByteCountText.TabIndex = 1;
            this.ByteCountText.Text = "Label1";
            this.ByteCountText.Click += new EventHandler(this.ByteCountText_Click);
            // 
            // Pause
            // 
            this.Pause.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Pause.Location = new Point(630, 63);
            this.Pause.Name = "Pause";
            this.Pause.Size = new Size(81, 24);
            this.Pause.TabIndex = 0;
            this.Pause.Text = "PauseButton";
            this.Pause.UseVisualStyleBackColor = true;
            this.Pause.Click += new EventHandler(this.Pause_Click);
            // 
            // TerminalForm
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(723, 418);
            this.Controls.Add(this.SplitContainer1);
            this.Name = "TerminalForm";
            this.Text = "Terminal";
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.Panel2.PerformLayout();
            this.SplitContainer1.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal virtual SplitContainer SplitContainer1 { get; set; }

        internal virtual RichTextBox RichTextBox1 { get; set; }

        internal virtual Button Pause { get; set; }

        internal virtual Label ByteCountText { get; set; }

        internal virtual Button ClearButton { get; set; }

        internal virtual Button PPPbutton { get; set; }

        internal virtual CheckBox LocalEchoCB { get; set; }

        internal virtual CheckBox RXcrlfCB { get; set; }

        internal virtual CheckBox ShowHexBox { get; set; }

        internal virtual GroupBox GroupBox1 { get; set; }

        internal virtual ComboBox CB_NewLine { get; set; }

        internal virtual Button Button1 { get; set; }

        internal virtual TextBox TB_SendText { get; set; }
    }
}

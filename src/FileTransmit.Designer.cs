namespace RadioManager
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FileTransmit : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label3 = new System.Windows.Forms.Label();
            characterDelayTextBox = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            lineDelayTextBox = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            fileIconPictureBox = new System.Windows.Forms.PictureBox();
            filePathLabel = new System.Windows.Forms.Label();
            fileNameLabel = new System.Windows.Forms.Label();
            sendButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fileIconPictureBox).BeginInit();
            SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.AutoSize = true;
            GroupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Controls.Add(characterDelayTextBox);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(lineDelayTextBox);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Location = new System.Drawing.Point(12, 112);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(260, 91);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "File Transfer Settings";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(6, 29);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(83, 13);
            Label3.TabIndex = 5;
            Label3.Text = "Character Delay";
            // 
            // characterDelayTextBox
            // 
            characterDelayTextBox.Location = new System.Drawing.Point(126, 26);
            characterDelayTextBox.Name = "characterDelayTextBox";
            characterDelayTextBox.Size = new System.Drawing.Size(100, 20);
            characterDelayTextBox.TabIndex = 4;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(232, 29);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(22, 13);
            Label4.TabIndex = 3;
            Label4.Text = "mS";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(6, 55);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(57, 13);
            Label2.TabIndex = 2;
            Label2.Text = "Line Delay";
            // 
            // lineDelayTextBox
            // 
            lineDelayTextBox.Location = new System.Drawing.Point(126, 52);
            lineDelayTextBox.Name = "lineDelayTextBox";
            lineDelayTextBox.Size = new System.Drawing.Size(100, 20);
            lineDelayTextBox.TabIndex = 1;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(232, 55);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(22, 13);
            Label1.TabIndex = 0;
            Label1.Text = "mS";
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(41, 83);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(202, 23);
            progressBar.TabIndex = 1;
            progressBar.Visible = false;
            // 
            // fileIconPictureBox
            // 
            fileIconPictureBox.Location = new System.Drawing.Point(12, 13);
            fileIconPictureBox.Name = "fileIconPictureBox";
            fileIconPictureBox.Size = new System.Drawing.Size(64, 64);
            fileIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            fileIconPictureBox.TabIndex = 2;
            fileIconPictureBox.TabStop = false;
            // 
            // filePathLabel
            // 
            filePathLabel.AutoEllipsis = true;
            filePathLabel.Location = new System.Drawing.Point(82, 13);
            filePathLabel.Name = "filePathLabel";
            filePathLabel.Size = new System.Drawing.Size(190, 25);
            filePathLabel.TabIndex = 3;
            filePathLabel.Text = @"C:\Path\To\File";
            filePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileNameLabel
            // 
            fileNameLabel.AutoEllipsis = true;
            fileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fileNameLabel.Location = new System.Drawing.Point(82, 45);
            fileNameLabel.Name = "fileNameLabel";
            fileNameLabel.Size = new System.Drawing.Size(190, 32);
            fileNameLabel.TabIndex = 4;
            fileNameLabel.Text = "FileName.txt";
            fileNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // sendButton
            // 
            sendButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sendButton.Location = new System.Drawing.Point(87, 83);
            sendButton.Name = "sendButton";
            sendButton.Size = new System.Drawing.Size(110, 23);
            sendButton.TabIndex = 5;
            sendButton.Text = "Send";
            sendButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            cancelButton.FlatAppearance.BorderSize = 0;
            cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cancelButton.ForeColor = System.Drawing.Color.Red;
            cancelButton.Location = new System.Drawing.Point(249, 83);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(23, 23);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "✘";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Visible = false;
            // 
            // FileTransmit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 212);
            Controls.Add(cancelButton);
            Controls.Add(sendButton);
            Controls.Add(fileNameLabel);
            Controls.Add(filePathLabel);
            Controls.Add(fileIconPictureBox);
            Controls.Add(progressBar);
            Controls.Add(GroupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FileTransmit";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "Send File";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fileIconPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        internal virtual System.Windows.Forms.GroupBox GroupBox1 { get; set; }
        internal virtual System.Windows.Forms.Label Label3 { get; set; }
        internal virtual System.Windows.Forms.TextBox characterDelayTextBox { get; set; }
        internal virtual System.Windows.Forms.Label Label4 { get; set; }
        internal virtual System.Windows.Forms.Label Label2 { get; set; }
        internal virtual System.Windows.Forms.TextBox lineDelayTextBox { get; set; }
        internal virtual System.Windows.Forms.Label Label1 { get; set; }
        internal virtual System.Windows.Forms.ProgressBar progressBar { get; set; }
        internal virtual System.Windows.Forms.PictureBox fileIconPictureBox { get; set; }
        internal virtual System.Windows.Forms.Label filePathLabel { get; set; }
        internal virtual System.Windows.Forms.Label fileNameLabel { get; set; }
        internal virtual System.Windows.Forms.Button sendButton
        {
            get
            {
                return withEventsField_sendButton;
            }
            set
            {
                if (withEventsField_sendButton != null)
                {
                    withEventsField_sendButton.Click -= sendButton_Click;
                }

                withEventsField_sendButton = value;
                if (withEventsField_sendButton != null)
                {
                    withEventsField_sendButton.Click += sendButton_Click;
                }
            }
        }

        private System.Windows.Forms.Button withEventsField_sendButton;
        internal virtual System.Windows.Forms.Button cancelButton
        {
            get
            {
                return withEventsField_cancelButton;
            }
            set
            {
                if (withEventsField_cancelButton != null)
                {
                    withEventsField_cancelButton.Click -= cancelButton_Click;
                }

                withEventsField_cancelButton = value;
                if (withEventsField_cancelButton != null)
                {
                    withEventsField_cancelButton.Click += cancelButton_Click;
                }
            }
        }

        private System.Windows.Forms.Button withEventsField_cancelButton;
    }
}

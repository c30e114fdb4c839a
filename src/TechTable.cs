/*
 * Shows a top-most window with a grid of parameter and value rows that a user can send to a
 * connected radio through the Manager form's comm pipe, and keeps those rows in an XML file
 * between sessions. On Load the form reads DataGridSettings.xml into a list of GridRowValue
 * entries and puts each one back at its saved row index, while Save Table rebuilds that list from
 * every grid row and writes it out again. Clicking a Send cell passes the row to SendGridValue,
 * which either writes the value raw after expanding escape pairs and 0xNN hex codes, or writes
 * "parameter value" followed by a carriage return. AddDefaultValueRow lets other code fill the
 * grid from comma-separated text, and the White button clears the row highlights.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace RadioManager
{
    /// <summary>
    /// InitializeComponent builds and lays out the controls; each control property that has a
    /// handler moves its event subscription whenever the control is assigned.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class TechTable : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and base.Dispose still runs in
            // the finally block if that throws.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            SplitContainer1 = new System.Windows.Forms.SplitContainer();
            ValuesGrid = new System.Windows.Forms.DataGridView();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            BUT_Save = new System.Windows.Forms.Button();
            WhiteButton = new System.Windows.Forms.Button();
            Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Send = new System.Windows.Forms.DataGridViewButtonColumn();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ValuesGrid).BeginInit();
            SuspendLayout();
            // 
            // SplitContainer1
            // 
            SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainer1.Location = new System.Drawing.Point(0, 0);
            SplitContainer1.Name = "SplitContainer1";
            SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            SplitContainer1.Panel1.Controls.Add(ValuesGrid);
            // 
            // SplitContainer1.Panel2
            // 
            SplitContainer1.Panel2.Controls.Add(Label3);
            SplitContainer1.Panel2.Controls.Add(Label2);
            SplitContainer1.Panel2.Controls.Add(Label1);
            SplitContainer1.Panel2.Controls.Add(BUT_Save);
            SplitContainer1.Panel2.Controls.Add(WhiteButton);
            SplitContainer1.Size = new System.Drawing.Size(330, 333);
            SplitContainer1.SplitterDistance = 272;
            SplitContainer1.TabIndex = 0;
            // 
            // ValuesGrid
            // 
            ValuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ValuesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Parameter, Value, Send });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            ValuesGrid.DefaultCellStyle = dataGridViewCellStyle6;
            ValuesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            ValuesGrid.Location = new System.Drawing.Point(0, 0);
            ValuesGrid.Name = "ValuesGrid";
            ValuesGrid.Size = new System.Drawing.Size(330, 272);
            ValuesGrid.TabIndex = 0;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label3.Location = new System.Drawing.Point(59, 8);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(173, 12);
            Label3.TabIndex = 4;
            Label3.Text = "If Parameter = \"ASCII\" value can include:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label2.Location = new System.Drawing.Point(94, 34);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(69, 12);
            Label2.TabIndex = 3;
            Label2.Text = "0xNN for binary";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Label1.Location = new System.Drawing.Point(94, 21);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(61, 12);
            Label1.TabIndex = 2;
            Label1.Text = "\\s \\x \\e \\t \\r \\n ";
            // 
            // BUT_Save
            // 
            BUT_Save.Location = new System.Drawing.Point(253, 8);
            BUT_Save.Name = "BUT_Save";
            BUT_Save.Size = new System.Drawing.Size(59, 42);
            BUT_Save.TabIndex = 1;
            BUT_Save.Text = "Save Table";
            BUT_Save.UseVisualStyleBackColor = true;
            // 
            // WhiteButton
            // 
            WhiteButton.Location = new System.Drawing.Point(9, 27);
            WhiteButton.Name = "WhiteButton";
            WhiteButton.Size = new System.Drawing.Size(71, 23);
            WhiteButton.TabIndex = 0;
            WhiteButton.Text = "White";
            WhiteButton.UseVisualStyleBackColor = true;
            // 
            // Parameter
            // 
            Parameter.HeaderText = "Parameter";
            Parameter.Name = "Parameter";
            // 
            // Value
            // 
            Value.HeaderText = "Value";
            Value.Name = "Value";
            Value.Width = 130;
            // 
            // Send
            // 
            Send.HeaderText = "Send";
            Send.Name = "Send";
            Send.Text = "SEND";
            Send.Width = 50;
            // 
            // TechTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(330, 333);
            Controls.Add(SplitContainer1);
            Name = "TechTable";
            Text = "Tech Table";
            TopMost = true;
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            SplitContainer1.Panel2.PerformLayout();
            SplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ValuesGrid).EndInit();
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _SplitContainer1; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _SplitContainer1 = value; }
        }
        private System.Windows.Forms.SplitContainer _SplitContainer1;
        /// <summary>
        /// Assigning the grid detaches CellContentClick from the old grid and attaches it to the
        /// new one, so the assignment in InitializeComponent is what wires the handler;
        /// WhiteButton, BUT_Save and Label3 follow the same pattern.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridView ValuesGrid
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ValuesGrid; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DataGridViewCellEventHandler value_1 = ValuesGrid_CellContentClick;
                if (_ValuesGrid != null)
                {
                    _ValuesGrid.CellContentClick -= value_1;
                }
                _ValuesGrid = value;
                if (_ValuesGrid != null)
                {
                    _ValuesGrid.CellContentClick += value_1;
                }
            }
        }
        private System.Windows.Forms.DataGridView _ValuesGrid;
        internal virtual System.Windows.Forms.Button WhiteButton
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _WhiteButton; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_1 = WhiteButton_Click;
                if (_WhiteButton != null)
                {
                    _WhiteButton.Click -= value_1;
                }
                _WhiteButton = value;
                if (_WhiteButton != null)
                {
                    _WhiteButton.Click += value_1;
                }
            }
        }
        private System.Windows.Forms.Button _WhiteButton;
        internal virtual System.Windows.Forms.Button BUT_Save
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _BUT_Save; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_1 = BUT_Save_Click;
                if (_BUT_Save != null)
                {
                    _BUT_Save.Click -= value_1;
                }
                _BUT_Save = value;
                if (_BUT_Save != null)
                {
                    _BUT_Save.Click += value_1;
                }
            }
        }
        private System.Windows.Forms.Button _BUT_Save;
        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }
        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }
        private System.Windows.Forms.Label _Label2;
        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Label3; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_1 = Label3_Click;
                if (_Label3 != null)
                {
                    _Label3.Click -= value_1;
                }
                _Label3 = value;
                if (_Label3 != null)
                {
                    _Label3.Click += value_1;
                }
            }
        }
        private System.Windows.Forms.Label _Label3;
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Parameter
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Parameter; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Parameter = value; }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _Parameter;
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Value
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Value; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Value = value; }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _Value;
        internal virtual System.Windows.Forms.DataGridViewButtonColumn Send
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _Send; }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Send = value; }
        }
        private System.Windows.Forms.DataGridViewButtonColumn _Send;


        /// <summary>
        /// In-memory copy of the saved rows; it stays null until Load runs, and BUT_Save_Click does
        /// nothing while it is null.
        /// </summary>
        public List<GridRowValue> MyCommands;
        /// <summary>
        /// A relative file name, so both reading and saving resolve it against the process's
        /// current directory.
        /// </summary>
        public string GricValFname = "DataGridSettings.xml";

        public TechTable()
            : base()
        {
            // Load is hooked before InitializeComponent, but the handler runs only when the form
            // is first shown, by which time the grid exists.
            Load += DefaultValues_Load;

            //This call is required by the designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call.
        }

        private void DefaultValues_Load(object sender, EventArgs e)
            // clear the controls
        {

            // first load my Saved things
            MyCommands = new List<GridRowValue>();
            {
                XMLsaver saver = null;
                // now restore the saved state
                int HighRowNumber = 0;
                // Any failure in reading or filling, such as a malformed file or a row index the
                // grid cannot reach, is swallowed and leaves whatever rows were filled so far.
                try
                {
                    if (My.MyProject.Computer.FileSystem.FileExists(GricValFname))
                    {
                        saver = new XMLsaver();
                        object Obj = MyCommands;

                        saver.RestoreXMLobject(GricValFname, ref Obj);
                        // RestoreXMLobject hands its result back through the ref object, so it is
                        // cast back to the list type here.
                        MyCommands = (List<GridRowValue>)Obj; // restore it

                        if (MyCommands.Count > 0) // check for empty list
                        {
                            // get max used rows
                            foreach (var command in MyCommands)
                            {
                                // The highest saved RowNumber decides how many grid rows must
                                // exist before filling.
                                if (command.RowNumber > HighRowNumber)
                                    HighRowNumber = command.RowNumber;
                            }

                            // add more rows if we need to 
                            ValuesGrid.Rows.Clear();
                            // The grid keeps a trailing new-row placeholder, so Count - 1 is the
                            // number of real rows. Rows are added until index HighRowNumber
                            // exists, with a cap of 100 rows. Example: with HighRowNumber 3, Clear
                            // leaves Count 1, three Adds bring it to 4, and Rows[3] is valid. A
                            // saved RowNumber of 100 or more indexes past the end, and the catch
                            // then ends the fill.
                            while (ValuesGrid.Rows.Count - 1 < HighRowNumber & ValuesGrid.Rows.Count < 100)
                            {
                                ValuesGrid.Rows.Add();
                            }

                            // now fill
                            foreach (var rowValue in MyCommands)
                            {
                                // Null texts from the file become empty strings before they are
                                // put into the cells.
                                if (rowValue.CommandText == null)
                                    rowValue.CommandText = "";
                                if (rowValue.ParamText == null)
                                    rowValue.ParamText = "";
                                ValuesGrid.Rows[rowValue.RowNumber].Cells[0].Value = rowValue.CommandText;
                                ValuesGrid.Rows[rowValue.RowNumber].Cells[1].Value = rowValue.ParamText;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                { // no file
                }
            }
        }

        /// <summary>
        /// Removes every row except the grid's trailing new-row, so AddDefaultValueRow can refill
        /// it.
        /// </summary>
        public void InitDefaultGrid()
        // clear all the rows in the default grid
        {
            ValuesGrid.Rows.Clear();
        }

        public void AddDefaultValueRow(string R)
            // take in a string like this 
            // Call, 220.000
            // and make a row in the Initial Settings table
            // preceeded by a comma if we want both raw
            // and parameter commands in the table
        {
            // The trimmed input must be at least four characters long; shorter lines, including
            // blank ones, add nothing.
            R = R.Trim();
            if (R.Length > 3) // 4 bytes needed to pass
            {

                // strip leading comma
                if (Operators.CompareString(Strings.Left(R, 1), ",", false) == 0)
                    R = Strings.Right(R, R.Length - 1); // strip leading comma


                try // error checking here to avoid bombing app if INI file is corrupt
                {
                    ValuesGrid.Rows.Add();
                    // Rows.Add inserts the row before the trailing new-row placeholder, so the row
                    // just added sits at Count - 2.
                    DataGridViewRow row = ValuesGrid.Rows[ValuesGrid.Rows.Count - 2];

                    // get first parameter in row and put in parameter column
                    row.Cells["Parameter"].Value = INIsubs.GetWordInString(R, 1);

                    // get second parameter in row and put in value column
                    row.Cells["Value"].Value = INIsubs.GetWordInString(R, 2);

                    // put "send" in 3rd column
                    row.Cells["Send"].Value = "Send";
                }
                catch (System.Exception ex)
                {
                } // ignore bad rows
            }
        }


        private void ValuesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        // initial settings button was clicked
        // columns are Parameter, Value and SEND in that order
        {

            // ColIndex receives the clicked row index and RowIndex the column index, and the rest
            // of the method uses them that way. RowIndex == 2 therefore picks the Send column, and
            // ColIndex picks the row, which is -1 for header clicks.
            int ColIndex = e.RowIndex;
            int RowIndex = e.ColumnIndex;

            // A header click with index -1 also passes this test, so the terminal clearing below
            // still happens for it.
            if (ValuesGrid.Rows.Count > ColIndex) // prevent crashing when deleting cell
            {

                // clear the terminal first
                if (My.MyProject.Forms.Manager.MyCommPipe.Connected())
                {
                    // This runs on any click inside the grid, not only on Send clicks.
                    My.MyProject.Forms.Manager.TerminalWindow.Text = "";
                }

                if (RowIndex == 2)
                { // send command in cell 2
                    // Header clicks give -1 and are not sent.
                    if (ColIndex >= 0)
                        this.SendGridValue(ValuesGrid.Rows[ColIndex]);
                }

                // ignore -1s
                if (ColIndex >= 0)
                {
                    // mark the selected row
                    ValuesGrid.Rows[ColIndex].Cells[0].Style.BackColor = Color.LightSkyBlue;
                }
            }
        }


        private void SendGridValue(DataGridViewRow dgr)
        // send the contents of value or parameter
        // search the passed row for the contents from the termainal comm
        // handle with or without parameter specification - specifically for FORCE command
        // example: if value contains "force TX" parameter is empty
        // example: parameter = force value = TX
        {
            int Timeout = 0;

            // Nothing is sent unless the pipe is connected and this form is visible; the &
            // operator evaluates both checks.
            if (My.MyProject.Forms.Manager.MyCommPipe.Connected() & this.Visible)
            {
                // get parameter - either what user put in parameter list or ASCII
                string ParamName;
                if (dgr.Cells["Parameter"].Value != null)
                    ParamName = Conversions.ToString(dgr.Cells["Parameter"].Value);
                else
                    ParamName = "";

                // get command or value
                string sToSend = Conversions.ToString(dgr.Cells["Value"].Value);
                // A null cell gives an empty string to send.
                if (dgr.Cells["Value"].Value == null)
                    sToSend = "";


                // convert embedded ASCII codes
                if (ParamName.Length == 0 || ParamName.ToUpper().Trim() == "ASCII" || ParamName.ToUpper().Trim() == "RAW")
                {
                    // In ASCII or RAW mode, or when no parameter is given, each backslash escape
                    // pair in the value is replaced by a single control code through
                    // Subs.ReplaceControl.
                    Subs.ReplaceControl(ref sToSend, @"\n", 10); // LF
                    Subs.ReplaceControl(ref sToSend, @"\r", 13); // CR
                    Subs.ReplaceControl(ref sToSend, @"\t", 4);
                    Subs.ReplaceControl(ref sToSend, @"\e", 3);
                    Subs.ReplaceControl(ref sToSend, @"\x", 2); // STX = 2
                    Subs.ReplaceControl(ref sToSend, @"\s", 1);

                    // convert Hex ASCII Codes
                    int HexNumPtr = Strings.InStr(sToSend, "0x");
                    // Each pass replaces the first "0x" and the two characters after it with one
                    // character. Timeout stops the loop after 50 passes, and a failed conversion
                    // ends it by setting HexNumPtr to 0.
                    while (HexNumPtr > 0 && (ParamName.Length == 0 || ParamName.ToUpper().Trim() == "ASCII" || ParamName.ToUpper().Trim() == "RAW") && Timeout < 50)
                    {
                        Timeout++;
                        // InStr is 1-based, so the two hex digits start at HexNumPtr + 2; the
                        // appended "0000" keeps Mid from running short when "0x" ends the text.
                        string sAsciiToConvert = Strings.Mid(sToSend + "0000", HexNumPtr + 2, 2);
                        int IntAscii;
                        try
                        {
                            IntAscii = Subs.HexAsciiToInt(ref sAsciiToConvert);
                            // Example: in "A0x41B", HexNumPtr is 2 and the digits are "41"; Left
                            // keeps "A", Right keeps 6 - 5 = 1 character "B", so the result is
                            // "A", then the converted character, then "B".
                            sToSend = Strings.Left(sToSend, HexNumPtr - 1) + Conversions.ToString(Strings.Chr(IntAscii)) + Strings.Right(sToSend, sToSend.Length - (HexNumPtr + 3));
                            HexNumPtr = Strings.InStr(sToSend, @"0x");
                        }
                        catch (System.Exception ex)
                        {
                            HexNumPtr = 0;
                        }
                    }
                }



                // send out the commmand
                if (ParamName.Length == 0 || ParamName.ToUpper().Trim() == "ASCII" || ParamName.ToUpper().Trim() == "RAW") // send ASCII value only
                    My.MyProject.Forms.Manager.MyCommPipe.Write(ref sToSend);
                else // send TXT COMMAND <ParameterName> <Value(VALUES IF FROM ASCII)>
                {
                    // A named parameter goes out as "parameter value" plus a carriage return, for
                    // example Parameter force and Value TX send "force TX\r". Escape pairs and hex
                    // codes are not expanded in this mode.
                    string sCommand = ParamName + " " + sToSend + "\r";
                    My.MyProject.Forms.Manager.MyCommPipe.Write(ref sCommand);
                }
            }
        }

        /// <summary>
        /// Resets the column 0 background of every row, including the new-row placeholder, which
        /// undoes the LightSkyBlue marking from cell clicks.
        /// </summary>
        private void WhiteButton_Click(object sender, EventArgs e)
        // clear all the selected colors
        {
            int RowIndex = 0;
            int LastRow = ValuesGrid.Rows.Count - 1;
            for (RowIndex = 0; RowIndex <= LastRow; RowIndex++)
            {
                // The try around each row lets the loop go on if one row fails.
                try
                {
                    ValuesGrid.Rows[RowIndex].Cells[0].Style.BackColor = Color.White;
                }
                catch (System.Exception ex)
                { // missing last row.. fine
                }
            }
        }


        /// <summary>
        /// Rebuilds MyCommands from scratch with one entry per grid row and that row's index as
        /// RowNumber. Empty rows are saved too, so Load can put each entry back at the same
        /// position.
        /// </summary>
        private void BUT_Save_Click(object sender, EventArgs e)
            // save to disk the values of all rows in the XML file
            // read whole table here into memory before writing
        {
            GridRowValue NewRow;

            // save the contents of the grid to memory first
            if (!(MyCommands == null))
            {
                try
                {
                    MyCommands.Clear(); // clear the commands
                    int RowIndex = 0;
                    // The loop includes the last index, which is the trailing new-row placeholder.
                    int LastRow = ValuesGrid.Rows.Count - 1;
                    for (RowIndex = 0; RowIndex <= LastRow; RowIndex++)
                    {
                        try
                        {
                            NewRow = new GridRowValue();
                            NewRow.CommandText = Conversions.ToString(ValuesGrid.Rows[RowIndex].Cells[0].Value);
                            NewRow.ParamText = Conversions.ToString(ValuesGrid.Rows[RowIndex].Cells[1].Value);
                            NewRow.RowNumber = RowIndex;
                            MyCommands.Add(NewRow);
                        }
                        catch (System.Exception ex)
                        { // skip missing last row
                        }
                    }
                }
                catch (System.Exception ex)
                { // nothing to do here
                }



                // finally save the setting in XML
                if (MyCommands.Count > 0)
                {
                    // The file is written only when at least one row was collected; write errors
                    // are swallowed, so a failed save shows no message.
                    XMLsaver saver = new XMLsaver();
                    try
                    {
                        {
                            XMLsaver withBlock = saver;
                            object Obj = MyCommands;
                            System.Type ObjType = MyCommands.GetType();
                            withBlock.SaveToXML(GricValFname, ref Obj, ref ObjType);
                            // SaveToXML takes the list by ref, so whatever it hands back is cast
                            // to the list type again.
                            MyCommands = (List<GridRowValue>)Obj;
                        }
                    }
                    // Catch any exceptions not already handled by XMLsaver()
                    catch (System.Exception ex)
                    {
                    }

                    saver = null;
                }
            }
        }

        private void Label3_Click(object sender, EventArgs e)
        {
        }
    }

    /// <summary>
    /// One saved grid row: CommandText holds the Parameter column (cell 0), ParamText holds the
    /// Value column (cell 1), and RowNumber is the grid index the row is restored to.
    /// </summary>
    public class GridRowValue
    // each of the rows is stored here as the parameter row and the value - for XML file save
    {
        public string CommandText, ParamText;
        public int RowNumber;

        /// <summary>
        /// Starts with empty texts and row 0, so a new entry never holds null text.
        /// </summary>
        public GridRowValue()
        {
            CommandText = "";
            ParamText = "";
            RowNumber = 0;
        }


        /// <summary>
        /// Sets CommandText, ParamText and RowNumber from the three arguments in that order.
        /// </summary>
        public GridRowValue(string C, string P, int R)
        {
            CommandText = C;
            ParamText = P;
            RowNumber = R;
        }
    }
}

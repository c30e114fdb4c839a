using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RadioManager.My;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace RadioManager
{
	/// <summary>
	/// Module members are called without a class prefix from the rest of the program, so every
	/// member here is static.
	/// </summary>
	[StandardModule()]
    public sealed  class Communications
    {

        /// <summary>
        /// Lists only the ports from COM1 to COM&lt;MaxPortsToScan&gt; that could actually be
        /// opened, then always adds the two TCP choices at the end. Scanning 32 ports means 32 open
        /// attempts.
        /// </summary>
        public static void LoadComPortBox( System.Windows.Forms.ComboBox LB, int MaxPortsToScan)
        {
            // This counts the ports added so far and is kept as a string. It is also the index of
            // the next entry, so it starts at 0.
            string LoadCount = Convert.ToString(0);

            // This function scans for comm ports and returns their
            // values into the supplied listbox
            LB.Items.Clear();

            // One SerialPort object is reused for every probe, so it must be closed before the
            // name changes and after each attempt.
            SerialPort InitTestPort = new SerialPort();

            for (int i = 1; i <= MaxPortsToScan; i++)
            {
                // Make sure it is closed before trying to open it again
                try
                {
                    InitTestPort.Close();
                }

                catch (Exception ex)
                {
                }

                // Try to open the port
                try
                {
                    // PortName cannot be changed while the port is open, so it is closed again
                    // here.
                    InitTestPort.Close();

                    string PortNum = "COM" + Strings.Trim(Conversion.Str(i));

                    // The status text is repainted on every pass because the scan runs on the UI
                    // thread and each failed open can take a while.
                    MyProject.Forms.Manager.StatusTextTop.Text = "Search for :" + PortNum;
                    MyProject.Forms.Manager.Update();
                    MyProject.Forms.Manager.Refresh();

                    InitTestPort.PortName = PortNum;

                    // A port that is missing or in use throws here, so it is not added to the
                    // list.
                    InitTestPort.Open();

                    if (InitTestPort.IsOpen)
                    {
                        LB.Items.Add(PortNum);
                        // Selects the entry just added, so after the scan the last port that
                        // opened stays selected.
                        LB.SelectedIndex = Conversions.ToInteger(LoadCount);
                        // This is overwritten on each success, so only the last opened port number
                        // remains.
                        LB.ValueMember = Conversions.ToString(i);
                        LoadCount = Conversions.ToString(Conversions.ToDouble(LoadCount) + 1);
                    }
                }
                
                // If the port cannot be opened (in use)
                catch (Exception ex)
                {
                }

                try
                {
                    // The probe port is closed even after a failed open, so no port is left held
                    // once the scan ends.
                    InitTestPort.Close();
                }
                
                
                catch (Exception ex)
                {
                }
            
            }

            // Add the last 2 options
            LB.Items.Add("TCP Client");
            // These texts must match TCPCLIENT_TXT and TCPSERVER_TXT in Declarations wherever the
            // selection is compared.
            LB.Items.Add("TCP Server");
        }
        
        /// <summary>
        /// Handles one received buffer byte by byte. Each byte goes to every open view, and the
        /// line buffer Declarations.Lines is built up. Lines are split on CR, a colon may finish a
        /// prompt, and backspace edits the current line. An empty array skips the loop and writes
        /// only an empty string to the terminal.
        /// </summary>
        public static void ProcessNewData(byte[] SomeNewBytes)
        {
            ///' This function gets called from the gloal_event in the manager
            ///' (i.e., when we know that we have received new bytes)

            string ThisLine = "";
            char TheChar = default(char);
            int AsciiChar = new int();
            byte ByteChar;
            
            //''converts  characters into printable format

            try
            {
                // Gives Length - 1, so the loop runs over every index; for an empty array it is -1
                // and the loop never runs.
                int loopTo = Conversions.ToInteger((Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(SomeNewBytes.Length, 1)));
                for (int j = 0; j <= loopTo; j++)
                {
                    try
                    {
                        ByteChar = SomeNewBytes[j];
                        // Each byte 0 to 255 becomes the char with the same code, one char per
                        // byte.
                        TheChar = Convert.ToChar(SomeNewBytes[j]);

                        if (ByteChar == 0)
                        {
                            ByteChar = 0;
                        }

                        Manager.myWMXform.InputWMXchars(ByteChar);
                        
                        
                        AsciiChar = Strings.Asc(TheChar);

                        // Counts every byte, printable or not.
                        Declarations.NewComms.TotalBytes = Declarations.NewComms.TotalBytes + 1;

                        if (MyProject.Forms.SerialViewer.Visible)
                        {
                            // show the original characters and ascii decimal values
                            MyProject.Forms.SerialViewer.UpdateRXviewer(TheChar, AsciiChar);
                        }


                        // Add any RX bytes to terminal
                        Declarations.MyTerminal.AddText(ref ByteChar);
                        
                        // Give this data to the Manager's BERT form, if the windows exist
                        if (MyProject.Forms.Manager.MyBERT != null)
                        {
                            MyProject.Forms.Manager.MyBERT.AddText(ref ByteChar);
                        }


                        if (MyProject.Forms.Manager.MyDisplayParser != null)
                        {
                            MyProject.Forms.Manager.MyDisplayParser.AddText(ref ByteChar);
                        }

                        // Give this data to the Firmware Update Xmodem function is required
                        if (MyProject.Forms.Manager.MyFirmwareUpdate != null)
                        {
                            if (MyProject.Forms.Manager.MyFirmwareUpdate.MyXmodem != null)
                            {
                                MyProject.Forms.Manager.MyFirmwareUpdate.MyXmodem.NewCharIn(ref ByteChar);
                            }
                        }

                    // Add the data to any created log file
                    if (Manager.MyLogger != null)
                        {
                        Manager.MyLogger.LogByte(ByteChar);
                    }
                    
                        // The on-screen copy is cut back so the text box does not slow down as it
                        // grows.
                        MyProject.Forms.Manager.TextBoxCommchars.AppendText(Conversions.ToString(TheChar));
                        // keep the total characters in the text box small to 
                        // keep performance high
                        if (Strings.Len(MyProject.Forms.Manager.TextBoxCommchars.Text) > 5000)
                        {
                            // For example, once it reaches 5001 chars it is cut to the last 4000,
                            // so it grows again by about 1000 before the next cut.
                            MyProject.Forms.Manager.TextBoxCommchars.Text = Strings.Right(MyProject.Forms.Manager.TextBoxCommchars.Text, 4000);
                        }
                    }
                    
                    catch (Exception ex)
                    {
                    }

                    // This line parsing is outside the inner try, so a failing view does not stop
                    // the byte from being parsed.
                    switch (AsciiChar)
                    {
                        
                        
                        // CR ends a line. The response is only classified once at least one line
                        // exists.
                        case 13:

                        {
                            // Declarations.NewComms is a struct, so withBlock is a copy; it is
                            // only read here, and every write goes to the field itself.
                            var withBlock = Declarations.NewComms;
                                ThisLine = ThisLine + Conversions.ToString(TheChar);
                                if (withBlock.TotalLines > 0)
                                {
                                    // got a carriage return
                                    // if the next values is a CR/LF (10) the that means that the command is finished
                                    Declarations.NewComms.GotEOL = true;


                                    // "OK" must match the whole line and its case.
                                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Declarations.Lines[Declarations.NewComms.TotalLines], "OK", false) == 0)
                                    {
                                    Declarations.NewComms.Response = Declarations.RadioResponses.GotOK;
                                }
                                // A bootloader banner or the RVBL> prompt anywhere in the line
                                // counts as the bootloader response.
                                if (Declarations.Lines[Declarations.NewComms.TotalLines].Contains("Bootload") | Declarations.Lines[Declarations.NewComms.TotalLines].Contains("RVBL>"))
                                {
                                    Declarations.NewComms.Response = Declarations.RadioResponses.GotBootloadPrompt;
         
                                    
                                    // If we are trying to connect to keep the radio in bootloader then we need to alert the firmwareupdate class
                                    if (MyProject.Forms.Manager.MyFirmwareUpdate != null)
                                    {
                                        MyProject.Forms.Manager.MyFirmwareUpdate.HearTheBootloader = true;
                                    }
                                }
                                // The checks run in order and each later match overwrites
                                // Response. A line containing both TIMEOUT and ERROR text
                                // therefore ends up as GotError.
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Declarations.Lines[Declarations.NewComms.TotalLines], "TIMEOUT", false) == 0)
                                {
                                    Declarations.NewComms.Response = Declarations.RadioResponses.GotTIMEOUT;
                                }
                                // ERROR is found in any case and anywhere in the line.
                                if (Strings.InStr(Declarations.Lines[Declarations.NewComms.TotalLines].ToUpper(), "ERROR", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                                {
                                    Declarations.NewComms.Response = Declarations.RadioResponses.GotError;
                                }
                                // The </RPR> check is last, so the end of an RPR block wins over
                                // any earlier match on the same line.
                                if (Strings.InStr(Declarations.Lines[Declarations.NewComms.TotalLines].ToUpper(), "</RPR>", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                                {
                                    Declarations.NewComms.Response = Declarations.RadioResponses.GotEndRPR;
                                    Declarations.NewComms.GotRPR = true;
                                    Declarations.NewComms.GotEOL = true;
                                }

                            }
                            break;
                        }
                        
                        
                        // 
                        // ]:(colon)signals the END of a text line in a CLI cmds/response.
                        // 
                        
                        
                        case 58:
                        
                        {
                            // 
                            // END OF TEXT RESPONSE
                            // 
                            ThisLine = ThisLine + Conversions.ToString(TheChar);
                            // A colon continues the current line and does not end it, so text
                            // after a prompt stays on the same line.
                            Declarations.NewComms.GotEOL = false;

                            // this could be a NEW RESPONSE line (use same index)
                            if (Declarations.Lines[Declarations.NewComms.TotalLines].Length < 200)
                            {
                                // prevent overloading (this could be an overrun !!!)
                                Declarations.Lines[Declarations.NewComms.TotalLines]
                                          = Declarations.Lines[Declarations.NewComms.TotalLines]
                                          + Conversions.ToString(TheChar);

                                // for debugging
                                Declarations.NewComms.InputBytes
                                          = Declarations.NewComms.InputBytes
                                          + Conversions.ToString(TheChar);
                            }
                            // 
                            // Check for PASSWORD prompt. This prompt does not include an EOL, so look for it
                            // anytime we get a :
                            // 
                            if (Strings.InStr(Declarations.Lines[Declarations.NewComms.TotalLines].ToUpper(), "password:".ToUpper(), Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                            {
                                // got password prompt
                                Declarations.NewComms.GotPASSprompt = true;
                            }
                            break;
                        }
                        
                        
                        // LF is dropped. CR alone marks the end of a line, so CR/LF and a bare CR
                        // split lines the same way.
                        case 10:

                        // (LF)sent by the terminal, ignored
                        {
                            break;
                        }
                        
                        
                        // 
                        // (^H)sent from host (best to change terminal settings
                        // so that this never gets sent to the radio)
                        // i.e., Edit, Line Edit, Auto LF after Enter
                        // Edit, Line Edit, Strip Backspace
                        // 
                        
                        case 8:

                        {
                            // back space
                            if (Declarations.Lines[Declarations.NewComms.TotalLines].Length > 0)
                            {
                                // Removes the last stored char, so the buffer matches what a
                                // terminal would show.
                                Declarations.Lines[Declarations.NewComms.TotalLines]
                                          = Declarations.Lines[Declarations.NewComms.TotalLines].Remove(
                                                         Declarations.Lines[Declarations.NewComms.TotalLines].Length - 1, 1);
                            }
                            break;
                        }
                        
                        
                        // 
                        // Ignore everything else below CR
                        // 
                        
                        
                        default:
                        {
                            // anything above CR is text of some kind
                            if (AsciiChar > 13)
                            {
                            // Control chars below CR, other than backspace and LF, are never
                            // stored.
                            ThisLine = ThisLine + Conversions.ToString(TheChar);
                            // Line 0 is never filled by this path; stored lines start at index 1.
                            if (Declarations.NewComms.TotalLines == 0)
                            {
                                // start this as a NEW LINE
                                Declarations.NewComms.TotalLines = 1;
                                // Lines are only started here and at the next line, so slot 1 is
                                // emptied before it is first used.
                                Declarations.Lines[Declarations.NewComms.TotalLines] = "";
                            }
                            // end previous line and start new one
                            if (Declarations.NewComms.GotEOL & Declarations.NewComms.TotalLines < Declarations.Lines.GetUpperBound(0))
                            {
                                Declarations.NewComms.TotalLines = Declarations.NewComms.TotalLines + 1;
                                Declarations.Lines[Declarations.NewComms.TotalLines] = "";
                            }

                            // prevent overloading (this could be an overrun !!!)
                            if (Declarations.Lines[Declarations.NewComms.TotalLines].Length < 200)
                            {
                                Declarations.Lines[Declarations.NewComms.TotalLines]
                                          = Declarations.Lines[Declarations.NewComms.TotalLines]
                                          + Conversions.ToString(TheChar);

                                // for debugging
                                Declarations.NewComms.InputBytes
                                          = Declarations.NewComms.InputBytes
                                          + Conversions.ToString(TheChar);
                            }

                            // got a new character so reset EOL to look for NEW lines
                            Declarations.NewComms.GotEOL = false;
                            }
                            break;
                        }
                    }
                }


                // To see RAW data as raw ascii, we need to decode as straight ascii
                // and write it to the terminal display
                MyProject.Forms.Manager.TerminalWindow.WriteText(Encoding.GetEncoding(28591).GetString(SomeNewBytes));
                
                // The grid is refreshed once per buffer, not once per byte.
                if (MyProject.Forms.SerialViewer.Visible)
                {
                    MyProject.Forms.SerialViewer.DataGridViewRX.Refresh();
                }
            }

            
            // some unknown error
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Does nothing; callers get no effect from it.
        /// </summary>
        public static void ProcessCommandQueue()
        {
        }
    }

}

/*
 * Reads and writes the manager's text configuration, where each line holds a key followed by a
 * comma-separated value, and loads or saves a TornetoModel through XMLsaver. LoadConfig reads the
 * file line by line and passes each line to IniParse. IniParse takes the first word as a
 * case-insensitive key and pushes the value into Declarations and into controls and the comm pipe
 * on the Manager form. SaveConfig writes those values back from the same places. GetCSWord,
 * GetCSInt and CountCSWords split the lines. LoadConfig and SaveConfig both use file number 2, so
 * their calls must not overlap.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public static class INIsubs
    {
        public static void LoadProductConfigXML(string Fname, ref TornetoModel rd)
        {
            //load a product config file
            XMLsaver XMLhandler = new XMLsaver();
            // rd is boxed into obj so RestoreXMLobject can replace it by reference; any exception,
            // including a failed cast back, is dropped and leaves rd as it was passed in.
            try
            {                //use .NET to restore the object
                object obj = rd;
                XMLhandler.RestoreXMLobject(Fname, ref obj);
                rd = (TornetoModel)obj;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            XMLhandler = null;
        }

        //Save the manager.ini file
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void SaveConfig(string ConfigFile)
        {
            try
            {
                // File number 2 is shared with LoadConfig; the close in the catch releases it if
                // any write fails partway. The folder is made first: where "My Documents" under
                // USERPROFILE is not a real folder (Mono), nothing else creates it.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ConfigFile));
                // Output mode creates the file or truncates an existing one.
                FileSystem.FileOpen(2, ConfigFile, OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
                FileSystem.PrintLine(2, "MANAGER Configuration file");
                FileSystem.PrintLine(2, "SavedOn, " + DateAndTime.DateString + ", " + DateAndTime.TimeString);
                FileSystem.PrintLine(2, "SerPortNum, " + Declarations.ManagerIOport);
                FileSystem.PrintLine(2, "SerBaud, " + My.MyProject.Forms.Manager.MyCommPipe.COMbaud.ToString());
                // The model is passed as a second print item instead of being concatenated, so the
                // runtime pads it away from the "MODEL, " label; GetCSWord and the MODEL branch
                // trim the value when it is read back.
                FileSystem.PrintLine(2, "MODEL, ", Strings.Trim(My.MyProject.Forms.Manager.ModelNumBox.Text));
                // Read back by the AutoDetectRadio branch through GetCSInt, whose Trim and Val
                // absorb the leading space that Str gives non-negative numbers.
                FileSystem.PrintLine(2, "AutoDetectRadio, " + Conversion.Str(Subs.IsTrue(My.MyProject.Forms.Manager.AutoDetect.Checked)));
                FileSystem.PrintLine(2, "FactoryFunctions, " + Conversion.Str(Subs.IsTrue(Declarations.FactoryFunctions)));
                FileSystem.PrintLine(2, "CommMode, " + Declarations.ManagerCommMode);
                FileSystem.PrintLine(2, "HostIP, " + Declarations.HostIPaddress);
                FileSystem.PrintLine(2, "HostPort, " + Declarations.HostPortNumber);
                FileSystem.PrintLine(2, "FirmwareLocation, " + FirmwareUpdate.DirectoryName);

                // "END" and "SavedOn" match no branch in IniParse, so loading skips them.
                FileSystem.PrintLine(2, "END");
                FileSystem.FileClose(2);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                FileSystem.FileClose(2);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// IniParse also accepts MyCompanyName and RadioModel, which SaveConfig never writes;
        /// unknown keys are ignored.
        /// </summary>
        public static void IniParse(string AL)
        {
            // Key matching is case-insensitive, because both sides are uppercased, e.g. "serbaud,
            // 9600" gives "SERBAUD", matching SerBaud.
            string ALuc = Strings.Trim(Strings.UCase(Conversions.ToString(GetCSWord(AL, 1))));

            if (Operators.CompareString(ALuc, Strings.UCase("HostIP"), false) == 0)
            {
                Declarations.HostIPaddress = Conversions.ToString(GetCSWord(AL, 2));
                My.MyProject.Forms.Manager.MyCommPipe.HostIP = Declarations.HostIPaddress;
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("HostPort"), false) == 0)
            {
                // The checked cast throws for values outside int range; IniParse does not catch
                // it, so LoadConfig's error prompt reports the line.
                Declarations.HostPortNumber = checked((int)GetCSInt(AL, 2));
                My.MyProject.Forms.Manager.MyCommPipe.HostPort = Declarations.HostPortNumber;
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("MyCompanyName"), false) == 0)
            {
                Declarations.MyCompanyName = Conversions.ToString(GetCSWord(AL, 2));
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("RadioModel"), false) == 0)
            {
                string ProdName = Conversions.ToString(GetCSWord(AL, 2));
                Declarations.CurrentRadio = MainSubs.GetRadioModel(ref ProdName);
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("SerPortNum"), false) == 0)
            {
                Declarations.ManagerIOport = Conversions.ToString(GetCSWord(AL, 2));
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("SerBaud"), false) == 0)
            {
                // The baud is read as an integer into the pipe, which start-up and COMportMode
                // position the baud combo from, and the combo is positioned on it now.
                My.MyProject.Forms.Manager.MyCommPipe.COMbaud = checked((int)GetCSInt(AL, 2));
                Subs.PositionCombo(My.MyProject.Forms.Manager.COMBaudBox, Conversions.ToString(GetCSInt(AL, 2)));
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("AutoDetectRadio"), false) == 0)
            {
                My.MyProject.Forms.Manager.AutoDetect.Checked = Subs.IsOne(checked((int)GetCSInt(AL, 2)));
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("CommMode"), false) == 0)
            {
                string CM = Conversions.ToString(GetCSWord(AL, 2));
                // The mode name must match the enum name exactly, case included (binary compare);
                // any other text leaves the current method unchanged.
                if (Operators.CompareString(CM, CommunicationPipe.CommunicationMethod.COMport.ToString(), false) == 0)
                    My.MyProject.Forms.Manager.MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.COMport);
                if (Operators.CompareString(CM, CommunicationPipe.CommunicationMethod.TCPclient.ToString(), false) == 0)
                    My.MyProject.Forms.Manager.MyCommPipe.SetCommMethod(CommunicationPipe.CommunicationMethod.TCPclient);
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("FactoryFunctions"), false) == 0)
            {
                Declarations.FactoryFunctions = Subs.IsOne(checked((int)GetCSInt(AL, 2)));
                if (Declarations.FactoryFunctions)
                {
                    My.MyProject.Forms.Manager.FactoryBox.Visible = true;
                }
                else
                {
                    My.MyProject.Forms.Manager.FactoryBox.Visible = false;
                }
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("MODEL"), false) == 0)
            {
                // If PositionCombo throws, the model name is shown in a message and the remaining
                // lines are still parsed.
                try
                {

                    Subs.PositionCombo(My.MyProject.Forms.Manager.ModelNumBox, Strings.Trim(Conversions.ToString(GetCSWord(AL, 2))));
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox("Unsupported model: " + Strings.Trim(Conversions.ToString(GetCSWord(AL, 2))), MsgBoxStyle.OkOnly, null);
                    ProjectData.ClearProjectError();
                }
            }
            else if (Operators.CompareString(ALuc, Strings.UCase("FirmwareLocation"), false) == 0)
            {
                FirmwareUpdate.DirectoryName = Conversions.ToString(GetCSWord(AL, 2));
            }
        }

        //Load and parse the manager.ini file
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void LoadConfig(string ConfigFile)
        {
            // ts and i are kept outside the try so the error message can show the failing line and
            // how many lines came before it.
            string ts = "";
            int[] argstreams = new int[] { 2 };
            // Closes file number 2 in case an earlier failure left it open, since opening a number
            // that is already open fails.
            FileSystem.FileClose(argstreams);
            int i = 0;
            try
            {
                FileSystem.FileOpen(2, ConfigFile, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
                i = 0;
                while (!FileSystem.EOF(2))
                {
                    ts = FileSystem.LineInput(2);
                    IniParse(ts);
                    // i counts only lines that parsed without error, so on failure it is the
                    // zero-based index of the line in ts; if opening fails, i is 0 and ts is
                    // empty.
                    i = checked(i + 1);
                }

                argstreams = new int[] { 2 };
                FileSystem.FileClose(argstreams);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                FileSystem.FileClose(2);

                if (Interaction.MsgBox("Critical Error!  Manager.ini file is corrupt or missing. Line:" + Conversion.Str(i) + " " + ts + "\rRecreate it?", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
                {
                    // Rewrites the file from the current in-memory state, including values set
                    // from lines parsed before the failure.
                    SaveConfig(ConfigFile);
                }
                else
                {
                    // Ends the application outright.
                    ProjectData.EndApp();
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Counts fields as separator occurrences plus one, with the separator chosen by priority
        /// ',' over '=' over space; unlike GetCSWord it never picks ':'.
        /// </summary>
        public static int CountCSWords(object S)
        {
            string temp = "";
            if (Strings.InStr(Conversions.ToString(S), "=", CompareMethod.Binary) > 0)
            {
                temp = "=";
            }
            if (Strings.InStr(Conversions.ToString(S), ",", CompareMethod.Binary) > 0)
            {
                temp = ",";
            }
            if (Operators.CompareString(temp, "", false) == 0)
            {
                temp = " ";
            }
            int result;
            // A non-string or empty value counts as 0 fields.
            if (!(Information.VarType(RuntimeHelpers.GetObjectValue(S)) == VariantType.String) | Strings.Len(RuntimeHelpers.GetObjectValue(S)) == 0)
            {
                result = 0;
            }
            else
            {
                int j = 1;
                // InStr is 1-based and returns 0 when nothing is found; each search restarts one
                // past the last hit, e.g. "A, B, C" gives 3, and "A," gives 2 because the empty
                // field after the trailing comma is counted.
                int i = Strings.InStr(Conversions.ToString(S), temp, CompareMethod.Binary);
                while (i > 0)
                {
                    j = checked(j + 1);
                    i = Strings.InStr(checked(i + 1), Conversions.ToString(S), temp, CompareMethod.Binary);
                }
                result = j;
            }
            return result;
        }

        //receives a string s and an index number and returns the INDX (th) word in the string as determined by spaces,and commas, ignoring ASCI CR and LF
        public static object GetWordInString(string s, int Indx)
        {
            // Every character in ",: ;=" ends a word; runs of separators collapse, so empty words
            // are never counted, e.g. "A,  B" with Indx 2 gives "B".
            int i = 1;
            string AL = "";
            int n = 0;
            bool InWord = false;
            object result;
            while (i <= Strings.Len(s))
            {
                string with_1 = Strings.Mid(s, i, 1);
                if (Strings.InStr(",: ;=", with_1, CompareMethod.Binary) == 0)
                {
                    InWord = true;
                    AL += with_1;
                }
                else if (InWord)
                {
                    InWord = false;
                    n = checked(n + 1);
                    // Returns as soon as the Indx-th word has been closed by a separator.
                    if (n == Indx)
                    {
                        result = AL;
                        return result;
                    }
                    AL = "";
                }
                i = checked(i + 1);
            }
            // A last word with no separator after it is counted here.
            if (InWord)
            {
                n = checked(n + 1);
            }
            // Indx below 1 or above the word count gives "".
            if (n == Indx & InWord)
            {
                result = AL;
            }
            else
            {
                result = "";
            }
            return result;
        }

        //receives a string s and an index number and returns the INDX (th) word in the string as determined by commas!
        public static object GetCSWord(string s, int Indx)
        {
            s = Strings.Trim(s);
            string temp = "";
            // The separator is chosen with ',' first, then '=', then ':', then space, so a value
            // holding a drive letter or a time ("C:\", "10:37:00") stays whole after its comma.
            if (Strings.InStr(s, ":", CompareMethod.Binary) > 0)
            {
                temp = ":";
            }
            if (Strings.InStr(s, "=", CompareMethod.Binary) > 0)
            {
                temp = "=";
            }
            if (Strings.InStr(s, ",", CompareMethod.Binary) > 0)
            {
                temp = ",";
            }
            if (Operators.CompareString(temp, "", false) == 0)
            {
                temp = " ";
            }
            // The count uses CountCSWords's own separator choice: for "a:b" it counts spaces and
            // gives 1, so word 1 is "a" and word 2 is "".
            int CSW = CountCSWords(s);
            object result;
            if (Indx < 1 | Indx > CSW)
            {
                result = "";
            }
            else
            {
                int i = 1;
                int k = 1;
                int endIndex = Indx;
                // Moves k one past each of the first Indx-1 separators; e.g. "SerBaud, 9600", Indx
                // 2: the comma at 8 gives k 9, no comma follows so j is 13, and Mid(s, 9, 5) trims
                // to "9600".
                for (i = 2; i <= endIndex; i = checked(i + 1))
                {
                    k = checked(Strings.InStr(k, s, temp, CompareMethod.Binary) + 1);
                }
                int j = checked(Strings.InStr(k, s, temp, CompareMethod.Binary) - 1);
                // With no separator after k, InStr gives 0 and j is -1, so the field runs to the
                // end of the string.
                if (j <= 0 | j < k)
                {
                    j = Strings.Len(s);
                }
                result = Strings.Trim(Strings.Mid(s, k, checked(j - k + 1)));
            }
            return result;
        }

        //receives a string s and an index number and returns the INDX (th) integer in the string as determined by commas!
        public static long GetCSInt(string S, int Indx)
        {
            // Clears any error left by an earlier call, since errors here are recorded and then
            // cleared.
            ProjectData.ClearProjectError();
            long result;
            try
            {
                int CSW = CountCSWords(S);
                if (Indx < 1 | Indx > CSW)
                {
                    result = 0L;
                }
                else
                {
                    int i = 1;
                    int k = 1;
                    int endIndex = Indx;
                    for (i = 2; i <= endIndex; i = checked(i + 1))
                    {
                        // Fields are always split on commas here, whatever separator CountCSWords
                        // chose.
                        k = checked(Strings.InStr(k, S, ",", CompareMethod.Binary) + 1);
                    }
                    int j = checked(Strings.InStr(k, S, ",", CompareMethod.Binary) - 1);
                    if (j <= 0 | j < k)
                    {
                        j = Strings.Len(S);
                    }
                    string temp3 = Strings.Trim(Strings.Mid(S, k, checked(j - k + 1)));
                    if (Strings.Len(temp3) > 0)
                    {
                        // Val reads the leading number and ignores the rest, e.g. "9600 baud"
                        // gives 9600 and "abc" gives 0; Math.Round rounds halves to even, so "2.5"
                        // gives 2.
                        result = checked((long)Math.Round(Conversion.Val(temp3)));
                    }
                    else
                    {
                        result = 0L;
                    }
                }
            }
            catch (Exception ex)
            {
                // An overflowing cast or any other error returns 0.
                ProjectData.SetProjectError(ex);
                result = 0L;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        //Save the radio data to XML file
        public static void SaveRadioData(string Fname, ref TornetoModel rd)
        {
            XMLsaver XMLhandler = new XMLsaver();
            try
            {                //use .NET to save the object
                object obj = rd;
                Type objType = rd.GetType();
                // The runtime type of rd is passed, so a derived instance is saved with its own
                // type; an error while saving is shown to the user.
                XMLhandler.SaveToXML(Fname, ref obj, ref objType);
                // obj is passed by reference, so whatever SaveToXML leaves in it is cast back into
                // rd; a failed cast is caught and reported like a save error.
                rd = (TornetoModel)obj;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Error saving setup: " + ex.Message);
                ProjectData.ClearProjectError();
            }

            XMLhandler = null;
        }
    }
}

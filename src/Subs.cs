/*
 * Static helpers behind the radio configuration form: they fill a fixed array of command slots,
 * bind WinForms controls to the current radio's feature settings, parse response lines into
 * repeater, RPR and frequency data, and convert between hex, mask and number strings.
 * ReadAllSettings flushes the queue and queues read commands. Each typed PutInCommandQueue
 * overload screens its setting with some mix of null, expert-view and minimum-firmware checks,
 * then hands command and parameter to the string overload, which writes the first free slot of
 * Declarations.CommandQueue. The Initialize methods apply the same view and version rules to a
 * control's Visible and Enabled state and attach two-way bindings or handlers; list controls are
 * remembered in BoundSettings so a rebind can detach the old handler. The three Lines parsers read
 * Declarations.Lines from index 1 through NewComms.TotalLines, and VersionIsAtLeast takes the
 * firmware version from the form's VersionBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    /// <summary>
    /// Its only state of its own is BoundSettings; everything else it reads or writes lives in
    /// Declarations, Manager.MyAppSettings and the Manager form.
    /// </summary>
    internal static class Subs
    {
        /// <summary>
        /// An expression-bodied property, so it is evaluated on every use and always returns the
        /// form instance the project holds at that moment.
        /// </summary>
        private static RadioManager.My.MyProject.MyForms Forms => RadioManager.My.MyProject.Forms;

/// <summary>
/// Builds the whole read sequence for the current radio in a fixed order: serial number, firmware
/// version, frequency list, per-channel reads in expert view, repeater table, band range, and last
/// every command the radio object lists.
/// </summary>
public static void ReadAllSettings(int TheModelNumber)
{
          Forms.Manager.SerialBox.Text = "";
          Forms.Manager.BandBox.Text = ""; 
          Forms.Manager.KeyPhrase.Text = "";
          Forms.Manager.Update7.Checked = false;
          // The queue is flushed before anything is added, so this read's commands start at slot 1
          // and nothing queued earlier stays ahead of them.
          FlushQueue();
          Declarations.CommandCount = 0;
          Declarations.CommandErrorCount = 0;
          // parm goes to the two-argument overloads by reference, so it is set back to an empty
          // string before each use and every one of these reads is queued with an empty parameter.
          string parm = "";
          PutInCommandQueue(ref Declarations.CurrentRadio.SerialNumber, ref parm);
          parm = "";
          PutInCommandQueue(ref Declarations.CurrentRadio.FirmwareVersion, ref parm); 
          
          // The frequency-list command is queued with no parameter; if it is empty, the string
          // overload drops it.
          PutInCommandQueue(Declarations.CurrentRadio.CommandFreqList, "");
          
          // Per-channel reads are queued only in expert view, and only for a radio with a
          // non-empty frequency-list command, a channel table and a programmable IF setting.
          if (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT && 
              (Declarations.CurrentRadio.CommandFreqList.Count() > 0) &&  Declarations.CurrentRadio.Channels != null &&
              Declarations.CurrentRadio.IFprogrammable)
          {
              // Each channel adds three entries in this order: the channel command with the
              // channel number, the same command with no parameter, and the IF bandwidth command,
              // so the queue holds them grouped per channel.
              foreach (Frequency f in Declarations.CurrentRadio.Channels)
              {
                  PutInCommandQueue(Declarations.CurrentRadio.Channel.Command, Convert.ToString(f.ChannelNumber));
                  PutInCommandQueue(Declarations.CurrentRadio.Channel.Command, "");  
                  PutInCommandQueue(Declarations.CurrentRadio.CommandIFBW, "");
              }
              
              // After the loop the Channel setting is queued once more through the single-argument
              // overload for its type, which takes the parameter from the setting itself rather
              // than using an empty string.
              PutInCommandQueue(ref Declarations.CurrentRadio.Channel);
          }
      
          // The repeater table read is added only when the radio has a repeater.
          if (Declarations.CurrentRadio.Repeater != null)
          {
              PutInCommandQueue(Declarations.CurrentRadio.Repeater.CommandReadAll, "");
          }
          // A radio without a band range queues nothing here and shows "??" in the band box
          // instead.
          if (Declarations.CurrentRadio.BANDRange != null)
          {    
              parm = "";
              PutInCommandQueue(ref Declarations.CurrentRadio.BANDRange, ref parm);
              Forms.Manager.BandBox.Text = "";
          }
          else
              Forms.Manager.BandBox.Text = "??";
          
          // CommandList starts out null and is handed to GetListOfCommands by reference; the loop
          // below walks whatever list it holds afterwards.
          List<Object> CommandList = null;
          Declarations.CurrentRadio.GetListOfCommands(ref CommandList);
          foreach (Object cmd in CommandList)
          {
              if (cmd != null) {
                  // The list holds plain objects, so no overload can be chosen at compile time.
                  // LateCall searches the static members of Subs by name and picks the
                  // two-argument PutInCommandQueue overload that matches each element's run-time
                  // type (FeatureSetting, Feature, HexSetting and so on); copyBack marks the first
                  // argument as by-reference, so a change made through ref is written back into
                  // args.
                  Type curObj = typeof(Subs); //Gets the object Type.
                  object[] args = { cmd, "" };
                  bool[] copyBack = { true, false };
                  Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(null, curObj, "PutInCommandQueue",
                    args, null, null, copyBack, true);
              }
          }
           
}

/// <summary>
/// Queues the setting with its own trimmed Value as the parameter, but only when it is not
/// expert-only or the application is in expert view. No firmware version check is made, and any
/// exception is swallowed.
/// </summary>
public static void PutInCommandQueue(ref FeatureSetting fs)
{
    try
    {
        if (fs != null & (fs.Expert == false | Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT))
            PutInCommandQueue(fs.Command, fs.Value.Trim());
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// The caller supplies the parameter here, such as the empty one ReadAllSettings passes. Only the
/// setting's presence is checked; expert view and minimum version are both ignored.
/// </summary>
public static void PutInCommandQueue(ref FeatureSetting fs, ref string parm)
{
	
    try
    {
        if (fs != null)
            PutInCommandQueue(fs.Command, parm);
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// A hex setting with a parameter from the caller is screened by the expert-view rule only, with no
/// version check.
/// </summary>
public static void PutInCommandQueue(ref HexSetting fs, ref string parm)
{
    try
    {
        if (fs != null & (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT | fs.Expert == false))
            PutInCommandQueue(fs.Command, parm);
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Sends the hex setting's Value untrimmed as the parameter, under the same expert-view rule and
/// again without a version check.
/// </summary>
public static void PutInCommandQueue(ref HexSetting fs)
{
    try
    {
        if (fs != null & (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT | fs.Expert == false))
            PutInCommandQueue(fs.Command, fs.Value);
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Queues the feature's Value when its minimum version is met and it is visible in the current
/// view. VersionIsAtLeast(string) already returns true for a blank MinVersion, so no separate blank
/// test is needed here.
/// </summary>
public static void PutInCommandQueue(ref Feature fs)
{
    try
    {
        if (fs!=null)
        {
            if (VersionIsAtLeast(fs.MinVersion))
            if (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT | fs.Expert == false)
                PutInCommandQueue(fs.Command, fs.Value);
        } 
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Tests the minimum version only when one is set, then queues the caller's parameter. Expert view
/// is not consulted, so expert-only features are still queued in basic view.
/// </summary>
public static void PutInCommandQueue(ref Feature fs, ref string parm)
{
    

    try
    {
        if (fs!=null)
        {
            if (fs.MinVersion.Trim().Length > 0)
            {
                if (!VersionIsAtLeast(fs.MinVersion))
                    return; //justreturn (of subroutine), don't just skip this param
            }
             PutInCommandQueue(fs.Command, parm);
            
        } 
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Same rule as the Feature overload that takes a parameter: if a MinVersion is set and the
/// firmware does not meet it, nothing is queued; otherwise the caller's parameter goes in whatever
/// the view mode.
/// </summary>
public static void PutInCommandQueue(ref IntegerFeature fs, ref string parm)
{

    try
    {
        if (fs != null)
        {
            if (fs.MinVersion.Trim().Length > 0)
            {
                if (!VersionIsAtLeast(fs.MinVersion))
                    return; //justreturn (of subroutine), don't just skip this param
            }
            PutInCommandQueue(fs.Command, parm);

        } 
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Queues the integer's Value as text after two tests in order: first the minimum version, then the
/// expert-view rule.
/// </summary>
public static void PutInCommandQueue(ref IntegerFeature fs)
{
    try
    {
        if (fs != null)
        {
            if (fs.MinVersion.Trim().Length > 0)
            {
                if (!VersionIsAtLeast(fs.MinVersion))
                    return; //justreturn (of subroutine), don't just skip this param
            }
            if (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT | fs.Expert ==  false)
                PutInCommandQueue(fs.Command, fs.Value.ToString());
        } 
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Binary features send CommandProp rather than Value as the parameter. Only the expert-view rule
/// applies; there is no version check.
/// </summary>
public static void PutInCommandQueue(ref BinaryFeature fs)
{
    try
    {
        if (fs != null & (Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT | fs.Expert ==  false))
            PutInCommandQueue(fs.Command, fs.CommandProp);
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Queues the caller's parameter when the firmware meets MinVersion; VersionIsAtLeast treats a
/// blank MinVersion as met.
/// </summary>
public static void PutInCommandQueue(ref BinaryFeature fs, ref string parm)
{
    try
    { 
        if (fs!= null)
        {
            if (VersionIsAtLeast(fs.MinVersion))
            {
                PutInCommandQueue(fs.Command, parm);
            }
            
        } 
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Same as the binary overload with a parameter: a version check only, then the caller's parameter.
/// </summary>
public static void PutInCommandQueue(ref BinMaskedSetting fs, ref string parm)
{
    try
    { 
        if (fs!=null)
        {
            if (VersionIsAtLeast(fs.MinVersion))
            {
                PutInCommandQueue(fs.Command, parm);
            }
            
        } 
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Sends the mask's Value, converted by the VB conversion rules, after the version test. Unlike the
/// other single-argument overloads, it ignores expert view.
/// </summary>
public static void PutInCommandQueue(ref BinMaskedSetting fs)
{
    try
    { 
        if (fs!=null)
        {
            if (fs.MinVersion.Trim().Length > 0)
            {
                if (!VersionIsAtLeast(fs.MinVersion))
                    return; //justreturn (of subroutine), don't just skip this param
            }
            PutInCommandQueue(fs.Command, Conversions.ToString(fs.Value));
            
        } 
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Shows and enables the up-down only when the feature exists and has a non-blank command, and
/// returns whether it was shown. No binding is made, so the feature's value is copied into the
/// control once.
/// </summary>
public static bool SetUpDownFeature(ref NumericUpDown cb, ref Feature ft)
{
     try
    { 
         if (ft == null)
         {
             cb.Visible = false;
             cb.Enabled = false;
             return false;
         }
         else if (ft.Command.Trim().Length == 0)
         {
             cb.Visible = false;
             cb.Enabled = false;
             return false;
         }
         else
         {
               try{
              // NumericUpDown.Value throws for a number outside Minimum..Maximum, and
              // Convert.ToDecimal throws on text that is not a number. Both cases fall back to
              // Minimum and the control is still shown; for example, a range of 0 to 10 with a
              // value of "25" shows 0.
              cb.Value = Convert.ToDecimal(ft.Value);
              }
              catch (Exception exc)
               {
                  cb.Value = cb.Minimum;
               }
             cb.Visible = true;
             cb.Enabled = true;
             return true;
         }
    }
    catch(Exception exc)
    { }

    return false;
}

/// <summary>
/// Copies the feature's value into the check state once, without a data binding, and hides and
/// disables the box when there is no feature or no command.
/// </summary>
public static void SetCheckFeature(ref CheckBox cb, ref Feature ft, ref bool inverted)
{
    try
    {
        if (ft == null)
        {
            cb.Visible = false;
            cb.Enabled = false;
        }
        else if (ft.Command.Trim().Length == 0)
        {
            cb.Visible = false;
            cb.Enabled = false;
        }
        else
        {
            // != between two bools acts as exclusive or: with inverted false the box follows
            // IsTrueOrOne; with inverted true it shows the opposite, so a value of "1" leaves the
            // box unchecked.
            cb.Checked = IsTrueOrOne(ref ft.Value) != inverted;
            cb.Visible = true;
            cb.Enabled = true;
        }
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Binds the check box two-way to the feature, then sets Enabled from the firmware version and
/// Visible from the view mode. It returns true only when the box ends up visible.
/// </summary>
public static bool InitializeCheckboxFeature(ref CheckBox cb, ref Feature ft, ref bool inverted)
{
    System.Windows.Forms.Binding b = null;
     // Old bindings are removed first, so calling this again for the same box never stacks a
     // second binding on Checked.
     cb.DataBindings.Clear();
    try
    {
        // An inverted box binds to BinaryZeroProperty instead of BinaryOneProperty. Formatting is
        // off, and OnPropertyChanged writes each click straight back to the feature.
        if (inverted == false)
        {
        b = new System.Windows.Forms.Binding("Checked", ft, "BinaryOneProperty", false, DataSourceUpdateMode.OnPropertyChanged);
      
        }
        else
        {
            b = new System.Windows.Forms.Binding("Checked", ft, "BinaryZeroProperty", false, DataSourceUpdateMode.OnPropertyChanged);
           
        }

        // A missing feature, or one whose command is blank, is hidden and disabled with its check
        // state set to the inverted flag, and no binding is attached.
        if (ft == null)
        {
            cb.Visible = false;
            cb.Checked = inverted;
            cb.Enabled = false;
            return false;

        }
        else if (ft.Command.Trim().Length == 0)
        {
            cb.Visible = false;
            cb.Checked = inverted;
            cb.Enabled = false;
            return false;
        }

    
        cb.DataBindings.Add(b); //attach the new bindings.

        // Firmware older than MinVersion leaves the box bound but disabled; whether it is shown is
        // decided separately below.
        if (ft.MinVersion.Trim().Length > 0)
        {
            if (!VersionIsAtLeast(ft.MinVersion))
            {
                cb.Enabled = false;
            }
            else
            {
                cb.Enabled = true;
            }
        }
        else
        {
            cb.Enabled = true;
        }

        // Expert-only features are shown only in expert view, and the return value follows that
        // visibility.
        if (ft.Expert == false)
        {
            cb.Visible = true;
            return true;
        }
        else
        {
            cb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            return Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }
    }
    catch(Exception exc)
    { }

    return false;
}

/// <summary>
/// Both branches bind ValueProp; when inverted is true the binding shows and writes the opposite,
/// so the box is checked when the value is false. A missing feature gets the inverted state.
/// </summary>
public static bool SetCheckboxBinFeature(ref CheckBox cb, ref BinaryFeature ft, ref bool inverted)
{
    cb.DataBindings.Clear();

    try
    {
        System.Windows.Forms.Binding b = null;
        if (inverted==false)
        {
            b = new System.Windows.Forms.Binding("Checked", ft, "ValueProp", false, DataSourceUpdateMode.OnPropertyChanged);
           
        }
        else
        {
            b = new System.Windows.Forms.Binding("Checked", ft, "ValueProp", false, DataSourceUpdateMode.OnPropertyChanged);
            // Format inverts the value on its way into the box and Parse inverts it on the way
            // back, so the feature always holds the uninverted value. Both casts need ValueProp to
            // be a bool.
            b.Format += (s, e) => e.Value = !(bool)e.Value;
            b.Parse += (s, e) => e.Value = !(bool)e.Value;
        }

        // Unlike InitializeCheckboxFeature, there is no blank-command test here; only a missing
        // feature hides the box.
        if (ft==null)
        {
            cb.Visible = false;
            cb.Checked =  inverted;
            cb.Enabled = false;
            return false;

        }

       
    
        cb.DataBindings.Add(b); //attach the new bindings.

        // The version and view rules match InitializeCheckboxFeature: firmware that is too old
        // disables the box, and an expert-only feature is shown only in expert view.
        if (ft.MinVersion.Trim().Length > 0)
        {
            if (!VersionIsAtLeast(ft.MinVersion))
            {
                cb.Enabled = false;
            }
            else
            {
                cb.Enabled = true;
            }
        }
        else
        {
            cb.Enabled = true;
        }

        if (ft.Expert == false)
        {
            cb.Visible = true;
            return true;
        }
        else
        {
            cb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            return Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }

    }
    catch(Exception exc)
    { }

    return false;
}

/// <summary>
/// Moves the up-down to ParmI rounded down to a multiple of Increment and returns the value shown.
/// It returns -1 when ParmI is outside the range or anything throws. Example: Increment 5 and ParmI
/// 27 give 27 / 5 = 5.4; Int gives 5, so 25 is shown and returned.
/// </summary>
public static int PositionUpDown(ref NumericUpDown ud, int ParmI)
{

    try
    {

        if (ParmI < ud.Minimum | ParmI > ud.Maximum)
        {
            return -1;
        }
        // Conversion.Int rounds toward negative infinity, and multiples are counted from zero
        // rather than from Minimum. With Increment 5, a ParmI of -7 becomes -1.4, then -2, then
        // -10, and with Minimum -8 the next test replaces that by -8.
        int NearestIncrement = Convert.ToInt32(Conversion.Int(ParmI / ud.Increment) * ud.Increment);


        if (NearestIncrement < ud.Minimum)
        {
            ud.Value = ud.Minimum;
        }
        else if (NearestIncrement > ud.Maximum)
        {
            ud.Value = NearestIncrement;
        }
        else
        {
            ud.Value = NearestIncrement;
        }

        return Convert.ToInt32(ud.Value);
    }
    catch (Exception exc)
    {
        return -1;
    }
}

/// <summary>
/// Always shows and enables the control, then sets val if it is in range, otherwise def, otherwise
/// Minimum, and returns what was set. Example: with a range of 0 to 100, val 150 and def 50 give
/// 50, while val 150 and def 200 give 0. A result of -1 means an exception.
/// </summary>
public static int SetUpDownValue(ref NumericUpDown UpDn, int val, int def)
{
    try
    {
        UpDn.Enabled = true;
        UpDn.Visible = true;
        if (val >= UpDn.Minimum & val <= UpDn.Maximum)
        {
            UpDn.Value = val;
            return Convert.ToInt32(UpDn.Value);
        }

        else if (def >= UpDn.Minimum & def <= UpDn.Maximum)
        {
            UpDn.Value = def;
            return Convert.ToInt32(UpDn.Value);
        }

        else
        {
            UpDn.Value = UpDn.Minimum;
            return Convert.ToInt32(UpDn.Value);
        }
    }
    catch(Exception exc)
    {
        return -1;
    }

}

/// <summary>
/// Binds the up-down's Value to the feature's IntegerProperty with formatting on, after setting the
/// range from MinValue and MaxValue and Enabled from the firmware version. Returns whether the
/// control is shown.
/// </summary>
public static bool InitializeUpDown(ref NumericUpDown WinObj, ref Feature fl)
{
    try
    {
        WinObj.DataBindings.Clear();
          // The binding is built here but added only after the range is set and the value clamped,
          // because a bound value outside Minimum..Maximum would make NumericUpDown throw.
          System.Windows.Forms.Binding b = new System.Windows.Forms.Binding("Value", fl, "IntegerProperty", true, DataSourceUpdateMode.OnPropertyChanged);
        
        if (fl == null)
        {
            WinObj.Visible = false;
            WinObj.Enabled = false;
            return false;
        }

        if (fl.MinVersion.Trim().Length > 0)
        {
            if (!VersionIsAtLeast(fl.MinVersion))
            {
                WinObj.Enabled = false;
            }
            else
            {
                WinObj.Enabled = true;
            }
        }
        else
        {
            WinObj.Enabled = true;
        }

        // Each limit's setter moves the other one when the two cross, so this order reaches the
        // new range from any old one; for example, going from 0..100 to 200..300 passes through
        // 0..300.
        WinObj.Maximum = new decimal(fl.MaxValue);
        WinObj.Minimum = new decimal(fl.MinValue);

        // An out-of-range value is replaced by MinValue in the feature itself, so the feature and
        // the control agree once the binding is added. Example: a range of 1 to 8 with Value "12"
        // stores "1".
        if (Conversions.ToDouble(fl.Value) < Convert.ToDouble(WinObj.Minimum) | Conversions.ToDouble(fl.Value) > Convert.ToDouble(WinObj.Maximum))
        {
            fl.Value = Conversions.ToString(fl.MinValue);
        }

        WinObj.DataBindings.Add(b);

        if (fl.Expert == false)
        {
            WinObj.Visible = true;
            return true;
        }
        else
        {
            WinObj.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            return Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }

    }
    catch(Exception exc)
    { }
        return false;
}



/// <summary>
/// Same binding as InitializeUpDown but for a FeatureSetting: there is no firmware check, and
/// Enabled follows the view rule together with Visible.
/// </summary>
public static bool InitializeUpDownFeature(ref NumericUpDown WinObj, ref FeatureSetting fl)
{
    try
    {
        WinObj.DataBindings.Clear();
          System.Windows.Forms.Binding b = new System.Windows.Forms.Binding("Value", fl, "IntegerProperty", true, DataSourceUpdateMode.OnPropertyChanged);
        
        if (fl == null)
        {
            WinObj.Visible = false;
            WinObj.Enabled = false;
            return false;
        }

        WinObj.Maximum = new decimal(fl.MaxValue);
        WinObj.Minimum = new decimal(fl.MinValue);

        if (Conversions.ToDouble(fl.Value) < Convert.ToDouble(WinObj.Minimum) | Conversions.ToDouble(fl.Value) > Convert.ToDouble(WinObj.Maximum))
        {
            fl.Value = Conversions.ToString(fl.MinValue);
        }

        WinObj.DataBindings.Add(b);

        if (fl.Expert == false)
        {
            WinObj.Visible = true;
            WinObj.Enabled = true;
            return true;
        }
        else
        {
            WinObj.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            WinObj.Enabled = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            return Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }

    }
    catch(Exception exc)
    { }
        return false;
}
/// <summary>
/// The integer-feature form binds to ValueProperty and compares the range as decimals rather than
/// doubles. A missing control returns false without touching anything.
/// </summary>
public static bool InitializeUpDnIntFeature(ref NumericUpDown WinObj, ref IntegerFeature fl)
{

    try
    {
        if (WinObj == null)
        {
            return false;
        }
        if (fl == null | WinObj == null)
        {
            WinObj.Visible = false;
            WinObj.Enabled = false;
            return false;
        }

        // Firmware that is too old disables the control. The Visible set in that branch is
        // replaced by the view rule further down.
        if (fl.MinVersion.Trim().Length > 0)
        {
            if (!VersionIsAtLeast(fl.MinVersion))
            {
                WinObj.Visible = true;
                WinObj.Enabled = false;
            }
            else
            {
                WinObj.Enabled = true;
            }
        }
        else
        {
            WinObj.Enabled = true;
        }

        WinObj.DataBindings.Clear();
          System.Windows.Forms.Binding b = new System.Windows.Forms.Binding("Value", fl, "ValueProperty", true, DataSourceUpdateMode.OnPropertyChanged);
        WinObj.Maximum = new decimal(fl.MaxValue);
        WinObj.Minimum = new decimal(fl.MinValue);

        // Example: a range of 0 to 255 with Value 300 resets the feature to 0 before it is bound.
        if (decimal.Compare(new decimal(fl.Value), WinObj.Minimum) < 0 | decimal.Compare(new decimal(fl.Value), WinObj.Maximum) > 0)
        {
            fl.Value = fl.MinValue;
        }

        WinObj.DataBindings.Add(b);

        if (fl.Expert == false)
        {
            WinObj.Visible = true;
            return true;
        }
        else
        {
            WinObj.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            return Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }

    }
    catch(Exception exc)
    { }

return false;
}

/// <summary>
/// Unlike the check-box and up-down initializers, this returns nothing, and a missing setting only
/// hides the box, leaving Enabled as it was.
/// </summary>
public static void InitializeHexTextBox(ref MaskedTextBox mtb, ref HexSetting fl)
{
    System.Windows.Forms.Binding b = null;
    try
    {

        mtb.DataBindings.Clear();

        if (fl != null)
        {

            // The mask is set before binding, and the box writes back when it is left, so the
            // empty mask's prompt characters are never stored as the value.
            mtb.Mask = "aaaa";
            b = new System.Windows.Forms.Binding("Text", fl, "ValueProperty", true, DataSourceUpdateMode.OnValidation);
            mtb.DataBindings.Add(b);

            // Firmware that is too old disables the box; the view rule below decides whether it is
            // shown.
            if (fl.MinVersion.Trim().Length > 0)
            {
                if (!VersionIsAtLeast(fl.MinVersion))
                {
                    mtb.Visible = true;
                    mtb.Enabled = false;
                }
                else
                {
                    mtb.Enabled = true;
                }
            }
            else
            {
                mtb.Enabled = true;
            }

            if (fl.Expert)
            {
                mtb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            }
            else
            {
                mtb.Visible = true;
            }
        }
        else
        {
            mtb.Visible = false;
        }
    }
    catch(Exception exc)
    { }
}

/// <summary>
/// Same steps as the hex box but for an integer feature, and OnPropertyChanged pushes each edit
/// back to the feature at once instead of waiting for validation.
/// </summary>
public static void InitializeMaskedTextBox(ref MaskedTextBox mtb, ref IntegerFeature fl)
{
    System.Windows.Forms.Binding b = null;
    try {
    

    mtb.DataBindings.Clear();
    if (fl != null)
    {
        // Ten digits is enough for any non-negative 32-bit value. The mask is set before binding,
        // as for the hex boxes, so setting it cannot clear the value the box was just bound to.
        mtb.Mask = "##########";
        b = new System.Windows.Forms.Binding("Text", fl, "ValueProperty", true, DataSourceUpdateMode.OnPropertyChanged);
        mtb.DataBindings.Add(b);

        if (fl.MinVersion.Trim().Length > 0)
        {
            if (!VersionIsAtLeast(fl.MinVersion))
            {
                mtb.Visible = true;
                mtb.Enabled = false;
            }
            else
            {
                mtb.Enabled = true;
            }
        }
        else
        {
            mtb.Enabled = true;
        }

        if (fl.Expert)
        {
            mtb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        }
        else
        {
            mtb.Visible = true;
        }
    }
    else
    {
        mtb.Visible = false;
    }
    }
    catch(Exception exc)
    { }
}


/// <summary>
/// Binds a plain text box to the feature's ValueProperty with no mask and no firmware check. In the
/// expert branch Enabled is left as it was, so only visibility follows the view mode.
/// </summary>
public static void InitializeTextBox(ref TextBox mtb, ref Feature fl)
{
    System.Windows.Forms.Binding b = null;
    try
    {

        mtb.DataBindings.Clear();
        if (fl != null)
        {
            b = new System.Windows.Forms.Binding("Text", fl, "ValueProperty", true, DataSourceUpdateMode.OnPropertyChanged);
            mtb.DataBindings.Add(b);

            if (fl.Expert)
            {
                mtb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
                mtb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
            }
            else
            {
                mtb.Enabled = true;
                mtb.Visible = true;
            }
        }
        else
        {
            mtb.Visible = false;
            mtb.Visible = false;
        }
    }
    catch(Exception exc)
    { }
}

// The setting each list control is bound to, so that rebinding detaches the old one.
private static readonly Dictionary<Control, object> BoundSettings = new Dictionary<Control, object>();

/// <summary>
/// Fills the combo with the setting's choices, selects the one holding its value and lets a new
/// choice flow back into the setting. Returns whether the combo (and so its label) is shown.
/// </summary>
public static bool InitializeDropCombo(ref ComboBox cb, ref FeatureSetting fs)
{
    try
    {
        // The previous setting's handler is unhooked first, so a reused combo does not keep
        // writing new selections into the setting it showed before.
        if (BoundSettings.TryGetValue(cb, out object old) && old is FeatureSetting oldfs)
        {
            cb.SelectedIndexChanged -= oldfs.ComboBox_SelectedIndexChanged;
            BoundSettings.Remove(cb);
        }

        if (fs == null || fs.Command == null || fs.Command.Trim().Length == 0)
        {
            cb.Visible = false;
            cb.Enabled = false;
            return false;
        }

        // Filling the list raises the form's own selection handlers, which may store the first
        // entry in the setting, so the value to show is taken first.
        string wanted = fs.Value;
        // DataSource is cleared first so the new list replaces the old one from scratch. Binding a
        // list selects its first item, which SelectedIndex = -1 undoes before the saved value goes
        // back into fs.Value.
        cb.DataSource = null;
        cb.DisplayMember = "ListedText";
        cb.DataSource = fs.FeatureList;
        cb.SelectedIndex = -1;
        fs.Value = wanted;
        // The match ignores case and surrounding spaces, so a stored " 9600" selects an entry
        // whose value is "9600". With no match the combo stays unselected and fs.Value keeps the
        // saved text.
        for (int i = 0; i < fs.FeatureList.Count; i++)
        {
            if (fs.FeatureList[i].Value.ToUpper().Trim() == wanted.ToUpper().Trim())
            {
                cb.SelectedIndex = i;
                break;
            }
        }

        // The setting's handler is attached only after the selection is placed, so positioning the
        // combo does not itself write back into the setting. The map records the pair for the next
        // rebind.
        cb.SelectedIndexChanged += fs.ComboBox_SelectedIndexChanged;
        BoundSettings[cb] = fs;

        // Enabled when no minimum version is set or the firmware meets it.
        cb.Enabled = fs.MinVersion.Trim().Length == 0 || VersionIsAtLeast(fs.MinVersion);

        if (fs.Expert == false)
        {
            cb.Visible = true;
            return true;
        }
        cb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        return cb.Visible;
    }
    catch (Exception exc)
    { }

    return false;
}

/// <summary>
/// Lists the bits of the mask, ticked from their values; ticking a bit updates the mask.
/// </summary>
public static bool InitializeCheckedListFeatures(ref CheckedListBox clb, ref BinMaskedSetting bm)
{
    try
    {
        // As with the combo, the old setting's handler is removed first, so a rebuilt list reports
        // changes only to the new setting.
        if (BoundSettings.TryGetValue(clb, out object old) && old is BinMaskedSetting oldbm)
        {
            clb.SelectedValueChanged -= oldbm.SelectedValueChanged;
            BoundSettings.Remove(clb);
        }

        clb.Items.Clear();
        if (bm == null || bm.Command == null || bm.Command.Trim().Length == 0)
        {
            clb.Visible = false;
            clb.Enabled = false;
            return false;
        }

        clb.DisplayMember = "ListedText";
        foreach (BinaryFeature bf in bm.BitList)
        {
            // Each bit's Value gives the item's initial check state, and DisplayMember shows its
            // ListedText.
            clb.Items.Add(bf, bf.Value);
        }
        // The setting is handed the list itself, and its handler is hooked up only after the items
        // are added; BoundSettings records the pair for the next rebind.
        bm.MyCheckListbox = clb;
        clb.SelectedValueChanged += bm.SelectedValueChanged;
        BoundSettings[clb] = bm;

        clb.Enabled = bm.MinVersion.Trim().Length == 0 || VersionIsAtLeast(bm.MinVersion);

        if (bm.Expert == false)
        {
            clb.Visible = true;
            return true;
        }
        clb.Visible = Manager.MyAppSettings.ViewMode == Manager.viewMODES.EXPERT;
        return clb.Visible;
    }
    catch (Exception exc)
    { }

    return false;
}

/// <summary>
/// Example: with a range of 0 to 255, 300 shows 255 and -4 shows 0. v is passed by reference but
/// never changed.
/// </summary>
public static void StoreNumericValue(ref NumericUpDown nud, ref int v)
{
    try
    {
        if (v >= nud.Minimum & v <= nud.Maximum)
        {
            nud.Value = v;
        }

        else if (v < nud.Minimum)//just set to min/max without an error if the setting is out of bounds
        {
            nud.Value = nud.Minimum;
        }
        else if (v > nud.Maximum)
        {
            nud.Value = nud.Maximum;
        }
    }
    catch(Exception exc)
    { }

}

/// <summary>
/// Selects the first item that begins with Txt and returns its index. FindString matches the start
/// of an item ignoring case; if that fails, StartsWith tries again with case and culture rules, and
/// if that also fails the first item is chosen. An exception returns 0.
/// </summary>
public static int PositionCombo(ComboBox Comb, string Txt)
{
    try
    {

        int i = Comb.FindString(Txt);
        if (i < 0) //exact match not found
        {
            i = 0;
            int loopTo = Comb.Items.Count - 1;
            for (int j = 0; j <= loopTo; j++)
            {
                if (Comb.Items[j].ToString().StartsWith(Txt))
                {
                    i = j;
                    break;
                }
            }
        }
        // With no items, i is 0 and not below Items.Count, so nothing is selected and -1 is
        // returned.
        if (i < Comb.Items.Count)
        {
            Comb.SelectedIndex = i;
            return i;
        }
        else
        {
            return -1;
        }
    }
    catch (Exception exc)
    { }

    return 0;
}

/// <summary>
/// Replaces occurrences of cS in V with the single character Chr(B). Each replacement removes the
/// matched character and the one after it, so cS is handled as two characters. Example: V "AB^MC",
/// cS "^M" and B 13 give n = 3 and tS = "C", so V becomes "AB", a carriage return, then "C".
/// </summary>
public static void ReplaceControl(ref string V, string cS, int B)
{
    int cnt = 0;
    string tS = "";

    int n = Strings.InStr(V, cS, CompareMethod.Binary);

    // The counter caps the loop at five replacements; any further occurrences stay in V.
    while ((n > 0) & (cnt < 5))
    {
        cnt = cnt + 1;
        try
        {
        
        // When the match is the last character there is nothing after it to keep, so tS is empty.
        if (V.Length > n)
        {
            tS = Microsoft.VisualBasic.Strings.Right(V, V.Length - (n + 1));
        }
        else
        {
            tS = "";
        }

        V = Strings.Left(V, n - 1) + Conversions.ToString(Strings.Chr(B)) + tS;
        n = Strings.InStr(V, cS, CompareMethod.Binary);
        }

        catch(Exception exc)
        {
            n = 0;
        }
    }
}

/// <summary>
/// Every other overload ends here. It writes the command and parameter into the first slot,
/// counting up from 1, whose EntryInQueue is false, and shows that slot number as the queue size.
/// An empty command is dropped.
/// </summary>
public static void PutInCommandQueue(string Comd, string Parm = "")
{
    int c = 1;

    if (Comd.Count() == 0)
    {
        return;
    }

    // The scan stops at maxQUEUE even if that slot is taken, so when every slot is full the last
    // one is overwritten. Example: with slots 1 and 2 in use, c ends at 3.
    while (Declarations.CommandQueue[c].EntryInQueue & c < Declarations.maxQUEUE)
        c = c + 1;

    // Conversion.Str puts a leading space before a non-negative number, so the label reads " 3"
    // rather than "3".
    Forms.Manager.QueueSize.Text = Conversion.Str(c);
    Declarations.CommandQueue[c].EntryInQueue = true;
    Declarations.CommandQueue[c].CommandToSend = Comd;
    Declarations.CommandQueue[c].ParameterToSend = Parm;
}

/// <summary>
/// Slots 1 through 200 are reset here; index 0 is never used.
/// </summary>
public static void FlushQueue()
{
    //Get rid of all its parts' on the command queue array

    int c = new int();

    // Status goes back to NothingYet as well, so no slot keeps the response state of an earlier
    // command.
    for (c = 1; c <= Declarations.maxQUEUE; c++)
    {
        Declarations.CommandQueue[c].EntryInQueue = false;
        Declarations.CommandQueue[c].CommandToSend = "";
        Declarations.CommandQueue[c].ParameterToSend = "";
        Declarations.CommandQueue[c].Status = Declarations.RadioResponses.NothingYet;
    }

    Forms.Manager.QueueSize.Text = Conversion.Str(0);
}

/// <summary>
/// Drops slot 1 by copying each later slot one place forward and blanking slot maxQUEUE, then shows
/// the highest slot still in use as the queue size. Example: with slots 1 to 3 in use, the old
/// contents of slots 2 and 3 move to 1 and 2, and the label shows 2.
/// </summary>
public static void RemovedFromQueue()
{
    //Get rid of the front entry of the command queue array
    //

    int c = new int();
    // LastC stays 0 when no slot is in use after the shift.
    int LastC = new int();

    for (c = 1; c < Declarations.maxQUEUE; c++)
    {

        Declarations.CommandQueue[c] = Declarations.CommandQueue[c + 1];
        if (Declarations.CommandQueue[c].EntryInQueue)
        {
            LastC = c;
        }
    }

    // The last slot has no successor to copy from, so it is cleared field by field.
    Declarations.CommandQueue[Declarations.maxQUEUE].EntryInQueue = false;
    Declarations.CommandQueue[Declarations.maxQUEUE].CommandToSend = "";
    Declarations.CommandQueue[Declarations.maxQUEUE].ParameterToSend = "";
    Declarations.CommandQueue[Declarations.maxQUEUE].Status = Declarations.RadioResponses.NothingYet;

    Forms.Manager.QueueSize.Text = Conversion.Str(LastC);
}

/// <summary>
/// Resets the receive state in Declarations.NewComms and blanks Lines from index 0 through
/// maxCOMMANDLINES inclusive, so Lines needs at least maxCOMMANDLINES + 1 elements.
/// </summary>
public static void ClearMyComData()
{
    int c = new int();

    Declarations.NewComms.InputBytes = "";
    Declarations.NewComms.TotalLines = 0;
    Declarations.NewComms.TotalBytes = 0;
    Declarations.NewComms.CommandSent = "";
    Declarations.NewComms.AbortOnErr = false;
    Declarations.NewComms.GotEOL = false;
    Declarations.NewComms.GotRPR = false;
    Declarations.NewComms.Response = Declarations.RadioResponses.NothingYet;
    Declarations.NewComms.GotPASSprompt = false;

    c = 0;
    do
    {
        Declarations.Lines[c] = "";
        c = c + 1;
    }
    while (!(c > Declarations.maxCOMMANDLINES));
}

public static void ParseRepeaterTable()
{

    int l = new int();
    int Entrynumber = new int();

    int TL = Declarations.NewComms.TotalLines;

    if (TL < Declarations.maxCOMMANDLINES)
    {
        for (l = 1; l <= TL; l++)
        {

            int MyStrlen = Strings.Len(Declarations.Lines[l]);
            Declarations.Lines[l] = Strings.UCase(Strings.Trim(Declarations.Lines[l]));

            //get the number of the entry in the menu.
            int MenuCounter = Strings.InStr(Declarations.Lines[l], "ENTRY", CompareMethod.Binary);

            if (MenuCounter > 0) //found a menu entry to store
            {

                Entrynumber = Convert.ToInt32(Conversion.Val(RadioManager.INIsubs.GetWordInString(Declarations.Lines[l], 2))); //2 means number of words back plus one; could be 1,2,or 3

                // Str adds a leading space, so this finds the number together with the space
                // before it. Example: "ENTRY 1: 000A 9990 000A 9990" gives MenuCounter 6, and the
                // next lines drop 6 + 2 = 8 characters, "ENTRY 1:", passing " 000A 9990 000A
                // 9990".
                MenuCounter = Strings.InStr(Declarations.Lines[l], Conversion.Str(Entrynumber), CompareMethod.Binary);

                // A line no longer than MenuCounter + 2 characters has nothing after the label and
                // is skipped.
                if (Strings.Len(Declarations.Lines[l]) > MenuCounter + 2)
                {
                    string SubLine = Strings.Right(Declarations.Lines[l], Strings.Len(Declarations.Lines[l]) - MenuCounter - 2);
                    ParseRepeaterEntry(Entrynumber, SubLine);
                }
             
            }
        }
    }

}

/// <summary>
/// Looks for an &lt;RPR&gt; block in Lines, takes the sender number from a FROM= line right after
/// the opening tag, and takes the text of the line after that up to &lt;/RPR&gt;. Both outputs stay
/// unchanged when no block is found. Lines are uppercased in place, so RPRtext comes back in
/// capitals.
/// </summary>
public static void ParseRPRresponse(ref int FromID, ref string RPRtext)
{
    int l = new int();
    int BogieStart = new int();
    int BogieEnd = new int();

    int TL = Declarations.NewComms.TotalLines;

    if (TL < Declarations.maxCOMMANDLINES)
    {

        BogieStart = -1;
        BogieEnd = -1;

        for (l = 1; l <= TL; l++)
        {

            int MyStrlen = Strings.Len(Declarations.Lines[l]);
            Declarations.Lines[l] = Strings.UCase(Strings.Trim(Declarations.Lines[l]));

            // Each match overwrites the one before, so the last opening tag and the last closing
            // tag are the ones used.
            if (Strings.InStr(Declarations.Lines[l], "<RPR>", CompareMethod.Binary) > 0)
            {
                BogieStart = l;
            }
            if (Strings.InStr(Declarations.Lines[l], "</RPR>", CompareMethod.Binary) > 0)
            {
                BogieEnd = l;
            }
        }

        // A block counts only when its opening tag comes before its closing tag; the initial -1
        // marks a tag that was never seen.
        if (BogieStart < BogieEnd & BogieStart >= 0)
        {
            l = BogieStart + 1;
            string tString = Declarations.Lines[l];

            //PARSE OUT ON THIS LINE
            if (Strings.InStr(tString, "FROM=", CompareMethod.Binary) > 0)
            {
                try
                {
                    // The number is the text after the first "=", so "FROM=12" gives 12. Text that
                    // is not a whole number leaves FromID unchanged.
                    FromID = Convert.ToInt16(Microsoft.VisualBasic.Strings.Right(tString, tString.Length - (Strings.InStr(tString, "=", CompareMethod.Binary))));
                }
                catch (Exception exc) 
                { }
            }

            l = l + 1;
            if (l <= BogieEnd)
            {
                tString = Declarations.Lines[l];

                int EndPos = Strings.InStr(tString, "</RPR>", CompareMethod.Binary);
                // Example: "HELLO</RPR>" gives EndPos 6 and keeps "HELLO"; a line without the
                // closing tag is kept whole.
                if (EndPos > 0)
                {
                    try
                    {
                        if (EndPos < tString.Length)
                            tString = Strings.Left(tString, (EndPos - 1));
                        else
                            tString = "";
                    }
                    catch(Exception exc)
                    {
                        tString = "";
                    }
                }
            }
            RPRtext = tString;
        }
    }
}

/// <summary>
/// Takes the first four words of the entry as FromID, FromMask, ToID and ToMask, brings each to
/// four characters, and stores them in the Entrynum-th line of the repeater table, counting from 1.
/// Entry numbers outside 1..TotalRepeaterEntries are ignored.
/// </summary>
public static void ParseRepeaterEntry(int Entrynum, string Entry)
{
   /*
    'Example Mode II with 8 entries:
    'ENTRY 1: 000A 9990 000A 9990 Repeat all IDs beginning with 009A to 000A
    'ENTRY 2: 1D7B FFFF PD7B FFFF Repeat ID 1D7B to PD7B
    'ENTRY 3: FFFF FFFF FFFF FFFF skip
    'ENTRY 4: FFFF FFFF FFFF FFFF skip
    'ENTRY 5: FFFF FFFF FFFF FFFF skip
    'ENTRY 6: 9991 FFFF 9991 FFFF Repeat ID 9991 to 9991
    'ENTRY 7: 9903 9903 AAA1 FFFF Repeat ID 990x to AAAx
    'ENTRY 8: FFFF FFFF FFFF FFFF Repeat no address match
      */

    string FromID = Strings.UCase(Conversions.ToString(RadioManager.INIsubs.GetWordInString(Entry, 1)));
    string FromMask = Strings.UCase(Conversions.ToString(RadioManager.INIsubs.GetWordInString(Entry, 2)));
    string ToID = Strings.UCase(Conversions.ToString(RadioManager.INIsubs.GetWordInString(Entry, 3)));
    string ToMask = Strings.UCase(Conversions.ToString(RadioManager.INIsubs.GetWordInString(Entry, 4)));
    
    if (Entrynum >= 1 & Entrynum <= Declarations.TotalRepeaterEntries)
    {

        // Right("0000" + x, 4) pads a short word with leading zeros and keeps only the last four
        // characters of a long one: "A" becomes "000A" and "12345" becomes "2345".
        ToID = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(ToID), 4);
        FromID = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(FromID), 4);
        ToMask = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(ToMask), 4);
        FromMask = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(FromMask), 4);

        if ((Declarations.CurrentRadio.Repeater != null) && (Declarations.CurrentRadio.Repeater.TableEntries != null))
        {

            //counter will be same as Repeater entry
            int counter = 1;
            // If the table has fewer lines than Entrynum, nothing is written.
            foreach (RepeaterTableLine TabLine in Declarations.CurrentRadio.Repeater.TableEntries)
            {
                if (counter == Entrynum)
                {
                    TabLine.FromID = FromID;
                    TabLine.FromMask = FromMask;
                    TabLine.ToID = ToID;
                    TabLine.ToMask = ToMask;
                }
                counter = counter + 1;
            }
        }
    }
}

/// <summary>
/// Returns false when repeating is turned off; otherwise it returns true as soon as a delay is set,
/// single hop is on, or any table field differs from "0000". With no repeater or no table the
/// result is false, as it is on any exception.
/// </summary>
public static bool IsExpertRepeater()
{
    try
    {
        if (!(Declarations.CurrentRadio.Repeater == null) & !(Declarations.CurrentRadio.Repeater.TableEntries == null))
        {
            if (!Declarations.CurrentRadio.RepeterEnabled.Value)
            {
                return false;
            }

            if (Declarations.CurrentRadio.RepeaterDelay.Value > 0)
            {
                return true;
            }

            if (Declarations.CurrentRadio.SingleHop.Value)
            {
                return true;
            }
            int counter = 1; //go line by line of the repeater entries and see if any don't match 0000, then it's an expert repeater table
            foreach (RepeaterTableLine TabLine in Declarations.CurrentRadio.Repeater.TableEntries)
            {
                if (TabLine.FromID != "0000")
                {
                    return true;
                }
                if (TabLine.FromMask != "0000")
                {
                    return true;
                }
                if (TabLine.ToID != "0000")
                {
                    return true;
                }
                if (TabLine.ToMask != "0000")
                {
                    return true;
                }
            }

        }
    }
    catch(Exception exc)
    { }

    return false;
}

//This function is the oposite of MakeRepeaterEntry
public static void ConvertMask(object S, ref object Id, ref object Mask)
{

    // Reads the first four characters of S: a "*" adds 0 to both Id and Mask, and any other
    // character is copied to Id with F added to Mask. Example: "12*4" gives Id "1204" and Mask
    // "FF0F".
    Mask = "";
    Id = "";

    int l = 1;
    do
    {
        if (Strings.Mid(Conversions.ToString(S), l, 1) == "*")
        {
            Mask = Mask + "0";
            Id = Id + "0";
        }

        else
        {
            Mask = Mask + "F";
            Id = Id + Strings.Mid(Conversions.ToString(S), l, 1);
        }

        l = l + 1;
    }
    while (!(l > 4));

}

/// <summary>
/// Builds the four-character pattern that ConvertMask reads: a position whose mask digit is "0"
/// becomes "*", and any other keeps the ID digit. Both inputs are padded or cut to four characters
/// first. Example: ID "1204" with Mask "FF0F" gives "12*4".
/// </summary>
public static string MakeRepeaterEntry(string ID, string Mask)
{
    //make sure we have 4 byte string with appropriate fill first
    string Str = "";
    string MakeRepeaterEntry = "";
    int x = new int();
    try
    {
        ID = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(ID), 4);
        Mask = Microsoft.VisualBasic.Strings.Right("0000" + Strings.Trim(Mask), 4);
        MakeRepeaterEntry = "";

        x = 1;
        do
        {

            Str = Strings.Mid(ID, x, 1);
            if (Strings.Mid(Mask, x, 1) == "0")
            {
                Str = "*";
            }
            MakeRepeaterEntry = MakeRepeaterEntry + Str;
            x = x + 1;
        }
        while (!(x > 4));


    }
    catch(Exception exc)
    { }
    return MakeRepeaterEntry;
}
public static void ParseFrequencies()
{

    int l = new int();
    

    int TL = Declarations.NewComms.TotalLines;

    if (TL < Declarations.maxCOMMANDLINES)
    {
        for (l = 1; l <= TL; l++)
        {

            int MyStrlen = Strings.Len(Declarations.Lines[l]);

            // Unlike the other parsers, this one does not uppercase lines, so only capital CH, TX=
            // and RX= are found.
            int MenuCounter = Strings.InStr(Declarations.Lines[l], "CH", CompareMethod.Binary);


            if (MenuCounter > 0) //found a menu entry to store
            {
                // Example: in "CH05 TX=450.125 RX=455.125" CH is at 1, so the two characters from
                // position 3 are "05" and channr is 5.
                int channr = Convert.ToInt32(Conversion.Val(Microsoft.VisualBasic.Strings.Mid(Declarations.Lines[l], MenuCounter + 2, 2)));
                Frequency fr = null;
                Declarations.CurrentRadio.GetFrequency(ref channr, ref fr);
                if (fr != null)
                {
                    MenuCounter = Strings.InStr(Declarations.Lines[l], "TX=", CompareMethod.Binary);
                    string FreqString;
                    if (MenuCounter > 0 & MenuCounter < MyStrlen - 3 & MyStrlen > 6)
                    {
                        // For the 26-character example, TX= is at 6, so the last 26 - 6 - 2 = 18
                        // characters, "450.125 RX=455.125", are taken and cut before RX=, leaving
                        // "450.125".
                        FreqString = Microsoft.VisualBasic.Strings.Right(Declarations.Lines[l], MyStrlen - MenuCounter - 2);
                        if (Strings.InStr(FreqString, "RX=", CompareMethod.Binary) > 0)
                            FreqString = Strings.Trim(Strings.Left(FreqString, Strings.InStr(FreqString, "RX=", CompareMethod.Binary) - 1));
                        if (Strings.InStr(FreqString, ".", CompareMethod.Binary) > 0) //decimal point so assume its MHZ
                        {
                            fr.TXfreq = StringToDouble(ref FreqString);
                        }
                        else
                        {
                            // Without a decimal point the value is taken as Hz, so "450125000"
                            // becomes 450.125.
                            fr.TXfreq = StringToDouble(ref FreqString) / 1000000;
                        }
                        fr.Bandwidth = Frequency.BANDWIDTHTYPES.UNKNOWN;
                    }

                    MenuCounter = Strings.InStr(Declarations.Lines[l], "RX=", CompareMethod.Binary);
                    
                        if (MenuCounter > 0 & MenuCounter < MyStrlen & MyStrlen > 6)
                    {
                        // In the example RX= is at 17, leaving the last 7 characters, "455.125".
                        // Nothing after the value is cut off, so any trailing text makes
                        // StringToDouble return 0.
                        FreqString = Microsoft.VisualBasic.Strings.Right(Declarations.Lines[l], MyStrlen - MenuCounter - 2);
                        if (Strings.InStr(FreqString, ".", CompareMethod.Binary) > 0) //decimal point so assume its MHZ
                        {
                            fr.RXfreq = StringToDouble(ref FreqString);
                        }
                        else
                        {
                            fr.RXfreq = StringToDouble(ref FreqString) / 1000000;
                        }
                        fr.Bandwidth = Frequency.BANDWIDTHTYPES.UNKNOWN;
                    }

                }
            }


        }
    }

}

/// <summary>
/// Reads a flag by testing characters in a fixed order: any "0" means false, then "1", "T" or "t"
/// mean true, then "F" or "f" mean false. Because "0" is tested first, "10" gives false while
/// "True" gives true; empty text, text with none of these characters, and null all give false.
/// </summary>
public static bool IsTrueOrOne(ref string s)
{
    try
    {
        if (s.Contains("0"))
        {
            return false;
        }
        else if (s.Contains("1"))
        {
            return true;
        }
        else if (s.Contains("T"))
        {
            return true;
        }
        else if (s.Contains("t"))
        {
            return true;
        }
        else if (s.Contains("F"))
        {
            return false;
        }
        else if (s.Contains("f"))
        {
            return false;
        }
    }
    catch(Exception exc)
    { }

     return false;
}

public static int IsTrue(bool V)
{
    
    if (V)
        return 1;
    else
        return 0;
}

/// <summary>
/// Creates a new ToolTip in Declarations.mytip and attaches help texts to the Manager form's
/// controls. The status line gets the error log text as it is at the moment of the call, and the
/// repeat-enable tip depends on the view mode at that moment, so neither changes later unless this
/// runs again.
/// </summary>
public static void LoadToolTips()
{

    Manager myManager = Forms.Manager;
    Declarations.mytip = new ToolTip();
    Declarations.mytip.Active = true;
    Declarations.mytip.SetToolTip(myManager.StatusTextTop, Declarations.ErrorLog);
    Declarations.mytip.SetToolTip(myManager.OB_OTABaudList, "Preferred Settings: " + Constants.vbCr + "Narrow Band: 4800 2L" + Constants.vbCr + "Wide Band: 9600 2L");
    Declarations.mytip.SetToolTip(myManager.SlotTimeBox, "All radios in your system should have the same SLOTTIME setting.");
    Declarations.mytip.SetToolTip(myManager.BCLcheck, "Busy Channel Lock-Out stops the transmitter from keying on a busy channel.");
    Declarations.mytip.SetToolTip(myManager.MyIDBox, "The ID of the radio you are configuring.");
    Declarations.mytip.SetToolTip(myManager.TOIDbox, "The ID of the other radio this one will send data to.");
    Declarations.mytip.SetToolTip(myManager.AddrMask, "The Address Mask. **** causes unit to ignore addresses and receive everything.");
    Declarations.mytip.SetToolTip(myManager.IOModeCombo, "The I/O type on the product. Not all versions support all I/O types.");
    Declarations.mytip.SetToolTip(myManager.PowerOutputSetting, "Power output setting.  Use a wattmeter to set the desired power level. 100=full power.");
    Declarations.mytip.SetToolTip(myManager.SerTimeout, "The no-activity time in milliseconds that will cause the transmitter to key and send data in the radio's buffer.");
    Declarations.mytip.SetToolTip(myManager.GPSmode, "The general operation mode for the -GX product.");
    Declarations.mytip.SetToolTip(myManager.GroupNum, "Group numbering only supported in firmware C10 and higher.");
    Declarations.mytip.SetToolTip(myManager.ChannelNumber, "The channel number of the frequency to use.");
    Declarations.mytip.SetToolTip(myManager.RXallButton, "Radio will receive all messages for any ID.");
    Declarations.mytip.SetToolTip(myManager.RXmeButton, "Radio will only receive messages sent with a TOID matching this unit's ID.");
    Declarations.mytip.SetToolTip(myManager.Serial1BaudList, "The Baud Rate of the RS-232 serial port. This must be configured AFTER the GPS mode is programmed if you want to change it from the default baudrate.");
    Declarations.mytip.SetToolTip(myManager.DiscoverButton, "Begin communications with your product.");
    Declarations.mytip.SetToolTip(myManager.ReadButton, "Upload into this computer, the configuration settings from your product.");
    Declarations.mytip.SetToolTip(myManager.StoreAllBut, "Automatically checks every UPDATE chckbox so all parameters may be stored to the radio.");
    if (Manager.MyAppSettings.ViewMode == Manager.viewMODES.BASIC)
    {
        Declarations.mytip.SetToolTip(myManager.RepeatEnable, "Enable this unit to be a repeater. It will re-broadcast everything it receives, regardless of ID.");
    }
    else
    {
        Declarations.mytip.SetToolTip(myManager.RepeatEnable, "Enable this unit to be a repeater. Configure the IDs to repeat in the table below.");
    }
}

/// <summary>
/// Returns the number in s, or 0 when IsNumeric rejects it or the conversion throws, so a result of
/// 0 can also mean the input was bad.
/// </summary>
public static double StringToDouble(ref string s)
{
    double x = 0;
    try
    {
        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(s))
        {
            x = Convert.ToDouble(s);
        }
        else
        {
            x = 0;
        }
        return x;
    }
    catch(Exception exc)
    { }
    return 0;
}

/// <summary>
/// IsNumeric accepts decimals but int.Parse does not, so "1.5" passes the first test, throws in
/// Parse and comes back as 0.
/// </summary>
public static int StringToInt(ref string s)
{
    int x = 0;
    try
    {
        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(s))
        {
            x = int.Parse(s);
        }
        else
        {
            x = 0;
        }
        return x;
    }
    catch(Exception exc)
    { }
    return 0;

}

/// <summary>
/// Turns a mask pattern into four characters: the text is uppercased, each "*" becomes "0", leading
/// zeros are added, and only the last four characters are kept. Example: "1*a" becomes "10A", then
/// "000010A", then "010A". Empty text stays empty, and a null V ends as "0000".
/// </summary>
public static void MaskToDecimal(ref string V)
{
    try
    {

        string x = "";
        if (V.Length > 0)
        {
            V = V.ToUpper();
            int loopTo = V.Length;
            for (int l = 1; l <= loopTo; l++)
            {
                if (Strings.Mid(V, l, 1) == "*")
                {
                    x = x + "0";
                }
                else
                {
                    x = x + Strings.Mid(V, l, 1);
                }
            }
            x = "0000" + x;
        }
        else
        {
            V = "";
        }
        V = Microsoft.VisualBasic.Strings.Right(x, 4);
    }
    catch(Exception exc)
    {
        V = "0000";
    }
}

/// <summary>
/// Reads S as hexadecimal one character at a time: characters up to "9" add their digit value, and
/// others add their offset from "A" plus 10. Example: "1F" gives 1 * 16 + 15 = 31. S is trimmed,
/// uppercased and stripped of leading zeros, keeping one, in the caller's variable. Null or blank
/// input returns -1; an exception returns 0.
/// </summary>
public static int HexAsciiToInt(ref string S)
{
    int HexAsciiToInt = new int();
    int val = 0;

    try
    {



        if (S == null)
        {
            return -1;
        }
        S = S.Trim().ToUpper();
        if (S.Length < 1)
        {
            return -1;
        }

        while ((Strings.Left(S, 1) == "0" & S.Length > 1))
        {
            S = Microsoft.VisualBasic.Strings.Right(S, S.Length - 1);
        }

        int loopTo = S.Length - 1;
        for (int i = 0; i <= loopTo; i++)
        {
            if (Strings.Asc(S[i]) <= 57)
                val = val * 16 + (Strings.Asc(S[i]) - 48);
            else
                val = val * 16 + (Strings.Asc(S[i]) - 65) + 10;
        }
        HexAsciiToInt = val;
    }
    catch (Exception exc)
    { }
    return HexAsciiToInt;
}

/// <summary>
/// Val reads the &amp;H prefix as hexadecimal, so "1F" becomes 31. The trimmed text is written back
/// to the caller's variable, and -1 is returned only if the conversion throws.
/// </summary>
public static int HexToDec(ref string HexValue)
{
    int val = -1;
    try
    {
        HexValue = Strings.Trim(HexValue);
        val = Convert.ToInt32(Conversion.Val("&H" + HexValue + "&")); //& means input value is long
    }
    catch(Exception exc)
    {
        val = -1;

    }
    return val;
}
/// <summary>
/// This builds hex one low byte at a time. For example, 65 gives byte 65, Hex "41", and then ival
/// becomes 0, so the result is "41". Zero returns "0" directly because the loop would otherwise
/// produce "".
/// </summary>
public static string IntToHex(int ival)
{
    string IntToHex;
    IntToHex = "";

    if (ival == 0)
        return "0";
    
    try
    {
        while (ival != 0)
        {
            int temp1 = ival % 256;
            // A negative ival gives a negative remainder, which Convert.ToByte rejects; the catch
            // then returns the digits built so far, so -1 gives an empty string.
            byte temp2 = Convert.ToByte(temp1);
            ival = ival / 256;
            // Every byte except the most significant is padded to two digits, so 4096 gives "00"
            // and then "10", which reads as "1000".
            IntToHex = (ival != 0 ? Conversion.Hex(temp2).PadLeft(2, '0') : Conversion.Hex(temp2)) + IntToHex;
        }
    }
    catch(Exception exc)
    { }
    return IntToHex;
}

/// <summary>
/// Keeps only hex digits and "*" from S, uppercased, then pads or cuts the result to its last four
/// characters. Example: "a-1*" gives "A1*" and then "0A1*".
/// </summary>
public static string ForceHexString(string S)
{
    string ForceHexString = "";
    int loopTo = Strings.Len(S);
    for (int l = 1; l <= loopTo; l++)
    {
        char HexChar = Conversions.ToChar(Strings.Mid(S, l, 1));
        HexChar = Strings.UCase(HexChar);
        if (Strings.InStr("0123456789ABCDEF*", Conversions.ToString(HexChar), CompareMethod.Binary) > 0)
        {
            ForceHexString = ForceHexString + Conversions.ToString(HexChar);
        }
    }
    ForceHexString = Microsoft.VisualBasic.Strings.Right("0000" + ForceHexString, 4);
    return ForceHexString;
}

/// <summary>
/// Returns everything up to and including the last backslash, so "a\b.txt" gives "a\"; a name with
/// no backslash gives an empty string.
/// </summary>
public static string GetDirName(object Fname)
{
    int I = Strings.InStrRev(Conversions.ToString(Fname), "\\", -1, CompareMethod.Binary);
    string GetDirName = Strings.Left(Conversions.ToString(Fname), I);
    return GetDirName;
}

//* The <MethodImpl(MethodImplOptions.NoInlining Or MethodImplOptions.NoOptimization)>
//* attribute prevents FileExists from being inlined. See <https://docs.microsoft.com/en-us/dotnet/api/system.runtime.compilerservices.methodimploptions?view=netframework-4.8#fields>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
public static bool FileExists(ref string fn)
{

    string D = new string((char)0, 0);
    bool FileExists = false;

    if (fn != null)
    {

        // Dir returns the name of the first file matching fn, or an empty string when nothing
        // matches, so if fn holds wildcards any match counts as existing. A null fn returns false.
        D = Microsoft.VisualBasic.FileSystem.Dir(fn, Microsoft.VisualBasic.FileAttribute.Normal);
        if (D == "")
        {
            FileExists = false;
        }
        else
        {
            FileExists = true;
        }

    }
    return FileExists;
}

public static bool IsOne(int I)
{
    if (I == 1)
    {
        return true;
    }
    else
    {
        return false;
    }
}

/// <summary>
/// Checks MinVer against the firmware version shown in the Manager form's VersionBox. It returns
/// true while no radio is connected, while the box is blank, and when MinVer is blank, so features
/// are gated only once the box holds a version. An exception returns false.
/// </summary>
public static bool VersionIsAtLeast(string MinVer)
{
    try
    {
        if (!Forms.Manager.MyCommPipe.Connected())
        {
            return true;
        }

        string CheckedVer = Microsoft.VisualBasic.Strings.Trim(Microsoft.VisualBasic.Strings.UCase(Forms.Manager.VersionBox.Text));

        if (Microsoft.VisualBasic.Strings.Trim(CheckedVer).Length == 0)
        {
            return true;
        }
        if (Strings.Trim(MinVer).Length == 0)
        {
            return true;
        }

        return VersionIsAtLeast(ref CheckedVer, ref MinVer);
    }
    catch(Exception exc)
    { }

    return false;
}

/// <summary>
/// Compares versions made of a leading letter and a number: a later letter wins, and with the same
/// letter the number decides. Examples: "C12" meets "C10", "B20" does not meet "C10", and "D01"
/// meets "C10". MinVer is trimmed and uppercased in the caller's variable, while CheckedVer is used
/// as given; the one-argument overload passes it already uppercased. If either string has one
/// character or fewer, the check counts as met.
/// </summary>
public static bool VersionIsAtLeast(ref string CheckedVer, ref string MinVer)
{
    //this is used for when you need to check firmware versions up and down the Tools Menus

    if (!Forms.Manager.MyCommPipe.Connected())
    {
        return true;
    }

    MinVer = Strings.Trim(MinVer.ToUpper());
    bool VersionIsAtLeast = true;

    if (Strings.Len(MinVer) > 1 & Strings.Len(CheckedVer) > 1)
    {

        char tChar1 = Conversions.ToChar(Strings.Left(CheckedVer, 1));
        char tChar2 = Conversions.ToChar(Strings.Left(MinVer, 1));

        int tV1;
        try
        {
            // Val reads the leading number of the rest and stops at the first other character, so
            // "C10A" gives 10.
            tV1 = Convert.ToInt32(Conversion.Val(Microsoft.VisualBasic.Strings.Right(CheckedVer, Strings.Len(CheckedVer) - 1)));
        }
        catch(Exception exc)
        {
            tV1 = 99; //arbitrarily high firmware version if we don't know the version. This should prevent unimplemented things from getting programmed.
            tChar1 = 'Z';
        }

        int tV2;
        try
        {
            tV2 = Convert.ToInt32(Conversion.Val(Microsoft.VisualBasic.Strings.Right(MinVer, Strings.Len(MinVer) - 1)));
        }
        catch(Exception exc)
        {
            tV2 = 0;
        }


        if (tChar1 > tChar2)
        {
            VersionIsAtLeast = true;
        }
        else if (tChar1 == tChar2 & tV1 >= tV2)
        {
            VersionIsAtLeast = true;
        }
        else
        {
            VersionIsAtLeast = false;
        }
    }

    return VersionIsAtLeast;
}
    }
}

using System.Collections.Generic;
using System.Linq;

namespace RadioManager
{
    /// <summary>
    /// Model lookup and panel visibility helpers used with the Manager form.
    /// </summary>
    static class SubsModels
    {
        // -------------------------------------------------
        // common subs for Model specific machine is here..
        // -------------------------------------------------
        public static string FindAmodel(ref string m)
            // search for the given model name in the model number list
            // models are numbers starting with number-space-letter
            // so R215 LN, R215 PN, R315 LN and R315 PN respectivley
            // return valid models that fit all criteria or return ""
        {
            // Returns the stored ModelNumber.Value of the matching entry, not the typed text; m is
            // only read. A null m or a null radio list throws into the catch, so the result is "".
            try
            {
                string mTemp;

                // look for matching model name - first try exact match
                foreach (var radio in Declarations.MyRadios)
                {
                    // The first pass compares whole strings, ignoring case and outer spaces, so "
                    // r215 ln" finds "R215 LN".
                    if ((radio.ModelNumber != null) && (radio.ModelNumber.Value.ToUpper().Trim() == m.ToUpper().Trim()))
                    {
                        mTemp = radio.ModelNumber.Value;
                        return mTemp;
                    }
                }

                // A space at index 0 is excluded, so a leading space skips the second pass. The
                // second test is always true once a space is found.
                int PtrSpace = m.IndexOf(" ");
                // now look for match of the right numbers, only looking after the space
                // Strings don't work well here, there can be multiple spaces and alpha chars yet the search string
                // would have one space or be in an order not in the proper list
                if (PtrSpace > 0 && PtrSpace < m.Count())
                {
                    // Keeps everything after the first space, for example "ABC 315" gives "315".
                    string m2 = m.Remove(0, PtrSpace).Trim().ToUpper(); // keep what follows the space
                    // search list for the numbers
                    foreach (var radio in Declarations.MyRadios)
                    {
                        if (radio.ModelNumber != null)
                        {
                            // Each radio is tested for an exact match and then for containment
                            // before the next one is tried, so an earlier model that contains m2
                            // wins over a later exact match.
                            if (radio.ModelNumber.Value.ToUpper().Trim() == m2)
                            {
                                mTemp = radio.ModelNumber.Value;
                                return mTemp;
                            }
                            // fuzzy search for first 3 numbers for string search
                            else if (m2.Length >= 3 && radio.ModelNumber.Value.ToUpper().Contains(m2))
                            {
                                // The three-character minimum keeps a one- or two-character tail
                                // from matching most models.
                                mTemp = radio.ModelNumber.Value;
                                return mTemp;
                            }
                        }
                    }
                }
                mTemp = "";
                return mTemp;
            }
            catch (System.Exception ex)
            { // no selections made
            }
            return "";
        }

        // Hides Settings Group boxes that can be changed.. Shows them when show is true only
        public static void ShowSettingsGroupBoxs(bool Show)
        {
            // Acts on the default Manager instance. Hiding also clears the update checks, but
            // showing does not restore them.
            My.MyProject.Forms.Manager.GB_FreqGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_OTAgroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_SerialPortGroup.Visible = Show;
            My.MyProject.Forms.Manager.PNL_OTAbaud.Visible = Show;
            My.MyProject.Forms.Manager.PNL_RFpower.Visible = Show;
            My.MyProject.Forms.Manager.GB_RepeaterGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_GPSmodeGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_GPSfunctionGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_TDMAsettings.Visible = Show;
            My.MyProject.Forms.Manager.GB_PositionGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_PLGroupBox.Visible = Show;
            My.MyProject.Forms.Manager.GB_EncryptionGroup.Visible = Show;
            My.MyProject.Forms.Manager.GB_Paging.Visible = Show;
            if (!Show)
            { // if hiding ... clear update settings as well
                My.MyProject.Forms.Manager.ClearUpdateChecks();
            }
        }
    } // ends model specific subs module

    internal static class MainSubs
    {
        public static TornetoModel GetRadioModel(ref string m) => RadioConfigurations.FindRadioModel(ref m);
    }



}

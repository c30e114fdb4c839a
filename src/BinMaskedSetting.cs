/*
 * Keeps a setting whose value is a bit mask built from a list of BinaryFeature flags, each owning
 * one bit number, and mirrors those flags into a CheckedListBox. Value and the flags are kept in
 * step in both directions. ChangeValue(ref int) and Copy spread an integer over the flags. The
 * check-box handler and ChangeValue(bt, V) set flags, and then ComputeMask rebuilds Value from
 * them. UpdateCLB pushes flag states to the list box once MyCheckListbox has been assigned,
 * matching items by description. Most methods catch and discard exceptions, so a step that fails
 * leaves any earlier changes in place.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Windows;

namespace RadioManager
{
    public class BinMaskedSetting
    {
        public string Command = "";
        public int Value = 0;
        internal bool Expert = false;
        public string Descr = "";
        /// <summary>
        /// Each entry's BitNum gives its bit in Value, and ComputeMask reads only this list to
        /// build the mask.
        /// </summary>
        public List<BinaryFeature> BitList;
        /// <summary>
        /// Stays null until it is assigned from outside, and while it is null UpdateCLB does
        /// nothing. Its items are cast to BinaryFeature when read.
        /// </summary>
        internal CheckedListBox MyCheckListbox;
        internal string MinVersion = "";
         public BinMaskedSetting()
        {
            Command = "";
            Expert = false;
            Descr = "";
            MinVersion = "";
            BitList = new List<BinaryFeature>();
        }
        public BinMaskedSetting(string Cmd, int DefVal, bool Exprt)
        {
            try
            {
                BitList = new List<BinaryFeature>();
                Command = Cmd;
                Value = DefVal;
                Expert = Exprt;
                MinVersion = "";
            }
            catch (Exception ex)
            {
            }
        }
        public BinMaskedSetting(string Cmd, int DefVal, bool Exprt, string ver)
        {
            try
            {
                BitList = new List<BinaryFeature>();
                Command = Cmd;
                Value = DefVal;
                Expert = Exprt;
                MinVersion = ver;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Only Value is taken from inf, and it is then filtered through the bit list. With
        /// inf.Value 7 and entries for bits 0 and 2 only, both flags are set and Value becomes 1 |
        /// 4 = 5.
        /// </summary>
        public void Copy(ref BinMaskedSetting inf)
        {
            try
            {
                Value = inf.Value;
                int v = Value;
                ChangeValue(ref v);
            }
            catch(Exception ex)
            {
            }
           
        }

        /// <summary>
        /// Only the first entry with bit number bt is changed; then Value is recomputed and the check
        /// list is redrawn.
        /// </summary>
        public bool ChangeValue(ref int bt, ref bool V)
        {
            try
            {
                foreach (BinaryFeature s in BitList)
                {
                    if (s.BitNum == bt)
                    {
                        s.Value = V;
                        ComputeMask();
                        UpdateCLB();
                        return true;
                    }
                }
                // No entry has bit number bt, so the flags and Value stay as they were. The list
                // box is still refreshed before false is returned.
                UpdateCLB();
            }
            catch(Exception ex)
            {
            }

            return false;

        }

        /// <summary>
        /// Entries are appended without checking for a repeated bit number or description. Value is
        /// not recomputed here; that waits for a later ComputeMask.
        /// </summary>
        public void Add(int btnum, bool val, string Descr)
        {
            try
            {
                BinaryFeature tempFeature = new BinaryFeature();
                tempFeature.BitNum = btnum;
                tempFeature.Value = val;
                tempFeature.Descr = Descr;
                BitList.Add(tempFeature);
            }
            catch(Exception ex)
            {
            }

        }



        public void UpdateCLB()
        {
            int Mask = 0;
            int Flags = 0;
            try
            {
                if (((MyCheckListbox != null)
                            && (!(BitList == null))
                            && ((MyCheckListbox.Items.Count > 0)
                            && (BitList.Count > 0))))
                {
                    int ii = 0;
                    int N = MyCheckListbox.Items.Count - 1;
                    for (ii = 0; ii <= N; ii++)
                    {
                        // Items and flags are matched by Descr with an ordinal, case-sensitive
                        // comparison, not by bit number. If two flags share a description, the
                        // later one in BitList sets the item's final check state.
                        foreach (BinaryFeature bm in BitList)
                        {
                            // An item that is not a BinaryFeature throws here, and the catch ends
                            // the whole refresh, leaving the remaining items as they were.
                            BinaryFeature bm1 = (BinaryFeature)MyCheckListbox.Items[ii];
                            String s = bm1.Descr;
                            if (String.CompareOrdinal(bm.Descr, bm1.Descr) == 0)
                            {
                                if (bm.Value == true)
                                {
                                    MyCheckListbox.SetItemCheckState(ii, CheckState.Checked);
                                }
                                else
                                {
                                    MyCheckListbox.SetItemCheckState(ii, CheckState.Unchecked);
                                }

                            }

                        }

                    }

                }
            }
            catch (Exception ex)
            {
            }

        }
        #region Implementation
     public string ListedText
        {
            get { return Descr; }
        }


    public void SelectedValueChanged(object sender, EventArgs e)
    {
        try
        {

            int Mask = 0;
            
            if (sender is CheckedListBox)
            {
                CheckedListBox LB = (CheckedListBox)sender;

                // With no selected row, only the recompute below runs. Otherwise the selected
                // item's flag takes the check state of the selected row.
                if ((LB.SelectedIndex != -1))
                {

                    BinaryFeature s;
                    // The selected item is fetched by late-bound property lookup and is the list
                    // box's own object. Its change reaches Value only when that same object is
                    // also held in BitList, since ComputeMask reads BitList alone.
                    s = ((BinaryFeature)(NewLateBinding.LateGet(sender, null, "selecteditem", new object[] {}, null, null, null)));
                    int i;
                    i = LB.SelectedIndex;
                    if (LB.GetItemCheckState(i) == CheckState.Checked)
                    {
                        s.Value = Conversions.ToBoolean("1");
                    }
                    else
                    {
                        s.Value = Conversions.ToBoolean("0");
                    }

                }
                ComputeMask();
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Rebuilds Value as the OR of 2 to the power BitNum over the set flags; for example, set flags
    /// for bits 0 and 3 give 1 | 8 = 9. A bit number of 31 or more overflows the int conversion,
    /// and the catch then makes Value 0.
    /// </summary>
    private void ComputeMask()
    {
        if (this.BitList == null){
            return;
        }
        int Mask;
        Mask = 0;

        try
        {
            foreach (BinaryFeature gb in BitList)
            {
                if (gb.Value == true)

                    Mask = Mask | Convert.ToInt32(Math.Round(Math.Pow(2, gb.BitNum)));

            }
        }
        catch(Exception ex)
        {
            Mask = 0;
        }

        Value = Mask;

    }


    public void ChangeValue(ref int i)
    {
        if ((BitList == null))
        {
            return;
        }
        int b;
        try
        {
            // Only bits 0 to 15 of i are read, so a flag whose BitNum lies outside that range
            // keeps its old state. A bit of i with no matching flag is dropped when ComputeMask
            // rebuilds Value.
            for (b = 0; b <= 15; b++)
            {

                foreach (BinaryFeature Gb in this.BitList)
                {
                    if (Gb.BitNum == b)
                    {
                        Gb.Value = ((Convert.ToInt32(Math.Round(Math.Pow(2.0, b))) & i) > 0) ? true : false;
                    }

                }

            }
            ComputeMask();
            UpdateCLB();
        }

        catch (Exception ex)
        {
        }

        
    }
    #endregion
    }
}

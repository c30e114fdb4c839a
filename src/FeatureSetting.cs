/*
 * Models a setting that takes one of a list of named choices, each a Setting with its own value
 * text and description. The current choice is held in Value and Descr. It changes through text
 * matching in ChangeValue or through the combo-box selection handler, and both copy the chosen
 * Setting's text. DefaultValue records the value given at construction, and IsTrue reads Value as
 * an on/off flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public class FeatureSetting
    {
        public string Command = "";
        public string Value = "";
        internal bool Expert = false;
        internal string Descr = "";
        internal double MaxValue = 0.0;
        internal double MinValue = 0.0;
        /// <summary>
        /// Holds the allowed choices in the order they were added. Lookups take the first match, so
        /// a repeated value hides later entries.
        /// </summary>
        internal List<Setting> FeatureList;
        internal string MinVersion = "";
        /// <summary>
        /// Set only by the constructors that take a default. Later changes to Value leave it as it
        /// was.
        /// </summary>
        internal string DefaultValue = "";

        public FeatureSetting()
        {
            Command = "";
            Value = "";
            Expert = false;
            Descr = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
            DefaultValue = "";
            FeatureList = new List<Setting>();
        }

        /// <summary>
        /// Descr, MinVersion and the range are not assigned here, so they keep their field
        /// initializer values of empty text and 0.
        /// </summary>
        public FeatureSetting(string Cmd, string DefVal, bool Exprt)
        {
            try
            {
                FeatureList = new List<Setting>();
                Command = Cmd;
                Value = DefVal;
                DefaultValue = DefVal;
                Expert = Exprt;
            }
            catch (Exception ex)
            {
            }
        }

        public FeatureSetting(string Cmd, string DefVal, bool Exprt, double minv, double maxv)
        {
            try
            {
                FeatureList = new List<Setting>();
                Command = Cmd;
                Value = DefVal;
                Expert = Exprt;
                MinValue = minv;
                MaxValue = maxv;
                DefaultValue = DefVal;
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// A null source is ignored. Otherwise only Value is taken, without checking it against
        /// FeatureList, so Descr can go on describing the previous choice.
        /// </summary>
        public void Copy(ref FeatureSetting fs)
        {
            try
            {
                if (fs != null)
                {
                    Value = fs.Value;
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Compares upper-cased, trimmed text, so " on " matches a choice stored as "On". On a
        /// match, Value takes the stored form "On" and Descr takes the choice's description.
        /// Without a match both stay unchanged and false is returned.
        /// </summary>
        public bool ChangeValue(ref string V)
        {
            try
            {
                foreach (Setting s in FeatureList)
                {
                    if (s.Value.ToUpper().Trim() == V.ToUpper().Trim())
                    {
                        Value = s.Value;
                        Descr = s.Description;
                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
            }
            return false;

        }


        /// <summary>
        /// Appends without checking for duplicates, and the current Value is not changed.
        /// </summary>
        public void Add(string val, string Descr)
        {
            try
            {
                Setting tempSetting = new Setting();
                tempSetting.Value = val;
                tempSetting.Description = Descr;
                FeatureList.Add(tempSetting);

            }
            catch(Exception ex)
            {
            }

        }

        /// <summary>
        /// The first character counts, except that "Of" at the start reads as false: "1", "T", "Y"
        /// or "O" in either case reads as true, so
        /// "Yes", "On" and "10" are true and "0", "No" and "Off" are false. An empty Value reads as
        /// false.
        /// </summary>
        public bool IsTrue()
        {
            string sortstr;
            bool functionReturnValue = false;
            if (Value.Count() == 0) { return false; }
            sortstr = this.Value[0].ToString();
            if ((sortstr == "O" || sortstr == "o") && Value.Length > 1 && (Value[1] == 'f' || Value[1] == 'F')) { return false; }

            try
            {
                if (Strings.InStr("1TtYyOo", sortstr, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                }
            }
            catch(Exception ex)
            {
            }
            return functionReturnValue;
        }



        public string ListedText
        {
            get
            {
                return Descr;
            }
        }



        /// <summary>
        /// Only a selected item that is a Setting is taken up. Any other item, or no selection,
        /// leaves Value and Descr unchanged.
        /// </summary>
        internal void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox ListCB = (ComboBox)sender;

                try
                {
                    if (ListCB.SelectedItem is Setting)
                    {
                        Setting S = ((Setting)(ListCB.SelectedItem));
                        this.Value = S.Value;
                        this.Descr = S.Description;
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }


        public void SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int Flags = 0;
                int Mask = 0;
                if (sender is CheckedListBox)
                {
                    CheckedListBox LB = (CheckedListBox)sender;

                    // The selected item's own value becomes "1" or "0" from its check state. This
                    // FeatureSetting's Value is not changed by that step.
                    if ((LB.SelectedIndex != -1))
                    {
                        Setting s;
                        s = ((Setting)(NewLateBinding.LateGet(sender, null, "selecteditem", new object[] {}, null, null, null)));
                        int i;
                        i = LB.SelectedIndex;
                        if (LB.GetItemCheckState(i) == CheckState.Checked)
                        {
                            s.Value = "1";
                        }
                        else
                        {
                            s.Value = "0";
                        }


                    }

                    Mask = 0;

                    int ii = 0;
                    int N = LB.Items.Count;
                    for (ii = 0; ii <= N; ii++)
                    {
                        Setting S = (Setting)(LB.Items[ii]);
                        Mask = S.IntegerValue();
                    }





                }
            }

            catch (Exception ex)
            {
            }
        }





        #region Property

        /// <summary>
        /// Reading passes Value by reference to Subs.StringToInt, and writing stores the number as
        /// decimal text.
        /// </summary>
        [XmlIgnore()]
        internal int IntValue
        {
            get
            {
                return Subs.StringToInt(ref Value);
            }

            set
            {
                Value = value.ToString();
            }
        }
        #endregion


    }
}

/*
 * Represents one choice of a list setting: a value text and the description shown for it.
 * BinaryValue and ListedBinaryVal read the text as an on/off flag by its first character, and
 * IntegerValue reads it as a whole number. The ListedText and DescriptionText getters return the
 * description.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
  public  class Setting
    {
        /// <summary>
        /// FeatureSetting.ChangeValue compares this text upper-cased and trimmed, and copies it
        /// into the FeatureSetting when this choice is picked.
        /// </summary>
        public string Value = "";
        internal string Description = "";

        public Setting()
        {
            Value = "";
            Description = "";
           
           
        }

        /// <summary>
        /// Value becomes val in decimal text, so 3 gives "3", and Description becomes Descr.
        /// </summary>
        public Setting(string Cmd, int val, bool exp, string Descr)
        {
            Value = "";
            Description = "";
            Value = val.ToString();
            Description = Descr;
           
        }


        /// <summary>
        /// Copies only Value. st is read without a null check, so it must not be null.
        /// </summary>
        public void Copy(ref Setting st)
        {
            Value = st.Value;
        }

        public Setting(string Cmd, int val, bool exp, string Descr, ref double Min, ref double Max)
        {
            Value = "";
            Description = "";
            Value = val.ToString();
            Description = Descr;
          
        }

        #region Property

        /// <summary>
        /// Reading returns Description, while writing stores into Value, and a null write is
        /// ignored. DescriptionText below behaves the same way.
        /// </summary>
        [XmlIgnore()]
        public string ListedText
        {
            get
            {
                return Description;
            }

            set
            {
                if(value!=null)
                    Value = value;
            }

        }

        [XmlIgnore()]
        public string DescriptionText
        {
            get
            {
                return Description;
            }

            set
            {
                if (value != null)
                    Value = value;
            }

        }


        /// <summary>
        /// The first character decides the result, as in BinaryValue: "1", "T", "Y" or "O" in
        /// either case is true, except that "Of" at the start, as in "Off", is false. Writing
        /// stores "1" or "0".
        /// </summary>
        [XmlIgnore()]
        public bool ListedBinaryVal
        {
            get
            {
                string sortstr;
                bool functionReturnValue = false;
                if (Value.Count() == 0){
                    return false;
                }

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
                catch (Exception ex)
                {
                }

                return functionReturnValue; ;
            }
            set
            {
                if (value==true)
                {
                    Value = "1";
                }
                else
                {
                    Value = "0";
                }
            }
        }

        /// <summary>
        /// Same rule as the ListedBinaryVal getter: "True" or "yes" give true, "Off" and "0" give
        /// false, and an empty Value gives false.
        /// </summary>
        public bool BinaryValue()
        {
            string sortstr;
            bool functionReturnValue = false;
            if (Value.Count() == 0){
                return false;
            }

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
            catch (Exception ex)
            {
            }
          
            return functionReturnValue; ;
        }


        /// <summary>
        /// Null, empty and non-numeric text give 0. Numeric text is then parsed by Convert.ToInt32,
        /// which accepts whole numbers only, so "12" gives 12. "3.5" passes IsNumeric but throws in
        /// the parse and also gives 0, where Feature.IntegerProperty would give 3.
        /// </summary>
        public int IntegerValue()
        {
            int functionReturnValue = 0;
            try
            {
                if (Value == null)
                {
                   functionReturnValue = 0; return functionReturnValue;
                }

                if (Value.Length == 0)
                {
                    functionReturnValue = 0; return functionReturnValue;
                }

                if (!Versioned.IsNumeric(Value))
                {
                    functionReturnValue = 0; return functionReturnValue;
                }

                functionReturnValue = Convert.ToInt32(Value);
            }
            catch (Exception ex)
            {
                
            }
               
            return functionReturnValue;

        }
        #endregion
    }
}

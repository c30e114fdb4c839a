/*
 * Describes a single device setting whose value is kept as text, together with its command,
 * description, an optional numeric range and a minimum version. The properties give different
 * views of that same text: as it stands, as an integer, and as an on/off flag read either way
 * round. The SetBinaryOneValue overloads and the binary property setters store only "1" or "0",
 * which the binary getters read back consistently.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public class Feature
    {
        public string Command = "";
        /// <summary>
        /// Stored as text even when an int is passed in. The integer constructors write it in
        /// decimal, so 12 becomes "12".
        /// </summary>
        public string Value = "";
        public bool Expert = false;
        public string Description = "";
        /// <summary>
        /// Both bounds stay 0 unless a constructor taking Min and Max is used. No member of this
        /// class checks Value against them.
        /// </summary>
        public double MaxValue = 0.0;
        public double MinValue = 0.0;
        internal string MinVersion = "";

        public Feature()
        {
            Command = "";
            Value = "";
            Expert = false;
            Description = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
        }
        /// <summary>
        /// The constructors first reset every field and then assign their arguments. Any field
        /// without a matching argument keeps its empty or zero default, as MinVersion does in the
        /// four-argument form.
        /// </summary>
        public Feature(string Cmd, int val, bool exp, string Descr, string version)
        {
            Command = "";
            Value = "";
            Expert = false;
            Description = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
            Command = Cmd;
            Value = val.ToString(); ;
            Expert = exp;
            Description = Descr;
            MaxValue = 0;
            MinValue = 0;
            MinVersion = version;
        }
        public Feature(string Cmd, int val, bool exp, string Descr)
        {
            Command = "";
            Value = "";
            Expert = false;
            Description = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
            Command = Cmd;
            Value = val.ToString(); 
            Expert = exp;
            Description = Descr;
            MaxValue = 0;
            MinValue = 0;


        }
        public Feature(string Cmd, int val, bool exp, string Descr, double Min, double Max)
        {
            Command = "";
            Value = "";
            Expert = false;
            Description = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
            Command = Cmd;
            Value = val.ToString(); 
            Expert = exp;
            Description = Descr;
            MaxValue = Max;
            MinValue = Min;


        }

        public Feature(string Cmd, int val, bool exp, string Descr, double Min, double Max, string version)
        {
            Command = "";
            Value = "";
            Expert = false;
            Description = "";
            MaxValue = 0.0;
            MinValue = 0.0;
            MinVersion = "";
            try
            {
                Command = Cmd;
                Value = val.ToString(); ;
                Expert = exp;
                Description = Descr;
                MaxValue = Max;
                MinValue = Min;
                MinVersion = version;

            }
            catch(Exception ex)
            {
            }


        }

        /// <summary>
        /// Only Value is copied; the command, description, range and version stay with this
        /// instance.
        /// </summary>
        public void Copy(ref Feature ft)
        {
            try
            {
                Value = ft.Value;
            }
            catch(Exception ex)
            {
            }
        }



        #region Implementation



        #region Properties

        [XmlIgnore()]
        public string ListedText
        {
            get
            {
                return Description;
            }
        }



        [XmlIgnore()]
        public string ValueProperty
        {
            get
            {
                return Value;
            }

            set
            {
                Value = value;
            }
        }




        /// <summary>
        /// Numeric text is cut down with the Visual Basic Int function, which rounds toward
        /// negative infinity, so "3.7" gives 3 and "-3.7" gives -4. Non-numeric text, or a number
        /// beyond int range, gives 0 through the else branch or the catch.
        /// </summary>
        [XmlIgnore()]
        public int IntegerProperty
        {
            get
            {
                try
                {
                    if (Versioned.IsNumeric(Value))
                    {
                        return Convert.ToInt32(Conversion.Int(Value));
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch(Exception ex)
                {
                    return 0;
                }
              
            }

            set
            {
                Value = value.ToString();
            }


        }


        /// <summary>
        /// Writes the flag as "1" or "0", the two strings the binary properties read back.
        /// </summary>
        internal void SetBinaryOneValue(ref bool B)
        {
            try
            {
                if (B)
                {
                    Value = "1";
                }
                else
                {
                    Value = "0";
                }
            }
            catch(Exception ex)
            {
            }

        }

        /// <summary>
        /// Only the first character of S counts, except that "Of..." reads as off, so "Yes" and "On"
        /// store "1" and "No" and "Off" store "0".
        /// An empty S leaves Value unchanged.
        /// </summary>
        internal void SetBinaryOneValue(ref string S)
        {
            string sortstr;
            if (S.Count() == 0){
                return;
            }
            sortstr = S[0].ToString();
            if ((sortstr == "O" || sortstr == "o") && S.Length > 1 && (S[1] == 'f' || S[1] == 'F'))
            {
                sortstr = "0";
            }

            try
            {
                // This is a case-sensitive lookup of one character. The "0" substituted for a
                // leading "Of" is not in the set, so that case lands in the else branch.
                if (Strings.InStr("1TtYyOo", sortstr, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    Value = "1";
                }
                else
                {
                    Value = "0";
                }
            }
            catch(Exception ex)
            {
            }

        }


        /// <summary>
        /// The whole Value is searched for inside the letter set, not just its first character.
        /// "1", "T" or "y" read true, "0" reads false, and a longer word such as "Yes" is not found
        /// and reads false. An empty Value reads true, because InStr returns 1 for an empty search
        /// string.
        /// </summary>
        [XmlIgnore()]
        public bool BinaryOneProperty
        {
            get
            {
                bool functionReturnValue = false;
                try
                {
                    if (Strings.InStr("1TtYyOo", Value, Microsoft.VisualBasic.CompareMethod.Binary) != 0)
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


            set
            {
                if (value == true)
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
        /// Mirror of BinaryOneProperty: the same lookup with its result inverted, and writing true
        /// stores "0". Reading after writing a bool gives that same bool back.
        /// </summary>
        [XmlIgnore()]
        public bool BinaryZeroProperty
        {
            get
            {
                bool functionReturnValue = false;
                
                try
                {
                    if (Strings.InStr("1TtYyOo", Value, Microsoft.VisualBasic.CompareMethod.Binary) != 0)

                    {
                       functionReturnValue = false;
                    }
                    else
                    {
                        functionReturnValue = true;
                    }
                }
                catch(Exception ex)
                {
                }
                
                return functionReturnValue;
            }


            set
            {
                if (value == true)
                {
                    Value = "0";
                }
                else
                {
                    Value = "1";
                }
            }

        }


        #endregion




        #endregion
    }


}

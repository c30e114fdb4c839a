/*
 * Holds one setting whose value is kept as text, along with its command, description, optional
 * minimum and maximum texts, a digit count defaulting to 4, and a minimum version. The
 * constructors only fill fields. Copy takes the value from another instance, and the properties
 * expose the description and the value text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RadioManager
{
   public class HexSetting
    {
        internal string Command = "";
        public string Value = "";
        /// <summary>
        /// MinVal and MaxVal have no initializer, so they are null unless the constructor taking
        /// Min and Max is used.
        /// </summary>
        internal string MinVal;
        internal string MaxVal;
        internal string Description = "";
        internal bool Expert = false;
        internal int Digits = 4;
        internal string MinVersion = "";
        public HexSetting()
        {
            Command = "";
            Value = "";
            Description = "";
            Expert = false;
            Digits = 4;
            MinVersion = "";
            Value = "";
            Description = "";


        }

        public HexSetting(string Cmd, string val, bool exp, string Descr)
        {
            Command = "";
            Value = "";
            Description = "";
            Expert = false;
            Digits = 4;
            MinVersion = "";
            Value = val;
            Description = Descr;
            Expert = exp;
            Command = Cmd;


        }
        public HexSetting(string Cmd, string val, bool exp, string Descr, string ver)
        {
            Command = "";
            Value = "";
            Description = "";
            Expert = false;
            Digits = 4;
            MinVersion = "";
            Value = val;
            Description = Descr;
            Expert = exp;
            Command = Cmd;
            MinVersion = ver;
        }


        /// <summary>
        /// Only the value text is copied; the command, description, bounds and digit count stay
        /// with this instance.
        /// </summary>
        public void Copy(ref HexSetting inf)
        {
            try
            {
                Value = inf.Value;
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// The int value is stored with ToString as decimal digits, so 255 becomes "255". Digits is
        /// 4 whatever the arguments are.
        /// </summary>
        public HexSetting(string Cmd, int val, bool exp, string Descr, ref string Min, ref string Max)
        {
            Command = "";
            Value = "";
            Description = "";
            Expert = false;
            Digits = 4;
            MinVersion = "";
            Value = val.ToString();
            Description = Descr;
            Expert = exp;
            MinVal = Min;
            MaxVal = Max;
            Command = Cmd;
        }

        #region Implementation



        #region Property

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

        #endregion
        #endregion
    }
}

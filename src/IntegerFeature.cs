/*
 * Holds one integer setting with its command, description, an optional range and a minimum
 * version. The constructors reset every field before assigning their arguments. Copy takes only
 * the number from another instance, and ValueProperty reads and writes Value directly without
 * comparing it with the range.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RadioManager
{
    public class IntegerFeature
    {
        internal string Command = "";
        public int Value = 0;
        internal bool Expert = false;
        internal string Description = "";
        /// <summary>
        /// Both bounds are 0 after any constructor that takes no Min and Max. Nothing in this class
        /// compares Value with them.
        /// </summary>
        internal int MaxValue = 0;
        internal int MinValue = 0;
        internal string MinVersion = "";
        public IntegerFeature()
        {
            Command = "";
            Value = 0;
            Expert = false;
            Description = "";
            MaxValue = 0;
            MinValue = 0;
            MinVersion = "";
        }
        public IntegerFeature(string Cmd, int val, bool exp, string Descr)
        {
            Command = "";
            Value = 0;
            Expert = false;
            Description = "";
            MaxValue = 0;
            MinValue = 0;
            MinVersion = "";
            Command = Cmd;
            Value = val;
            Expert = exp;
            Description = Descr;
            MaxValue = 0;
            MinValue = 0;


        }
        public IntegerFeature(string Cmd, int val, bool exp, string Descr, string ver)
        {
            Command = "";
            Value = 0;
            Expert = false;
            Description = "";
            MaxValue = 0;
            MinValue = 0;
            MinVersion = "";
            Command = Cmd;
            Value = val;
            Expert = exp;
            Description = Descr;
            MaxValue = 0;
            MinValue = 0;
            MinVersion = ver;
        }


        /// <summary>
        /// A null source is skipped. Otherwise only Value is copied, and this instance keeps its
        /// own range and version.
        /// </summary>
        public void Copy(ref IntegerFeature inf)
        {
            try
            {
                if (inf != null)
                {
                    Value = inf.Value;
                }
            }
            catch(Exception ex)
            {
            }

        }

        /// <summary>
        /// Stores the range without checking that Min is not above Max or that val lies within it.
        /// MinVersion is left empty.
        /// </summary>
        public IntegerFeature(string Cmd, int val, bool exp, string Descr, int Min, int Max)
        {
            Command = "";
            Value = 0;
            Expert = false;
            Description = "";
            MaxValue = 0;
            MinValue = 0;
            MinVersion = "";
            Command = Cmd;
            Value = val;
            Expert = exp;
            Description = Descr;
            MaxValue = Max;
            MinValue = Min;
            MinVersion = "";


        }

        /// <summary>
        /// Same as the range constructor above, but the minimum version is stored as well.
        /// </summary>
        public IntegerFeature(string Cmd, int val, bool exp, string Descr, int Min, int Max, string ver)
        {
            Command = "";
            Value = 0;
            Expert = false;
            Description = "";
            MaxValue = 0;
            MinValue = 0;
            MinVersion = "";
            try
            {
                Command = Cmd;
                Value = val;
                Expert = exp;
                Description = Descr;
                MaxValue = Max;
                MinValue = Min;
                MinVersion = ver;

            }
            catch(Exception ex)
            {
            }


        }
        #region Implementation



        #region Properties


        /// <summary>
        /// Read-only; gives the description text shown for this setting.
        /// </summary>
        [XmlIgnore()]
        internal string ListedText
        {
            get
            {
                return Description;
            }
        }



        [XmlIgnore()]
        public int ValueProperty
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

/*
 * Holds one on/off flag together with its bit position, description and command text, serving as
 * an entry in a bit-mask setting and as an item shown in a checked list. The flag can be read or
 * written directly, through ValueProp, or as the text "1" or "0" through CommandProp.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

namespace RadioManager
{
    public class BinaryFeature
    {
        public string Command = "";
        public bool Value = false;
        public int BitNum = 0;
        public bool Expert = false;
        public string Descr = "";
        internal string MinVersion ="";

        public BinaryFeature()
        {
            
            Command = "";
            Value = false;
            BitNum = 0;
            Expert = false;
            Descr = "";
            MinVersion = "";
         
        }
        /// <summary>
        /// Copies only the flag; BitNum, Command and Descr of this entry stay as they are.
        /// </summary>
        public void Copy(ref BinaryFeature inf)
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
        /// BitNum is always 0 after this constructor, so the bit position has to be assigned
        /// afterwards.
        /// </summary>
        public BinaryFeature(string Cmd, bool val, bool exp, string Descr)
        {
            Command = "";
            Value = false;
            BitNum = 0;
            Expert = false;
            this.Descr = "";
            MinVersion = "";
            Command = Cmd;
            Value = val;
            Expert = exp;
            this.Descr = Descr;
            BitNum = 0;

        }




        #region Implementation


        #region Property



        [XmlIgnore()]
        public bool ValueProp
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


        [XmlIgnore()]
        public string CommandProp
        {
            get
            {
                if (Value)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }

            // Only the exact strings "0" and "1" change Value. Any other text, such as "true" or "
            // 1", leaves it as it was.
            set
            {
                if (String.CompareOrdinal(value, "0") == 0)
                {
                    Value = false;
                }

                if (String.CompareOrdinal(value, "1") == 0)
                {
                    Value = true;
                }
            }
        }

        [XmlIgnore()]
        public string ListedText
        {
            get
            {
                return Descr;
            }

          }
        #endregion
        #endregion
    }
}

/*
 * Plain data holders for radio settings: a baud rate entry that pairs a numeric rate with display
 * text and two command strings, a channel with transmit and receive frequencies and a bandwidth,
 * and a described bit entry with an enabled flag. Members only assign fields, and nothing here
 * checks or converts the values.
 */
namespace RadioManager
{
    public class BaudRateType
    {
        // Fields
        public int rate;
        public string text;
        public string command;
        public string parm;

        // Methods
        public BaudRateType()
        {
            this.rate = 0;
            this.text = "";
            this.command = "";
            this.parm = "";
        }

        public void Copy(ref BaudRateType inf)
        {

        }

        /// <summary>
        /// Overwrites all four fields at once. Calling the internal constructor with the same
        /// arguments leaves the same field values, because that constructor first sets the empty
        /// defaults and then assigns the same four values.
        /// </summary>
        internal void SetRate(int r, string t, string c, string p)
        {
            this.rate = r;
            this.text = t;
            this.command = c;
            this.parm = p;
        }

        internal BaudRateType(int r, string t, string c, string p)
        {
            this.rate = 0;
            this.text = "";
            this.command = "";
            this.parm = "";
            this.rate = r;
            this.text = t;
            this.command = c;
            this.parm = p;
        }
    }



    public class Frequency
    {
        // Fields
        public double TXfreq;
        public double RXfreq;
        public BANDWIDTHTYPES Bandwidth;
        public int ChannelNumber;
        public string Description;
        internal static string TXCommand = "ATFT";
        public static string RXCommand = "ATFR";


        // Methods
        public Frequency()
        {
            // Bandwidth is not set here, so it keeps the enum default WIDE, the first member, and
            // both frequencies stay 0.
            this.ChannelNumber = 0;
            this.Description = "";
        }

        public void Copy(ref Frequency inf)
        {

        }



        /// <summary>
        /// The ref parameters are only read and never written back. ChannelNumber ends as -1 here,
        /// while the numbered overload takes it from ch, so a GetFrequency search for any number
        /// other than -1 passes over such an entry.
        /// </summary>
        public Frequency(ref double t, ref double r, ref BANDWIDTHTYPES b)
        {
            this.ChannelNumber = 0;
            this.Description = "";
            this.TXfreq = t;
            this.RXfreq = r;
            this.Bandwidth = b;
            this.ChannelNumber = -1;
        }

        public Frequency(double t, double r, BANDWIDTHTYPES b, int ch)
        {
            this.ChannelNumber = 0;
            this.Description = "";
            this.TXfreq = t;
            this.RXfreq = r;
            this.Bandwidth = b;
            this.ChannelNumber = ch;
        }


        public enum BANDWIDTHTYPES
        {
            WIDE,
            NARROW,
            UNKNOWN
        }


    }

    public class BinMaskedList
    {
        public int bit;
        public string Desc;
        internal bool enabled;

        public BinMaskedList()
        {
            this.bit = 0;
            this.Desc = "";
            this.enabled = false;
        }

        internal BinMaskedList(string txt, int b, bool en)
        {
            this.bit = 0;
            this.Desc = "";
            this.enabled = false;
            this.bit = b;
            this.Desc = txt;
            this.enabled = en;
        }
    }
}

/*
 * Groups a serial port's settings as separate feature objects, and pairs a locator's man-down time
 * with a GPS mode number. PersonalLocator.Copy moves only the man-down value from one existing
 * object to another, and GPSmode is not copied.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
namespace RadioManager
{
    public class SerialComPort
    {
        // Fields
        public string Descr;
        public FeatureSetting BaudRate;
        public FeatureSetting IOmode;
        public FeatureSetting CDOperation;
        public IntegerFeature NumDataBits;
        public IntegerFeature Timeout;
        public IntegerFeature StopBits;
        public FeatureSetting Parity;
        public Feature HardwareFlowControl;
        public IntegerFeature CTSthreshold;
        public Feature Echo;

        // Methods
        public SerialComPort()
        {
            // HardwareFlowControl and CTSthreshold are left null here, so code that reads them
            // must check for null first, as GetListOfCommands does.
            this.Descr = "";
            this.BaudRate = new FeatureSetting();
            this.IOmode = new FeatureSetting();
            this.CDOperation = new FeatureSetting();
            this.NumDataBits = new IntegerFeature();
            this.Timeout = new IntegerFeature();
            this.StopBits = new IntegerFeature();
            this.Parity = new FeatureSetting();
            this.Echo = new Feature();
        }

        public void Copy(ref SerialComPort inf)
        {

        }

    }

    public class PersonalLocator
    {
        // Fields
        public IntegerFeature ManDownTime;
        internal int GPSmode;

        // Methods
        public PersonalLocator()
        {
            // ManDownTime stays null after either constructor, so it must be assigned before Copy
            // can move anything.
            this.GPSmode = -1;
        }

        public PersonalLocator(int g)
        {
            this.GPSmode = -1;
            this.GPSmode = g;
        }

        public void Copy(ref PersonalLocator pl)
        {
            try
            {
                // Both objects must already hold a ManDownTime. Only its Value is copied, so the
                // two keep separate instances. Any exception is cleared and ignored.
                if ((this.ManDownTime != null) & (pl.ManDownTime != null))
                {
                    this.ManDownTime.Value = pl.ManDownTime.Value;
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }
    }
}

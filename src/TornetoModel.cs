/*
 * Describes one radio model's full configuration as a set of feature objects, a channel list and
 * serial port definitions. MergeSettings pulls values from another model into this one: in most
 * places it copies values into existing objects, but it takes some objects over by reference.
 * FeatureExists and GetFeature search the Features list by command. saveobjectvalue writes a
 * received string into the matching feature object, and GetListOfCommands flattens every present
 * setting into one list in a fixed order. The GetFrequency overloads look up a channel entry by
 * its number. Most blocks record errors through the Visual Basic runtime and clear them, so those
 * errors do not reach callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace RadioManager
{
    public class TornetoModel
    {
        public FeatureSetting ModelNumber;
        public string Description;
        public string Comments;
        public DateTime DateSaved;
        public FeatureSetting SerialNumber;
        public FeatureSetting FirmwareVersion;
        public FeatureSetting UpperBandFreq;
        public FeatureSetting LowerBandFreq;
        /// <summary>
        /// GetFrequency searches Channels by ChannelNumber, but MergeSettings matches channels by
        /// list position, so list order matters when merging.
        /// </summary>
        public List<Frequency> Channels;
        public List<SerialComPort> ComPorts;
        /// <summary>
        /// Features holds further settings that are matched by command string. The lookups compare
        /// upper-cased, trimmed commands, while MergeSettings compares them exactly.
        /// </summary>
        public List<Feature> Features;
        public FeatureSetting OTAbaud;
        public RepeaterSetting Repeater;
        /// <summary>
        /// Channel's Value is the current channel number that the parameterless GetFrequency
        /// searches for.
        /// </summary>
        public IntegerFeature Channel;
        internal FeatureSetting Crypto;
        public FeatureSetting SleepModes;
        public FeatureSetting LEDmodes;
        public IntegerFeature CDthreshold;
        public FeatureSetting Protocol_Primary;
        public FeatureSetting Protocol_Alternate;
        public PagingRxParmameters PagingRx;
        public GPSparamters GPSfeatures;
        public TDMAparameters TDMAsettings;
        public HexSetting MyID;
        public HexSetting TOID;
        public HexSetting ListenID;
        public HexSetting IDMask;
        public Feature BusyChanLock;
        public Feature RemoteAccess;
        public PersonalLocator PersonalLocFeatures;
        public IntegerFeature RFpowerSetting;
        public IntegerFeature MaxPacketSize;
        public IntegerFeature CommandModeTimeout;
        public BinaryFeature SingleHop;
        public BinaryFeature RepeterEnabled;
        public IntegerFeature RepeaterDelay;
        public IntegerFeature GroupNumber;
        public BOOTLOADERS BootLoader;
        public string FirmwareFile;
        internal string CommandIFBW;
        internal string CommandFreqList;
        internal string MinBootRev;
        internal bool IFprogrammable;
        internal Feature BANDRange;
        private int MAXFRQ;
        /// <summary>
        /// Only RepeterEnabled is created here, bound to command "ATXR" and starting disabled.
        /// Every other feature field and both lists stay null until other code assigns them.
        /// DateSaved starts at the current local time.
        /// </summary>
        internal TornetoModel() 
        {
            this.Description = "";
            this.Comments = "";
            this.DateSaved = DateAndTime.Now;
            this.BootLoader = BOOTLOADERS.BOOT_NONE;
            this.FirmwareFile = "";
            this.CommandIFBW = "";
            this.CommandFreqList = "ATF";
            this.MinBootRev = "";
            this.IFprogrammable = false;
            this.MAXFRQ = 0x63;
            try
            {
                this.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies settings from rm into this model. A block guarded by null tests on both sides is
        /// skipped without notice when either side lacks that setting, so a merge never adds a
        /// setting this model did not already have. The &amp; operator evaluates both null tests,
        /// which does no harm because neither test has side effects.
        /// </summary>
        public void MergeSettings(ref TornetoModel rm)
        {
            List<Feature>.Enumerator enumerator = default(List<Feature>.Enumerator);
            // These four are taken straight from rm, and ModelNumber becomes the same object as in
            // rm rather than a copy.
            this.ModelNumber = rm.ModelNumber;
            this.Description = rm.Description;
            this.DateSaved = rm.DateSaved;
            this.Comments = rm.Comments;
            // Only the first port is merged, and its values go into this model's existing port
            // objects.
            if ((rm.ComPorts != null) & (this.ComPorts != null))
            {
                int index = 0;
                SerialComPort port = rm.ComPorts[0];
                // An exception anywhere in this block, such as from a null sub-setting, abandons
                // the remaining port fields but not the rest of the merge.
                try
                {
                    if (port != null)
                    {
                        // Port settings are written through Value, so this model keeps its own
                        // objects and whatever commands they hold.
                        this.ComPorts[0].BaudRate.Value = port.BaudRate.Value;
                        this.ComPorts[0].CDOperation.Value = port.CDOperation.Value;
                        this.ComPorts[0].Descr = port.Descr;
                        this.ComPorts[0].Echo.Value = port.Echo.Value;
                        this.ComPorts[0].HardwareFlowControl.Value = port.HardwareFlowControl.Value;
                        this.ComPorts[0].IOmode.Value = port.IOmode.Value;
                        this.ComPorts[0].NumDataBits.Value = port.NumDataBits.Value;
                        this.ComPorts[0].Parity.Value = port.Parity.Value;
                        this.ComPorts[0].StopBits.Value = port.StopBits.Value;
                        // Timeout and CTSthreshold go through Copy instead of a Value assignment.
                        // Here rm.ComPorts[0] is the same object as port.
                        this.ComPorts[0].Timeout.Copy(ref rm.ComPorts[0].Timeout);
                        if ((this.ComPorts[0].CTSthreshold != null) & (port.CTSthreshold != null))
                        {
                            this.ComPorts[0].CTSthreshold.Copy(ref port.CTSthreshold);
                        }
                    }
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    ProjectData.ClearProjectError();
                }
            }
            // Nested scan: for each of rm's features, every feature here whose command equals it
            // takes rm's value. Duplicate commands in this list are therefore all updated, and
            // features that exist only in rm are not added. With 10 features on each side this
            // makes 100 comparisons.
            if ((rm.Features != null) & (this.Features != null))
            {
                try
                {
                    enumerator = rm.Features.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        Feature current = enumerator.Current;
                        List<Feature>.Enumerator enumerator2 = default(List<Feature>.Enumerator);
                        try
                        {
                            for (enumerator2 = this.Features.GetEnumerator(); enumerator2.MoveNext();)
                            {
                                Feature existing = enumerator2.Current;
                                // CompareString with false does a binary comparison, so "atx" and
                                // "ATX" do not match here, unlike in FeatureExists.
                                if (Operators.CompareString(existing.Command, current.Command, false) == 0)
                                {
                                    existing.Value = current.Value;
                                }
                            }
                        }
                        finally
                        {
                            enumerator2.Dispose();
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Each of these settings is copied into the object this model already holds, and that
            // instance stays in place.
            if ((rm.RFpowerSetting != null) & (this.RFpowerSetting != null))
            {
                this.RFpowerSetting.Copy(ref rm.RFpowerSetting);
            }
            if ((rm.MaxPacketSize != null) & (this.MaxPacketSize != null))
            {
                this.MaxPacketSize.Copy(ref rm.MaxPacketSize);
            }
            if ((rm.CDthreshold != null) & (this.CDthreshold != null))
            {
                this.CDthreshold.Copy(ref rm.CDthreshold);
            }
            if ((rm.GroupNumber != null) & (this.GroupNumber != null))
            {
                this.GroupNumber.Copy(ref rm.GroupNumber);
            }
            if ((rm.LEDmodes != null) & (this.LEDmodes != null))
            {
                this.LEDmodes.Copy(ref rm.LEDmodes);
            }
            if ((rm.SleepModes != null) & (this.SleepModes != null))
            {
                this.SleepModes.Copy(ref rm.SleepModes);
            }
            if ((rm.OTAbaud != null) & (this.OTAbaud != null))
            {
                this.OTAbaud.Copy(ref rm.OTAbaud);
            }
            // Channels are matched by list position, not by ChannelNumber, and the count of this
            // model's list never changes. Only the two frequencies and the bandwidth move, while
            // channel numbers and descriptions stay. A failure at one position is swallowed and
            // the loop goes on.
            if ((rm.Channels != null) & (this.Channels != null))
            {
                int startIndex = 0;
                // With 3 channels in rm and 5 here, positions 0, 1 and 2 take rm's values, while
                // positions 3 and 4 keep their own.
                int num4 = rm.Channels.Count;
                int index = startIndex;
                while (index <= num4)
                {
                    if (index < this.Channels.Count)
                    {
                        try
                        {
                            this.Channels[index].TXfreq = rm.Channels[index].TXfreq;
                            this.Channels[index].RXfreq = rm.Channels[index].RXfreq;
                            this.Channels[index].Bandwidth = rm.Channels[index].Bandwidth;
                        }
                        catch (Exception exception4)
                        {
                            ProjectData.SetProjectError(exception4);
                            ProjectData.ClearProjectError();
                        }
                    }
                    index++;
                }
            }
            // The band limits are taken over by reference, so both models then hold the same two
            // objects.
            this.UpperBandFreq = rm.UpperBandFreq;
            this.LowerBandFreq = rm.LowerBandFreq;
            if ((rm.Channel != null) & (this.Channel != null))
            {
                this.Channel.Copy(ref rm.Channel);
            }
            // Repeater is replaced by rm's object rather than copied, and only when this model
            // already has one. Crypto is taken whenever rm has one, even if this model had none.
            if ((rm.Repeater != null) & (this.Repeater != null))
            {
                this.Repeater = rm.Repeater;
            }
            if (rm.Crypto != null)
            {
                this.Crypto = rm.Crypto;
            }
            // SerialNumber keeps its own object and takes rm's value, while FirmwareVersion is
            // replaced by rm's object.
            this.SerialNumber.Value = rm.SerialNumber.Value;
            this.FirmwareVersion = rm.FirmwareVersion;
            // The ID, busy-lock and remote-access settings follow the same rule: when both sides
            // have the setting, the value is copied into this model's object.
            if ((rm.MyID != null) & (this.MyID != null))
            {
                this.MyID.Copy(ref rm.MyID);
            }
            if ((rm.TOID != null) & (this.TOID != null))
            {
                this.TOID.Copy(ref rm.TOID);
            }
            if ((rm.IDMask != null) & (this.IDMask != null))
            {
                this.IDMask.Copy(ref rm.IDMask);
            }
            if ((rm.BusyChanLock != null) & (this.BusyChanLock != null))
            {
                this.BusyChanLock.Copy(ref rm.BusyChanLock);
            }
            if ((rm.RemoteAccess != null) & (this.RemoteAccess != null))
            {
                this.RemoteAccess.Copy(ref rm.RemoteAccess);
            }
            if ((rm.ListenID != null) & (this.ListenID != null))
            {
                this.ListenID.Copy(ref rm.ListenID);
            }
            // Unlike the other settings, a primary protocol missing from rm resets this model's
            // value to its DefaultValue instead of leaving it unchanged.
            if (this.Protocol_Primary != null)
            {
                if (rm.Protocol_Primary != null)
                {
                    this.Protocol_Primary.Copy(ref rm.Protocol_Primary);
                }
                else
                {
                    this.Protocol_Primary.Value = this.Protocol_Primary.DefaultValue;
                }
            }
            if ((rm.Protocol_Alternate != null) & (this.Protocol_Alternate != null))
            {
                this.Protocol_Alternate.Copy(ref rm.Protocol_Alternate);
            }
            if ((rm.CommandModeTimeout != null) & (this.CommandModeTimeout != null))
            {
                this.CommandModeTimeout.Copy(ref rm.CommandModeTimeout);
            }
            if ((rm.TDMAsettings != null) & (this.TDMAsettings != null))
            {
                this.TDMAsettings.Copy(ref rm.TDMAsettings);
            }
            if ((rm.GPSfeatures != null) & (this.GPSfeatures != null))
            {
                this.GPSfeatures.Copy(ref rm.GPSfeatures);
            }
            if ((rm.PagingRx != null) & (this.PagingRx != null))
            {
                this.PagingRx.Copy(ref rm.PagingRx);
            }
            // PersonalLocator.Copy moves only the man-down time value, so this model keeps its own
            // GPSmode.
            if ((rm.PersonalLocFeatures != null) & (this.PersonalLocFeatures != null))
            {
                this.PersonalLocFeatures.Copy(ref rm.PersonalLocFeatures);
            }
            // RepeterEnabled is taken by reference with no null test, so if rm's is null, this
            // model's becomes null too. The two plain fields copy as values.
            this.RepeterEnabled = rm.RepeterEnabled;
            this.IFprogrammable = rm.IFprogrammable;
            this.MinBootRev = rm.MinBootRev;
            if ((rm.SingleHop != null) & (this.SingleHop != null))
            {
                this.SingleHop.Copy(ref rm.SingleHop);
            }
            if ((rm.RepeaterDelay != null) & (this.RepeaterDelay != null))
            {
                this.RepeaterDelay.Copy(ref rm.RepeaterDelay);
            }
            // Both protocol settings are copied once more here, using short-circuit null tests
            // inside a try, so an exception from either Copy is swallowed and ends the merge
            // quietly.
            try
            {
                if ((rm.Protocol_Primary != null) && (this.Protocol_Primary != null))
                {
                    this.Protocol_Primary.Copy(ref rm.Protocol_Primary);
                }
                if ((rm.Protocol_Alternate != null) && (this.Protocol_Alternate != null))
                {
                    this.Protocol_Alternate.Copy(ref rm.Protocol_Alternate);
                }
            }
            catch (Exception exception7)
            {
                ProjectData.SetProjectError(exception7);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Compares commands after upper-casing and trimming both sides, so " atx " finds a feature
        /// whose command is "ATX". A null or empty list gives false without any scan.
        /// </summary>
        public bool FeatureExists(ref string feat)
        {
            List<Feature>.Enumerator enumerator = default(List<Feature>.Enumerator);
            if (this.Features == null)
            {
                return false;
            }
            if (this.Features.Count == 0)
            {
                return false;
            }
            try
            {
                enumerator = this.Features.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Feature current = enumerator.Current;
                    // There is no catch here. If a feature's command or feat is null, ToUpper
                    // throws, and the exception reaches the caller after the finally block
                    // disposes the enumerator.
                    if (Operators.CompareString(current.Command.ToUpper().Trim(), feat.ToUpper().Trim(), false) == 0)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Uses the same case-insensitive, trimmed match as FeatureExists. A null or empty list
        /// returns a new blank Feature, but a list with entries and no match returns null, so
        /// callers must handle both outcomes.
        /// </summary>
        public Feature GetFeature(ref string feat)
        {
            List<Feature>.Enumerator enumerator = default(List<Feature>.Enumerator);
            Feature current = new Feature();
            if (this.Features == null)
            {
                return current;
            }
            if (this.Features.Count == 0)
            {
                return current;
            }
            try
            {
                enumerator = this.Features.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // current is reassigned on each pass, yet a search with no match returns null
                    // rather than the last entry it examined.
                    current = enumerator.Current;
                    if (Operators.CompareString(current.Command.ToUpper().Trim(), feat.ToUpper().Trim(), false) == 0)
                    {
                        return current;
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Writes s into ob when ob's command equals command, ignoring case but without trimming,
        /// unlike the lookups above. Each type test runs in turn with no else, so an object that
        /// passes several of them is written once by every branch that matches. Every path returns
        /// false, including after a write, and the only effect is the change to ob.
        /// </summary>
        public bool saveobjectvalue(ref string command, ref object ob, ref string s)
        {
            try
            {
                // A null ob is ignored. An exception from parsing or from ChangeValue is recorded
                // and then cleared.
                if (ob != null)
                {
                    if (ob is IntegerFeature)
                    {
                        IntegerFeature obj2 = (IntegerFeature)ob;
                        if (Operators.CompareString(obj2.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            // IntegerFeature values are parsed from s by Subs.StringToInt, while
                            // the string-valued features below store s trimmed.
                            obj2.Value = Subs.StringToInt(ref s);
                        }
                    }
                    if (ob is Feature)
                    {
                        Feature feature = (Feature)ob;
                        if (Operators.CompareString(feature.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            feature.Value = s.Trim();
                        }
                    }
                    if (ob is FeatureSetting)
                    {
                        FeatureSetting setting = (FeatureSetting)ob;
                        if (Operators.CompareString(setting.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            setting.Value = s.Trim();
                        }
                    }
                    if (ob is BinaryFeature)
                    {
                        BinaryFeature feature2 = (BinaryFeature)ob;
                        if (Operators.CompareString(feature2.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            // A BinaryFeature receives the trimmed string through CommandProp
                            // rather than Value.
                            feature2.CommandProp = s.Trim();
                        }
                    }
                    if (ob is HexSetting)
                    {
                        HexSetting setting2 = (HexSetting)ob;
                        if (Operators.CompareString(setting2.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            setting2.Value = s.Trim();
                        }
                    }
                    if (ob is BinMaskedSetting)
                    {
                        int num = 0;
                        BinMaskedSetting setting3 = (BinMaskedSetting)ob;
                        if (Operators.CompareString(setting3.Command.ToUpper(), command.ToUpper(), false) == 0)
                        {
                            // A BinMaskedSetting is updated by passing the parsed integer to
                            // ChangeValue instead of assigning Value directly.
                            num = Subs.StringToInt(ref s);
                            setting3.ChangeValue(ref num);
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Replaces pm with a new list, so anything the caller passed in is discarded, and the
        /// result holds only non-null settings.
        /// </summary>
        public void GetListOfCommands(ref List<object> pm)
        {
            pm = new List<object>();
            try
            {
                // The order is fixed: top-level settings first, with the alternate protocol before
                // the primary one, then the Features entries, then each port's ten settings in
                // turn, then the GPS, TDMA, man-down and paging settings. If an exception occurs
                // part way, pm keeps everything added before it.
                if (this.OTAbaud != null)
                {
                    pm.Add(this.OTAbaud);
                }
                if (this.Channel != null)
                {
                    pm.Add(this.Channel);
                }
                if (this.LEDmodes != null)
                {
                    pm.Add(this.LEDmodes);
                }
                if (this.SleepModes != null)
                {
                    pm.Add(this.SleepModes);
                }
                if (this.CDthreshold != null)
                {
                    pm.Add(this.CDthreshold);
                }
                if (this.MyID != null)
                {
                    pm.Add(this.MyID);
                }
                if (this.TOID != null)
                {
                    pm.Add(this.TOID);
                }
                if (this.IDMask != null)
                {
                    pm.Add(this.IDMask);
                }
                if (this.ListenID != null)
                {
                    pm.Add(this.ListenID);
                }
                if (this.BusyChanLock != null)
                {
                    pm.Add(this.BusyChanLock);
                }
                if (this.RemoteAccess != null)
                {
                    pm.Add(this.RemoteAccess);
                }
                if (this.RFpowerSetting != null)
                {
                    pm.Add(this.RFpowerSetting);
                }
                if (this.MaxPacketSize != null)
                {
                    pm.Add(this.MaxPacketSize);
                }
                if (this.SingleHop != null)
                {
                    pm.Add(this.SingleHop);
                }
                if (this.RepeterEnabled != null)
                {
                    pm.Add(this.RepeterEnabled);
                }
                if (this.RepeaterDelay != null)
                {
                    pm.Add(this.RepeaterDelay);
                }
                if (this.GroupNumber != null)
                {
                    pm.Add(this.GroupNumber);
                }
                if (this.CommandModeTimeout != null)
                {
                    pm.Add(this.CommandModeTimeout);
                }
                if (this.Protocol_Alternate != null)
                {
                    pm.Add(this.Protocol_Alternate);
                }
                if (this.Protocol_Primary != null)
                {
                    pm.Add(this.Protocol_Primary);
                }
                // Null entries in Features are skipped, so fewer entries than Features.Count may
                // be added here.
                if (this.Features != null)
                {

                    List<Feature>.Enumerator enumerator = default(List<Feature>.Enumerator);
                    try
                    {
                        enumerator = this.Features.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            Feature current = enumerator.Current;
                            if (current != null)
                            {
                                pm.Add(current);
                            }
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                // With two ports that hold all ten settings, twenty entries are added here, the
                // first port's ten before the second's.
                if (this.ComPorts != null)
                {
                    List<SerialComPort>.Enumerator enumerator2 = default(List<SerialComPort>.Enumerator);
                    try
                    {
                        enumerator2 = this.ComPorts.GetEnumerator();
                        while (enumerator2.MoveNext())
                        {
                            SerialComPort current = enumerator2.Current;
                            if (current.BaudRate != null)
                            {
                                pm.Add(current.BaudRate);
                            }
                            if (current.CDOperation != null)
                            {
                                pm.Add(current.CDOperation);
                            }
                            if (current.Echo != null)
                            {
                                pm.Add(current.Echo);
                            }
                            if (current.HardwareFlowControl != null)
                            {
                                pm.Add(current.HardwareFlowControl);
                            }
                            if (current.IOmode != null)
                            {
                                pm.Add(current.IOmode);
                            }
                            if (current.NumDataBits != null)
                            {
                                pm.Add(current.NumDataBits);
                            }
                            if (current.Parity != null)
                            {
                                pm.Add(current.Parity);
                            }
                            if (current.StopBits != null)
                            {
                                pm.Add(current.StopBits);
                            }
                            if (current.Timeout != null)
                            {
                                pm.Add(current.Timeout);
                            }
                            if (current.CTSthreshold != null)
                            {
                                pm.Add(current.CTSthreshold);
                            }
                        }
                    }
                    finally
                    {
                        enumerator2.Dispose();
                    }
                }
                // GPS sub-settings go in as separate objects, so callers see them beside the
                // top-level settings rather than as one group.
                if (this.GPSfeatures != null)
                {
                    if (this.GPSfeatures.GPSmodes != null)
                    {
                        pm.Add(this.GPSfeatures.GPSmodes);
                    }
                    if (this.GPSfeatures.IDLErate != null)
                    {
                        pm.Add(this.GPSfeatures.IDLErate);
                    }
                    if (this.GPSfeatures.NMEAmask != null)
                    {
                        pm.Add(this.GPSfeatures.NMEAmask);
                    }
                    if (this.GPSfeatures.NMEAout != null)
                    {
                        pm.Add(this.GPSfeatures.NMEAout);
                    }
                    if (this.GPSfeatures.NMEArate != null)
                    {
                        pm.Add(this.GPSfeatures.NMEArate);
                    }
                    if (this.GPSfeatures.ProxTrigger != null)
                    {
                        pm.Add(this.GPSfeatures.ProxTrigger);
                    }
                    if (this.GPSfeatures.TrigDx != null)
                    {
                        pm.Add(this.GPSfeatures.TrigDx);
                    }
                    if (this.GPSfeatures.TrigSpeed != null)
                    {
                        pm.Add(this.GPSfeatures.TrigSpeed);
                    }
                    if (this.GPSfeatures.TXrate != null)
                    {
                        pm.Add(this.GPSfeatures.TXrate);
                    }
                    if (this.GPSfeatures.WPTprefix != null)
                    {
                        pm.Add(this.GPSfeatures.WPTprefix);
                    }
                }
                if (this.TDMAsettings != null)
                {
                    if (this.TDMAsettings.EpochTime != null)
                    {
                        pm.Add(this.TDMAsettings.EpochTime);
                    }
                    if (this.TDMAsettings.SlotNumber != null)
                    {
                        pm.Add(this.TDMAsettings.SlotNumber);
                    }
                    if (this.TDMAsettings.SlotQuantity != null)
                    {
                        pm.Add(this.TDMAsettings.SlotQuantity);
                    }
                    if (this.TDMAsettings.SlotTime != null)
                    {
                        pm.Add(this.TDMAsettings.SlotTime);
                    }
                }
                // The && matters here, because ManDownTime is read only once PersonalLocFeatures
                // is known to be non-null.
                if ((this.PersonalLocFeatures != null) && (this.PersonalLocFeatures.ManDownTime != null))
                {
                    pm.Add(this.PersonalLocFeatures.ManDownTime);
                }
                if (this.PagingRx != null)
                {
                    if (this.PagingRx.CapCode1 != null)
                    {
                        pm.Add(this.PagingRx.CapCode1);
                    }
                    if (this.PagingRx.CapCode2 != null)
                    {
                        pm.Add(this.PagingRx.CapCode2);
                    }
                    if (this.PagingRx.DataFormat != null)
                    {
                        pm.Add(this.PagingRx.DataFormat);
                    }
                    if (this.PagingRx.OTAbaud != null)
                    {
                        pm.Add(this.PagingRx.OTAbaud);
                    }
                    if (this.PagingRx.Promiscuous != null)
                    {
                        pm.Add(this.PagingRx.Promiscuous);
                    }
                }
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the first channel whose ChannelNumber equals cnum, not the entry at index cnum,
        /// and leaves retval untouched when nothing matches. A null Channels list throws inside the
        /// try, the exception is swallowed, and the result is false.
        /// </summary>
        public bool GetFrequency(ref int cnum, ref Frequency retval)
        {
            List<Frequency>.Enumerator enumerator = default(List<Frequency>.Enumerator);
            try
            {
                try
                {
                    enumerator = this.Channels.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        Frequency current = enumerator.Current;
                        if (current.ChannelNumber == cnum)
                        {
                            // retval receives the list's own object, so later changes made through
                            // retval alter the channel stored in Channels.
                            retval = current;
                            return true;
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            return false;
        }

        /// <summary>
        /// Runs the same search but uses the current value of Channel as the number. If
        /// Channel.Value is 5, the first entry with ChannelNumber 5 is returned. A null Channel or
        /// Channels list also ends in false.
        /// </summary>
        public bool GetFrequency(ref Frequency retval)
        {
            List<Frequency>.Enumerator enumerator = default(List<Frequency>.Enumerator);
            try
            {
                try
                {
                    enumerator = this.Channels.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        Frequency current = enumerator.Current;
                        if (current.ChannelNumber == this.Channel.Value)
                        {
                            retval = current;
                            return true;
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            return false;
        }
    }
}

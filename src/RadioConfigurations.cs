/*
 * Builds the default settings for each supported radio model by writing them into a TornetoModel
 * that the caller supplies. Each Model method takes the radio by ref and assigns its fields in
 * place: identity and firmware strings, command settings with their defaults and allowed ranges,
 * option lists filled one key at a time, a serial port description added to ComPorts, a channel
 * table, and repeater entries. FindRadioModel then returns one of the radios held in
 * Declarations.MyRadios, chosen by model number, and FindBaudIndex gives a rate's position in a
 * list. A model method changes only the fields it assigns, so any field it skips keeps whatever
 * value the object already had.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

namespace RadioManager
{
	/// <summary>
	/// Groups the per-model setup routines and two lookup helpers. None of them keeps state of its
	/// own: every result is either written into the TornetoModel passed in or read from
	/// Declarations.MyRadios.
	/// </summary>
	internal sealed class RadioConfigurations
	{
		/// <summary>
		/// Private and empty, so no instance can be created and every member is reached through the
		/// class name.
		/// </summary>
		private RadioConfigurations()
		{
		}
		/// <summary>
		/// Fills radio with the RV-M7 modem defaults: one front-panel port with five IO modes,
		/// eleven over-the-air rates, six channels and four blank repeater entries. radio must not
		/// be null, because the first statement writes through it. Protocol_Alternate, Crypto,
		/// GPSfeatures, TDMAsettings and PersonalLocFeatures are never assigned here, so they keep
		/// whatever the object held before the call.
		/// </summary>
		internal static void ModelRVM7(ref TornetoModel radio)
		{
			// FindRadioModel compares against ModelNumber.Value and returns the first radio that
			// matches. This model string therefore has to differ from those set by the other
			// methods, or the later model can never be found.
			radio.ModelNumber = new FeatureSetting("MODEL", "RV-M7", false);
			radio.SerialNumber = new FeatureSetting("ATSL", "", false);
			radio.Description = "Data Radio Modem";
			radio.FirmwareFile = "2F7";
			radio.Comments = "";
			// OTAbaud here, and LEDmodes a few lines down, are empty placeholders. Both are
			// replaced further down by populated settings, and only those later objects reach the
			// caller.
			radio.OTAbaud = new FeatureSetting();
			// New lists are created before anything is added. Channels, ports and features from an
			// earlier call on the same object therefore do not pile up.
			radio.Channels = new List<Frequency>();
			radio.ComPorts = new List<SerialComPort>();
			radio.Features = new List<Feature>();
			radio.LEDmodes = new FeatureSetting();
			// The band defaults of 0 and 999 are the same as the 0.0 to 999.0 bounds given to
			// BANDRange two lines down.
			radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
			radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
			radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "B10");
			// For this model PagingRx is explicitly null, while the RV-M8T, RV-M8S and RV-M8R
			// methods give it a populated PagingRxParmameters. Code that reads PagingRx will see
			// either one.
			radio.PagingRx = null;
			radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
			radio.BootLoader = BOOTLOADERS.BOOT_2012;
			radio.MinBootRev = "D40";
			// The range 1 to 6 matches the six Frequency entries added below, each of which
			// carries its own channel number as its last argument.
			radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
			radio.CommandIFBW = "ATBW";
			radio.IFprogrammable = false;
			radio.CommandFreqList = "ATF";
			// Convert.ToInt32("0") yields the int 0; further down the same pattern with "60000"
			// yields 60000. This BusyChanLock object and the ATBC entry later added to Features
			// are separate Feature instances with the same command, so editing one does not change
			// the other.
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
			// The four ID settings take four-character strings: MyID 1234, TOID 1000, mask FFFF.
			// ListenID is 0001 here, while the RV-M8T, RV-M8S and RV-M8R methods use FFFF.
			radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
			radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
			radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
			radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
			// No range arguments are passed here. The GX and locator models use the longer
			// constructor with 100 to 120000.
			radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout");
			// Convert.ToString(0) gives "0", the key of the first option added just below. The 0.0
			// to 3.0 range covers both listed keys, 0 and 2.
			radio.Protocol_Primary = new FeatureSetting("ATMT", System.Convert.ToString(0), true, 0.0, 3.0);
			radio.Protocol_Primary.Add("0", "Data Packet(Recommended)");
            radio.Protocol_Primary.Add("2", "Streaming, no CRC");
			// q describes this model's single serial port. All its settings are filled in before
			// it is added to ComPorts.
			SerialComPort q = new SerialComPort();
			q.Descr = "Front panel serial port";
			// Stop bits 1 to 2 and data bits 5 to 8, defaulting to 1 and 8, which is the common
			// 8-bit framing.
			q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
			q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
			// The timeout of 20 lies inside its allowed range of 1 to 5000.
			q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
			q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
			// CTSthreshold uses the constructor form that takes a trailing string instead of
			// minimum and maximum, so unlike its neighbours it has no explicit range.
			q.CTSthreshold = new IntegerFeature("ATJF", 3800, true, "CTS Treshold", "B25");
			// Option settings built with the parameterless constructor get Command and Expert
			// assigned afterwards, then one Add call per choice. Each Add pairs a key string with
			// its display label.
			q.IOmode = new FeatureSetting();
			q.IOmode.Command = "ATIO";
			q.IOmode.Expert = false;
			q.IOmode.Add("0", "RS232");
			q.IOmode.Add("1", "Mimic");
			q.IOmode.Add("2", "RS485 Duplex");
			q.IOmode.Add("3", "RS485 Simplex");
			q.IOmode.Add("4", "RS422");
            // The five parity keys 0 to 4 are labelled with single letters in the usual order:
            // none, odd, even, mark, space.
            q.Parity = new FeatureSetting();
            q.Parity.Command = "ATNB";
            q.Parity.Expert = false;
            q.Parity.Add("0", "N");
            q.Parity.Add("1", "O");
            q.Parity.Add("2", "E");
            q.Parity.Add("3", "M");
            q.Parity.Add("4", "S");
            // CDOperation is the only port option marked Expert true here. This model lists three
            // choices; the RV-M8T, RV-M8S and RV-M8R methods add keys 3 and 4.
            q.CDOperation = new FeatureSetting();
            q.CDOperation.Command = "ATR1";
            q.CDOperation.Expert = true;
            q.CDOperation.Add("0", "RF Carrier");
            q.CDOperation.Add("1", "Data Det.");
            q.CDOperation.Add("2", "Always On");
            // The baud keys are indexes, not rates: key "3" is labelled 9600 and key "7" is
            // labelled 115200. Each step doubles the rate except 38400 to 57600.
            q.BaudRate =new FeatureSetting();
			q.BaudRate.Expert = false;
			q.BaudRate.Command = "ATBD";
			q.BaudRate.Add("0", "1200");
            q.BaudRate.Add("1", "2400");
            q.BaudRate.Add("2", "4800");
			q.BaudRate.Add("3", "9600");
            q.BaudRate.Add("4", "19200");
			q.BaudRate.Add("5", "38400");
            q.BaudRate.Add("6", "57600");
			q.BaudRate.Add("7", "115200");
			// ComPorts stores a reference to q itself, not a copy, so a change made to q after
			// this line would also show through the list.
			radio.ComPorts.Add(q);
			// Features repeats four settings that also have their own fields on radio, each built
			// as a new Feature. The list entry for ATCT passes false as its third argument, while
			// CommandModeTimeout above passes true.
			Feature temp = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.Features.Add(temp);
			temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			radio.Features.Add(temp);
			temp = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access OTA");
			radio.Features.Add(temp);
			temp = new Feature("ATCT", System.Convert.ToInt32("60000"), false, "Command Mode Time Out");
			radio.Features.Add(temp);
			// Power defaults to 100 within 0 to 110. The RV-M8T and RV-M8S allow up to 200.
			radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
			// Packet size defaults to 400 bytes within 1 to 2000.
			radio.MaxPacketSize = new IntegerFeature("ATTT", 400, true, " Max Packet Size (Bytes)", 1, 2000);
			// Carrier detect defaults to -110, inside the negative range -127 to 0.
			radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
			radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "B9");
			// This replaces the placeholder LEDmodes created near the top and gives it two keys, 0
			// and 1.
			radio.LEDmodes = new FeatureSetting("ATL", "0", false);
			radio.LEDmodes.Expert = false;
			radio.LEDmodes.Add("0", "LEDs enabled");
			radio.LEDmodes.Add("1", "LEDs disabled");
			// Three sleep keys, 0 to 2. The locator models list only keys 0 and 5.
			radio.SleepModes = new FeatureSetting("ATSM", "0", true);
			radio.SleepModes.Add("0", "Normal");
			radio.SleepModes.Add("1", "DTR");
			radio.SleepModes.Add("2", "RX OFF");

			// OTAbaud is rebuilt with command ATR2 and "5" as its second argument, which is the
			// key labelled "9600 2L" among the eleven options 0 to 10.
			radio.OTAbaud = new FeatureSetting("ATR2", "5", true);
			radio.OTAbaud.Add("0", "800 2L");
			radio.OTAbaud.Add("1", "1200 2L");
			radio.OTAbaud.Add("2", "2400 2L");
			radio.OTAbaud.Add("3", "4800 2L");
			radio.OTAbaud.Add("4", "8000 4L");
			radio.OTAbaud.Add("5", "9600 2L");
			radio.OTAbaud.Add("6", "19200 4L");
			radio.OTAbaud.Add("7", "5142 2L");
			radio.OTAbaud.Add("8", "9600 4L");
			radio.OTAbaud.Add("9", "2000 2L");
			radio.OTAbaud.Add("10", "14400 4L");
			// Channels 1 and 2 pass the same value twice. From channel 3 on the two values differ,
			// for example 150.300 and 150.500, and only channel 6 is marked NARROW.
			Frequency tempLoopVar_temp = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 1);
			radio.Channels.Add(tempLoopVar_temp);
			Frequency tempLoopVar_temp2 = new Frequency(150.200, 150.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
			radio.Channels.Add(tempLoopVar_temp2);
			Frequency tempLoopVar_temp3 = new Frequency(150.300, 150.500, Frequency.BANDWIDTHTYPES.UNKNOWN, 3);
			radio.Channels.Add(tempLoopVar_temp3);
			Frequency tempLoopVar_temp4 = new Frequency(150.400, 152.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 4);
			radio.Channels.Add(tempLoopVar_temp4);
			Frequency tempLoopVar_temp5 = new Frequency(150.500, 153.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 5);
			radio.Channels.Add(tempLoopVar_temp5);
			Frequency tempLoopVar_temp6 = new Frequency(150.600, 154.200, Frequency.BANDWIDTHTYPES.NARROW, 6);
			radio.Channels.Add(tempLoopVar_temp6);

            // The repeater table gets its command, then four entries, each with all four fields
            // set to "0000".
            radio.Repeater = new RepeaterSetting("ATX");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			// Repeating is off by default. RepeaterDelay defaults to 0 within 0 to 1000.
			radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
		}

		/// <summary>
		/// Fills radio for the RV-M8T, which adds a paging receiver block and an alternate protocol
		/// to the modem settings. Compared with ModelRVM7 it uses firmware file 2F81, minimum boot
		/// revision C1, a single UART IO mode, 7 or 8 data bits, five CD operations, RF power up to
		/// 200, and six NARROW channels between 457 and 468. CommandIFBW, Crypto, GPSfeatures and
		/// TDMAsettings are not assigned, so they keep their previous values on radio.
		/// </summary>
		internal static void ModelRVM8T(ref TornetoModel radio)
		{
			radio.ModelNumber = new FeatureSetting("MODEL", "RV-M8T", false);
			radio.SerialNumber = new FeatureSetting("ATSL", "", false);
			radio.Description = "OEM Radio Modem";
			
			radio.FirmwareFile = "2F81";
			radio.Comments = "";
			radio.OTAbaud = new FeatureSetting();
			radio.Channels = new List<Frequency>();
			radio.ComPorts = new List<SerialComPort>();
			radio.Features = new List<Feature>();
			radio.LEDmodes = new FeatureSetting();
			radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
			radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
			radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
			radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");

			// PagingProtocol "3" is the same key as the "POCSAG Decode" option added to
			// Protocol_Primary and Protocol_Alternate below.
			radio.PagingRx = new PagingRxParmameters();
			radio.PagingRx.PagingProtocol = "3";
			// DataFormat is built empty and then filled with five keys, 0 to 4. Only 0, 1 and 4
			// carry descriptive labels.
			radio.PagingRx.DataFormat = new FeatureSetting();
			radio.PagingRx.DataFormat.Command = "DF";
			radio.PagingRx.DataFormat.Expert = true;
			radio.PagingRx.DataFormat.Add("0", "Numeric");
			radio.PagingRx.DataFormat.Add("1", "Alpha");
			radio.PagingRx.DataFormat.Add("2", "DF2");
			radio.PagingRx.DataFormat.Add("3", "DF3");
			radio.PagingRx.DataFormat.Add("4", "Auto");

			// Paging rates use keys equal to their labels, such as "1200" for 1200. The main
			// OTAbaud list uses index keys instead.
			radio.PagingRx.OTAbaud = new FeatureSetting();
			radio.PagingRx.OTAbaud.Command = "PR";
			radio.PagingRx.OTAbaud.Expert = true;
			radio.PagingRx.OTAbaud.Add("512", "512");
			radio.PagingRx.OTAbaud.Add("1200", "1200");
			radio.PagingRx.OTAbaud.Add("2400", "2400");
			// Both capcodes accept -1 up to 0x1FFFF8, which is 2097144. CapCode2 starts at -1, its
			// lower bound.
			radio.PagingRx.CapCode1 = new IntegerFeature("CC1", 279001, false, "Capcode 1", -1, 0x1FFFF8);
			//really 279,001 trunked date capcode
			radio.PagingRx.CapCode2 = new IntegerFeature("CC2", -1, false, "Capcode 1", -1, 0x1FFFF8);
			// Promiscuous mode is off by default.
			radio.PagingRx.Promiscuous = new BinaryFeature("PM", false, false, "Promiscuous Mode");

			radio.BootLoader = BOOTLOADERS.BOOT_2012;
			radio.MinBootRev = "C1";
			radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
			radio.IFprogrammable = false;
			radio.CommandFreqList = "ATF";
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
			radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
			radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
			radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
			radio.ListenID = new HexSetting("ATLA", "FFFF", false, "Listen also to this ID", "A0");
			radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout");
			// Protocol_Primary offers keys 0 and 3. Its range of 0.0 to 3.0 has both keys as its
			// ends.
			radio.Protocol_Primary = new FeatureSetting("ATMT", System.Convert.ToString(0), true, 0.0, 3.0);
			radio.Protocol_Primary.Add("0", "Data Packet");
			radio.Protocol_Primary.Add("3", "POCSAG Decode");

			// Convert.ToString(-1) produces "-1", the key of the "None" entry, and the lower bound
			// of -1.0 keeps that key inside the range.
			radio.Protocol_Alternate = new FeatureSetting("ATMA", System.Convert.ToString(-1), true, -1.0, 3.0);
			radio.Protocol_Alternate.Add("-1", "None");
			radio.Protocol_Alternate.Add("0", "Data Packet");
			radio.Protocol_Alternate.Add("3", "POCSAG Decode");
			SerialComPort q = new SerialComPort();
			q.Descr = "primary serial port";
			q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
			// This port allows 7 or 8 data bits, while the RV-M7 port allows 5 to 8.
			q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 7, 8);
			q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
			q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
			// The M8-family port keeps the CTS threshold of 3800 but passes "A0" as the trailing
			// string where the RV-M7 passes "B25".
			q.CTSthreshold = new IntegerFeature("ATJF", 3800, true, "CTS Treshold", "A0");
			q.IOmode = new FeatureSetting();
			q.IOmode.Command = "ATIO";
			q.IOmode.Expert = false;
			// Only one IO mode is offered, key 0, labelled Serial UART.
			q.IOmode.Add("0", "Serial UART");
			q.Parity = new FeatureSetting();
			q.Parity.Command = "ATNB";
			q.Parity.Expert = false;
			q.Parity.Add("0", "N");
			q.Parity.Add("1", "O");
			q.Parity.Add("2", "E");
			q.Parity.Add("3", "M");
			q.Parity.Add("4", "S");
			// Five CD choices, 0 to 4. Keys 3 and 4 are not present on the RV-M7 port.
			q.CDOperation = new FeatureSetting();
			q.CDOperation.Command = "ATR1";
			q.CDOperation.Expert = true;
			q.CDOperation.Add("0", "RF Carrier");
			q.CDOperation.Add("1", "Data Det.");
			q.CDOperation.Add("2", "Always On");
			q.CDOperation.Add("3", "Always Off");
			q.CDOperation.Add("4", "Data Framing");
			q.BaudRate = new FeatureSetting();
			q.BaudRate.Expert = false;
			q.BaudRate.Command = "ATBD";
			q.BaudRate.Add("0", "1200");
			q.BaudRate.Add("1", "2400");
			q.BaudRate.Add("2", "4800");
			q.BaudRate.Add("3", "9600");
			q.BaudRate.Add("4", "19200");
			q.BaudRate.Add("5", "38400");
			q.BaudRate.Add("6", "57600");
			q.BaudRate.Add("7", "115200");
			radio.ComPorts.Add(q);
			// Features holds the same four commands as on the RV-M7: ATBC, ATCH, ATRV and ATCT.
			Feature temp = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.Features.Add(temp);
			temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			radio.Features.Add(temp);
			temp = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access OTA");
			radio.Features.Add(temp);
			temp = new Feature("ATCT", System.Convert.ToInt32("60000"), false, "Command Mode Time Out");
			radio.Features.Add(temp);
			// RF power allows up to 200 here, against 110 on the RV-M7.
			radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 200);
			radio.MaxPacketSize = new IntegerFeature("ATTT", 400, true, " Max Packet Size (Bytes)", 1, 2000);
            // The carrier detect, group number and BANDRange for this family all pass "A0" as
            // their trailing string.
            radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "A0");
			radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "A0");
			radio.LEDmodes = new FeatureSetting("ATL", "0", false);
			radio.LEDmodes.Expert = false;
			radio.LEDmodes.Add("0", "LEDs enabled");
			radio.LEDmodes.Add("1", "LEDs disabled");
			radio.SleepModes = new FeatureSetting("ATSM", "0", true);
			radio.SleepModes.Add("0", "Normal");
			radio.SleepModes.Add("1", "DTR");
			radio.SleepModes.Add("2", "RX OFF");

			// The same eleven over-the-air rates as on the RV-M7, with "5" passed as the second
			// argument.
			radio.OTAbaud = new FeatureSetting("ATR2", "5", true);
			radio.OTAbaud.Add("0", "800 2L");
			radio.OTAbaud.Add("1", "1200 2L");
			radio.OTAbaud.Add("2", "2400 2L");
			radio.OTAbaud.Add("3", "4800 2L");
			radio.OTAbaud.Add("4", "8000 4L");
			radio.OTAbaud.Add("5", "9600 2L");
			radio.OTAbaud.Add("6", "19200 4L");
			radio.OTAbaud.Add("7", "5142 2L");
			radio.OTAbaud.Add("8", "9600 4L");
			radio.OTAbaud.Add("9", "2000 2L");
			radio.OTAbaud.Add("10", "14400 4L");
			// Six channels, each passing the same value twice and marked NARROW, numbered 1 to 6
			// to match Channel's range.
			Frequency tempLoopVar_temp = new Frequency(462.2125, 462.2125, Frequency.BANDWIDTHTYPES.NARROW, 1);
			radio.Channels.Add(tempLoopVar_temp);
			Frequency tempLoopVar_temp2 = new Frequency(462.4375, 462.4375, Frequency.BANDWIDTHTYPES.NARROW, 2);
			radio.Channels.Add(tempLoopVar_temp2);
			Frequency tempLoopVar_temp3 = new Frequency(467.2125, 467.2125, Frequency.BANDWIDTHTYPES.NARROW, 3);
			radio.Channels.Add(tempLoopVar_temp3);
			Frequency tempLoopVar_temp4 = new Frequency(467.4375, 467.4375, Frequency.BANDWIDTHTYPES.NARROW, 4);
			radio.Channels.Add(tempLoopVar_temp4);
			Frequency tempLoopVar_temp5 = new Frequency(457.5500, 457.5500, Frequency.BANDWIDTHTYPES.NARROW, 5);
			radio.Channels.Add(tempLoopVar_temp5);
			Frequency tempLoopVar_temp6 = new Frequency(465.7000, 465.7000, Frequency.BANDWIDTHTYPES.NARROW, 6);
			radio.Channels.Add(tempLoopVar_temp6);

            // The repeater setup is identical to the RV-M7: four "0000" entries, repeating off,
            // and a delay of 0.
            radio.Repeater = new RepeaterSetting("ATX");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
		}

		/// <summary>
		/// Fills radio for the RV-M8S. Every assignment matches ModelRVM8T except the model string
		/// and the description, so the two stay in step only if an edit is made to both methods.
		/// </summary>
		internal static void ModelRVM8S(ref TornetoModel radio)
		{
			radio.ModelNumber = new FeatureSetting("MODEL", "RV-M8S", false);
			radio.SerialNumber = new FeatureSetting("ATSL", "", false);
			radio.Description = "Radio Modem Module";
			
			radio.FirmwareFile = "2F81";
			radio.Comments = "";
			radio.OTAbaud = new FeatureSetting();
			radio.Channels = new List<Frequency>();
			radio.ComPorts = new List<SerialComPort>();
			radio.Features = new List<Feature>();
			radio.LEDmodes = new FeatureSetting();
			radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
			radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
			radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
			radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");

			// The paging block is built exactly as in ModelRVM8T: protocol "3", five data formats,
			// three paging rates, two capcodes and promiscuous mode off.
			radio.PagingRx = new PagingRxParmameters();
			radio.PagingRx.PagingProtocol = "3";
			radio.PagingRx.DataFormat = new FeatureSetting();
			radio.PagingRx.DataFormat.Command = "DF";
			radio.PagingRx.DataFormat.Expert = true;
			radio.PagingRx.DataFormat.Add("0", "Numeric");
			radio.PagingRx.DataFormat.Add("1", "Alpha");
			radio.PagingRx.DataFormat.Add("2", "DF2");
			radio.PagingRx.DataFormat.Add("3", "DF3");
			radio.PagingRx.DataFormat.Add("4", "Auto");

			radio.PagingRx.OTAbaud = new FeatureSetting();
			radio.PagingRx.OTAbaud.Command = "PR";
			radio.PagingRx.OTAbaud.Expert = true;
			radio.PagingRx.OTAbaud.Add("512", "512");
			radio.PagingRx.OTAbaud.Add("1200", "1200");
			radio.PagingRx.OTAbaud.Add("2400", "2400");
			radio.PagingRx.CapCode1 = new IntegerFeature("CC1", 279001, false, "Capcode 1", -1, 0x1FFFF8);
			//really 279,001 trunked date capcode
			radio.PagingRx.CapCode2 = new IntegerFeature("CC2", -1, false, "Capcode 1", -1, 0x1FFFF8);
			radio.PagingRx.Promiscuous = new BinaryFeature("PM", false, false, "Promiscuous Mode");

			// Boot and firmware values match ModelRVM8T: BOOT_2012, minimum revision C1, file
			// 2F81.
			radio.BootLoader = BOOTLOADERS.BOOT_2012;
			radio.MinBootRev = "C1";
			radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
			radio.IFprogrammable = false;
			radio.CommandFreqList = "ATF";
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
			radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
			radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
			radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
			radio.ListenID = new HexSetting("ATLA", "FFFF", false, "Listen also to this ID", "A0");
			radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout");
			radio.Protocol_Primary = new FeatureSetting("ATMT", System.Convert.ToString(0), true, 0.0, 3.0);
			radio.Protocol_Primary.Add("0", "Data Packet");
			radio.Protocol_Primary.Add("3", "POCSAG Decode");

			radio.Protocol_Alternate = new FeatureSetting("ATMA", System.Convert.ToString(-1), true, -1.0, 3.0);
			radio.Protocol_Alternate.Add("-1", "None");
			radio.Protocol_Alternate.Add("0", "Data Packet");
			radio.Protocol_Alternate.Add("3", "POCSAG Decode");
			// Same port description as ModelRVM8T, with a single Serial UART mode, 7 to 8 data
			// bits and five CD operations.
			SerialComPort q = new SerialComPort();
			q.Descr = "primary serial port";
			q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
			q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 7, 8);
			q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
			q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
			q.CTSthreshold = new IntegerFeature("ATJF", 3800, true, "CTS Treshold", "A0");
			q.IOmode = new FeatureSetting();
			q.IOmode.Command = "ATIO";
			q.IOmode.Expert = false;
			q.IOmode.Add("0", "Serial UART");
			q.Parity = new FeatureSetting();
			q.Parity.Command = "ATNB";
			q.Parity.Expert = false;
			q.Parity.Add("0", "N");
			q.Parity.Add("1", "O");
			q.Parity.Add("2", "E");
			q.Parity.Add("3", "M");
			q.Parity.Add("4", "S");
			q.CDOperation = new FeatureSetting();
			q.CDOperation.Command = "ATR1";
			q.CDOperation.Expert = true;
			q.CDOperation.Add("0", "RF Carrier");
			q.CDOperation.Add("1", "Data Det.");
			q.CDOperation.Add("2", "Always On");
			q.CDOperation.Add("3", "Always Off");
			q.CDOperation.Add("4", "Data Framing");
			q.BaudRate = new FeatureSetting();
			q.BaudRate.Expert = false;
			q.BaudRate.Command = "ATBD";
			q.BaudRate.Add("0", "1200");
			q.BaudRate.Add("1", "2400");
			q.BaudRate.Add("2", "4800");
			q.BaudRate.Add("3", "9600");
			q.BaudRate.Add("4", "19200");
			q.BaudRate.Add("5", "38400");
			q.BaudRate.Add("6", "57600");
			q.BaudRate.Add("7", "115200");
			radio.ComPorts.Add(q);
			Feature temp = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.Features.Add(temp);
			temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			radio.Features.Add(temp);
			temp = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access OTA");
			radio.Features.Add(temp);
			temp = new Feature("ATCT", System.Convert.ToInt32("60000"), false, "Command Mode Time Out");
			radio.Features.Add(temp);
			// RF power range 0 to 200, as on the RV-M8T.
			radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 200);
			radio.MaxPacketSize = new IntegerFeature("ATTT", 400, true, " Max Packet Size (Bytes)", 1, 2000);
            radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "A0");
			radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "A0");
			radio.LEDmodes = new FeatureSetting("ATL", "0", false);
			radio.LEDmodes.Expert = false;
			radio.LEDmodes.Add("0", "LEDs enabled");
			radio.LEDmodes.Add("1", "LEDs disabled");
			radio.SleepModes = new FeatureSetting("ATSM", "0", true);
			radio.SleepModes.Add("0", "Normal");
			radio.SleepModes.Add("1", "DTR");
			radio.SleepModes.Add("2", "RX OFF");

			radio.OTAbaud = new FeatureSetting("ATR2", "5", true);
			radio.OTAbaud.Add("0", "800 2L");
			radio.OTAbaud.Add("1", "1200 2L");
			radio.OTAbaud.Add("2", "2400 2L");
			radio.OTAbaud.Add("3", "4800 2L");
			radio.OTAbaud.Add("4", "8000 4L");
			radio.OTAbaud.Add("5", "9600 2L");
			radio.OTAbaud.Add("6", "19200 4L");
			radio.OTAbaud.Add("7", "5142 2L");
			radio.OTAbaud.Add("8", "9600 4L");
			radio.OTAbaud.Add("9", "2000 2L");
			radio.OTAbaud.Add("10", "14400 4L");
			// Six narrow channels, with the same values as on the RV-M8T.
			Frequency tempLoopVar_temp = new Frequency(462.2125, 462.2125, Frequency.BANDWIDTHTYPES.NARROW, 1);
			radio.Channels.Add(tempLoopVar_temp);
			Frequency tempLoopVar_temp2 = new Frequency(462.4375, 462.4375, Frequency.BANDWIDTHTYPES.NARROW, 2);
			radio.Channels.Add(tempLoopVar_temp2);
			Frequency tempLoopVar_temp3 = new Frequency(467.2125, 467.2125, Frequency.BANDWIDTHTYPES.NARROW, 3);
			radio.Channels.Add(tempLoopVar_temp3);
			Frequency tempLoopVar_temp4 = new Frequency(467.4375, 467.4375, Frequency.BANDWIDTHTYPES.NARROW, 4);
			radio.Channels.Add(tempLoopVar_temp4);
			Frequency tempLoopVar_temp5 = new Frequency(457.5500, 457.5500, Frequency.BANDWIDTHTYPES.NARROW, 5);
			radio.Channels.Add(tempLoopVar_temp5);
			Frequency tempLoopVar_temp6 = new Frequency(465.7000, 465.7000, Frequency.BANDWIDTHTYPES.NARROW, 6);
			radio.Channels.Add(tempLoopVar_temp6);

            radio.Repeater = new RepeaterSetting("ATX");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
		}

		/// <summary>
		/// Fills radio for the RV-M8R, the receiver variant of the RV-M8T setup. It does not assign
		/// RFpowerSetting, MaxPacketSize or CommandIFBW, so those keep whatever radio held before
		/// the call, and its Features list has two entries instead of four. BusyChanLock and
		/// RemoteAccess are still assigned as fields.
		/// </summary>
		internal static void ModelRVM8R(ref TornetoModel radio)
		{
			radio.ModelNumber = new FeatureSetting("MODEL", "RV-M8R", false);
			radio.SerialNumber = new FeatureSetting("ATSL", "", false);
			radio.Description = "Data Receiver Module";
			
			radio.FirmwareFile = "2F81";
			radio.Comments = "";
			radio.OTAbaud = new FeatureSetting();
			radio.Channels = new List<Frequency>();
			radio.ComPorts = new List<SerialComPort>();
			radio.Features = new List<Feature>();
			radio.LEDmodes = new FeatureSetting();
			radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
			radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
			radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
			radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");

			// The paging receiver block is the same as in ModelRVM8T and ModelRVM8S.
			radio.PagingRx = new PagingRxParmameters();
			radio.PagingRx.PagingProtocol = "3";
			radio.PagingRx.DataFormat = new FeatureSetting();
			radio.PagingRx.DataFormat.Command = "DF";
			radio.PagingRx.DataFormat.Expert = true;
			radio.PagingRx.DataFormat.Add("0", "Numeric");
			radio.PagingRx.DataFormat.Add("1", "Alpha");
			radio.PagingRx.DataFormat.Add("2", "DF2");
			radio.PagingRx.DataFormat.Add("3", "DF3");
			radio.PagingRx.DataFormat.Add("4", "Auto");

			radio.PagingRx.OTAbaud = new FeatureSetting();
			radio.PagingRx.OTAbaud.Command = "PR";
			radio.PagingRx.OTAbaud.Expert = true;
			radio.PagingRx.OTAbaud.Add("512", "512");
			radio.PagingRx.OTAbaud.Add("1200", "1200");
			radio.PagingRx.OTAbaud.Add("2400", "2400");
			radio.PagingRx.CapCode1 = new IntegerFeature("CC1", 279001, false, "Capcode 1", -1, 0x1FFFF8);
			//really 279,001 trunked date capcode
			radio.PagingRx.CapCode2 = new IntegerFeature("CC2", -1, false, "Capcode 1", -1, 0x1FFFF8);
			radio.PagingRx.Promiscuous = new BinaryFeature("PM", false, false, "Promiscuous Mode");

			radio.BootLoader = BOOTLOADERS.BOOT_2012;
			radio.MinBootRev = "C1";
			radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
			radio.IFprogrammable = false;
			radio.CommandFreqList = "ATF";
			// These two fields are set even though the Features list below leaves out ATBC and
			// ATRV.
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
			radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
			radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
			radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
			radio.ListenID = new HexSetting("ATLA", "FFFF", false, "Listen also to this ID", "A0");
			radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout");
			radio.Protocol_Primary = new FeatureSetting("ATMT", System.Convert.ToString(0), true, 0.0, 3.0);
			radio.Protocol_Primary.Add("0", "Data Packet");
			radio.Protocol_Primary.Add("3", "POCSAG Decode");

			radio.Protocol_Alternate = new FeatureSetting("ATMA", System.Convert.ToString(-1), true, -1.0, 3.0);
			radio.Protocol_Alternate.Add("-1", "None");
			radio.Protocol_Alternate.Add("0", "Data Packet");
			radio.Protocol_Alternate.Add("3", "POCSAG Decode");
			// The port is identical to the RV-M8T port.
			SerialComPort q = new SerialComPort();
			q.Descr = "primary serial port";
			q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
			q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 7, 8);
			q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
			q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
			q.CTSthreshold = new IntegerFeature("ATJF", 3800, true, "CTS Treshold", "A0");
			q.IOmode = new FeatureSetting();
			q.IOmode.Command = "ATIO";
			q.IOmode.Expert = false;
			q.IOmode.Add("0", "Serial UART");
			q.Parity = new FeatureSetting();
			q.Parity.Command = "ATNB";
			q.Parity.Expert = false;
			q.Parity.Add("0", "N");
			q.Parity.Add("1", "O");
			q.Parity.Add("2", "E");
			q.Parity.Add("3", "M");
			q.Parity.Add("4", "S");
			q.CDOperation = new FeatureSetting();
			q.CDOperation.Command = "ATR1";
			q.CDOperation.Expert = true;
			q.CDOperation.Add("0", "RF Carrier");
			q.CDOperation.Add("1", "Data Det.");
			q.CDOperation.Add("2", "Always On");
			q.CDOperation.Add("3", "Always Off");
			q.CDOperation.Add("4", "Data Framing");
			q.BaudRate = new FeatureSetting();
			q.BaudRate.Expert = false;
			q.BaudRate.Command = "ATBD";
			q.BaudRate.Add("0", "1200");
			q.BaudRate.Add("1", "2400");
			q.BaudRate.Add("2", "4800");
			q.BaudRate.Add("3", "9600");
			q.BaudRate.Add("4", "19200");
			q.BaudRate.Add("5", "38400");
			q.BaudRate.Add("6", "57600");
			q.BaudRate.Add("7", "115200");
			radio.ComPorts.Add(q);
			// Only ATCH and ATCT are added to Features. The two transmit-side entries used by the
			// other M8 methods, ATBC and ATRV, are absent.
			Feature temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			radio.Features.Add(temp);
			temp = new Feature("ATCT", System.Convert.ToInt32("60000"), false, "Command Mode Time Out");
			radio.Features.Add(temp);
            // The method goes straight from the features to carrier detect, with no power or
            // packet-size settings.
            radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "A0");
			radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "A0");
			radio.LEDmodes = new FeatureSetting("ATL", "0", false);
			radio.LEDmodes.Expert = false;
			radio.LEDmodes.Add("0", "LEDs enabled");
			radio.LEDmodes.Add("1", "LEDs disabled");
			radio.SleepModes = new FeatureSetting("ATSM", "0", true);
			radio.SleepModes.Add("0", "Normal");
			radio.SleepModes.Add("1", "DTR");
			radio.SleepModes.Add("2", "RX OFF");

			// The same eleven over-the-air rates are still listed for this model.
			radio.OTAbaud = new FeatureSetting("ATR2", "5", true);
			radio.OTAbaud.Add("0", "800 2L");
			radio.OTAbaud.Add("1", "1200 2L");
			radio.OTAbaud.Add("2", "2400 2L");
			radio.OTAbaud.Add("3", "4800 2L");
			radio.OTAbaud.Add("4", "8000 4L");
			radio.OTAbaud.Add("5", "9600 2L");
			radio.OTAbaud.Add("6", "19200 4L");
			radio.OTAbaud.Add("7", "5142 2L");
			radio.OTAbaud.Add("8", "9600 4L");
			radio.OTAbaud.Add("9", "2000 2L");
			radio.OTAbaud.Add("10", "14400 4L");
			Frequency tempLoopVar_temp = new Frequency(462.2125, 462.2125, Frequency.BANDWIDTHTYPES.NARROW, 1);
			radio.Channels.Add(tempLoopVar_temp);
			Frequency tempLoopVar_temp2 = new Frequency(462.4375, 462.4375, Frequency.BANDWIDTHTYPES.NARROW, 2);
			radio.Channels.Add(tempLoopVar_temp2);
			Frequency tempLoopVar_temp3 = new Frequency(467.2125, 467.2125, Frequency.BANDWIDTHTYPES.NARROW, 3);
			radio.Channels.Add(tempLoopVar_temp3);
			Frequency tempLoopVar_temp4 = new Frequency(467.4375, 467.4375, Frequency.BANDWIDTHTYPES.NARROW, 4);
			radio.Channels.Add(tempLoopVar_temp4);
			Frequency tempLoopVar_temp5 = new Frequency(457.5500, 457.5500, Frequency.BANDWIDTHTYPES.NARROW, 5);
			radio.Channels.Add(tempLoopVar_temp5);
			Frequency tempLoopVar_temp6 = new Frequency(465.7000, 465.7000, Frequency.BANDWIDTHTYPES.NARROW, 6);
			radio.Channels.Add(tempLoopVar_temp6);

            // Repeater settings are assigned as on the transmitting models.
            radio.Repeater = new RepeaterSetting("ATX");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
		}

		/// <summary>
		/// Fills radio for the RV-M7-GX. It adds Crypto, TDMA timing, GPS reporting settings, an
		/// NMEA message mask and three input bits to the modem settings, and lists five channels
		/// that all use 150.100. Several fields are assigned twice: OTAbaud, Repeater,
		/// BusyChanLock, RemoteAccess, SingleHop and RepeaterDelay. The later assignment is the one
		/// radio keeps. Protocol_Primary and PagingRx are not assigned.
		/// </summary>
		internal static void ModelRVM7GX(ref TornetoModel radio)
		{
			radio.ModelNumber = new FeatureSetting("MODEL", "RV-M7-GX", false);
			radio.SerialNumber = new FeatureSetting("ATSL", "", false);
			radio.Description = "GPS Transponder";
			radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
			
			radio.Comments = "";

			radio.BootLoader = BOOTLOADERS.BOOT_2012;
			radio.MinBootRev = "D40";
			radio.FirmwareFile = "2F7";
			radio.OTAbaud = new FeatureSetting();
			// This empty RepeaterSetting is replaced near the end of the method by
			// RepeaterSetting("ATX") with four entries. Only that later object remains.
			radio.Repeater = new RepeaterSetting();
			radio.Channels = new List<Frequency>();
			radio.ComPorts = new List<SerialComPort>();
			radio.Features = new List<Feature>();
			radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
			radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
			radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");
			// BusyChanLock and RemoteAccess are assigned again further down with identical
			// arguments. The later objects are the ones left on radio.
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");

			// Unlike the RV-M7 and M8 methods, this timeout has an explicit range: the default of
			// 60000 lies within 100 to 120000.
			radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout", 100, 120000);
			// Crypto receives Convert.ToString(1), i.e. "1", the key labelled AES. MinValue and
			// MaxValue are set as properties after construction, to 3.0 and 16.0.
			radio.Crypto = new FeatureSetting("", System.Convert.ToString(1), true);
			radio.Crypto.MinValue = 3.0;
			radio.Crypto.MaxValue = 16.0;
			radio.Crypto.Add("0", "OFF");
			radio.Crypto.Add("1", "AES");
			radio.TDMAsettings = new TDMAparameters();
			// TDMA defaults: slot time 100 within 10 to 1000, slot quantity 1 within 1 to 99,
			// epoch 10 within 1 to 3659, own slot 1 within 1 to 3659. The locator models widen
			// these ranges to 9999 and 32000.
			radio.TDMAsettings.SlotTime = new Feature("SLOTTIME", System.Convert.ToInt32("100"), true, "TDMA Slot Time", 10.0, 1000.0);
			radio.TDMAsettings.SlotQuantity = new Feature("SLOTQTY", System.Convert.ToInt32("1"), true, "TDMA Slot Qty", 1.0, 99.0, "B22");
			radio.TDMAsettings.EpochTime = new Feature("TDMATIME", System.Convert.ToInt32("10"), false, "TDMA Epoch Time", 1.0, 3659.0);
			radio.TDMAsettings.SlotNumber = new Feature("SLOTNUM", System.Convert.ToInt32("1"), false, "My Slot Number", 1.0, 3659.0, "B23");
			// This SingleHop and RepeaterDelay pair is overwritten with equal values at the end of
			// the method.
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
			radio.CommandIFBW = "ATBW";
			radio.IFprogrammable = false;
			radio.CommandFreqList = "ATF";
			radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
			radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
			radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
			radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
			radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
			radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
			// Features holds ATCH, ATRV and DATAMUTE. ATRV passes false here, where the RV-M7 list
			// passes true.
			Feature temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			radio.Features.Add(temp);
			temp = new Feature("ATRV", System.Convert.ToInt32("0"), false, "Remote Access OTA");
			radio.Features.Add(temp);
			// DATAMUTE is the only entry in this list built with a trailing string argument,
			// "C12".
			temp = new Feature("DATAMUTE", System.Convert.ToInt32("0"), false, "Do not transmit serial data", "C12");
			radio.Features.Add(temp);
			radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
			radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
			radio.MaxPacketSize = new IntegerFeature("ATTT", 400, true, " Max Packet Size (Bytes)", 1, 2000);
			radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "B9");
			radio.LEDmodes = new FeatureSetting("ATL", "0", false);
			radio.LEDmodes.Expert = false;
			radio.LEDmodes.Add("0", "LEDs enabled");
			radio.LEDmodes.Add("1", "LEDs disabled");
			radio.SleepModes = new FeatureSetting("ATSM", "0", true);
			radio.SleepModes.Add("0", "Normal");
			radio.SleepModes.Add("1", "DTR");
			radio.SleepModes.Add("2", "RX OFF");
			// This port has no CTSthreshold assignment at all. Its StopBits passes true as the
			// third argument, where the RV-M7 passes false.
			SerialComPort q = new SerialComPort();
			q.Descr = "Front panel serial port";
			q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
			q.StopBits = new IntegerFeature("ATNS", 1, true, "Num of Stop Bits", 1, 2);
			q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
			q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
			q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
			q.Parity = new FeatureSetting();
			q.Parity.Command = "ATNB";
			q.Parity.Expert = false;
			q.Parity.Add("0", "N");
			q.Parity.Add("1", "O");
			q.Parity.Add("2", "E");
			q.Parity.Add("3", "M");
			q.Parity.Add("4", "S");
			// The five IO modes, 0 to 4, are the same as on the RV-M7 front panel port.
			q.IOmode = new FeatureSetting();
			q.IOmode.Command = "ATIO";
			q.IOmode.Expert = false;
			q.IOmode.Add("0", "RS232");
			q.IOmode.Add("1", "Mimic");
			q.IOmode.Add("2", "RS485 Duplex");
			q.IOmode.Add("3", "RS485 Simplex");
			q.IOmode.Add("4", "RS422");
			q.CDOperation = new FeatureSetting();
			q.CDOperation.Command = "ATR1";
			q.CDOperation.Expert = true;
			q.CDOperation.Add("0", "RF Carrier");
			q.CDOperation.Add("1", "Data Det.");
			q.CDOperation.Add("2", "Always On");
			q.BaudRate = new FeatureSetting();
			q.BaudRate.Expert = false;
			q.BaudRate.Command = "ATBD";
			q.BaudRate.Add("0", "1200");
			q.BaudRate.Add("1", "2400");
			q.BaudRate.Add("2", "4800");
			q.BaudRate.Add("3", "9600");
			q.BaudRate.Add("4", "19200");
			q.BaudRate.Add("5", "38400");
			q.BaudRate.Add("6", "57600");
			q.BaudRate.Add("7", "115200");
			radio.ComPorts.Add(q);

			// OTAbaud is rebuilt with the parameterless constructor and Command and Expert set
			// afterwards. Unlike the "ATR2", "5" form used by the modem models, no value argument
			// is given.
			radio.OTAbaud = new FeatureSetting();
			radio.OTAbaud.Expert = true;
			radio.OTAbaud.Command = "ATR2";
			radio.OTAbaud.Add("0", "800 2L");
			radio.OTAbaud.Add("1", "1200 2L");
			radio.OTAbaud.Add("2", "2400 2L");
			radio.OTAbaud.Add("3", "4800 2L");
			radio.OTAbaud.Add("4", "8000 4L");
			radio.OTAbaud.Add("5", "9600 2L");
			radio.OTAbaud.Add("6", "19200 4L");
			radio.OTAbaud.Add("7", "5142 2L");
			radio.OTAbaud.Add("8", "9600 4L");
			radio.OTAbaud.Add("9", "2000 2L");
			radio.OTAbaud.Add("10", "14400 4L");
			// GPSmodes is built with "2", the key labelled "RavTrack PC/Base". Here the disabled
			// mode is key "1", while the locator models use key "0".
			radio.GPSfeatures = new GPSparamters();
			radio.GPSfeatures.GPSmodes = new FeatureSetting("GPS", "2", false);
			radio.GPSfeatures.GPSmodes.Expert = false;
			// Report intervals and triggers: active interval 10 within 1 to 999, idle interval 0
			// with a lower bound of 1.0, and distance and speed triggers 0 within 0 to 999.
			radio.GPSfeatures.WPTprefix = new Feature("PREFIX", 0, false, "Waypoint Prefix");
			radio.GPSfeatures.NMEAout = new Feature("NMEAOUT", 1, false, "NMEA Message output enable");
			radio.GPSfeatures.NMEArate = new Feature("NMEARATE", 5, false, "NMEA Message output rate", 0.0, 99.0);
			radio.GPSfeatures.TXrate = new Feature("TXRATE", 10, false, "Active Report Interval", 1.0, 999.0);
			radio.GPSfeatures.IDLErate = new Feature("IDLERATE", 0, false, "Idle Report Interval", 1.0, 999.0);
			radio.GPSfeatures.ProxTrigger = new Feature("PROX", 0, true, "Proximity Trigger Distance", 0.0, 999.0);
			radio.GPSfeatures.TrigDx = new Feature("TRIGDX", 0, true, "Movement Trigger Distance", 0.0, 999.0);
			radio.GPSfeatures.TrigSpeed = new Feature("TRIGSPEED", 0, true, "Speed Trigger", 0.0, 999.0);
			radio.GPSfeatures.GPSmodes.Add("1", "GPS Disabled.  MODEM only");
			radio.GPSfeatures.GPSmodes.Add("2", "RavTrack PC/Base");
			radio.GPSfeatures.GPSmodes.Add("3", "Radar");
			radio.GPSfeatures.GPSmodes.Add("4", "GPS Display");
			radio.GPSfeatures.GPSmodes.Add("5", "LX Receive Only");
			radio.GPSfeatures.GPSmodes.Add("11", "GPS and Data");
			radio.GPSfeatures.GPSmodes.Add("15", "Atlas SM");
			// All three input bits, 0 to 2, are marked NOTUSED. The locator models give them
			// ACTIVELOW, ACTIVEHIGH and EXCEPTION.
			radio.GPSfeatures.AddInputBit(0, BITFUNCTION.NOTUSED);
			radio.GPSfeatures.AddInputBit(1, BITFUNCTION.NOTUSED);
			radio.GPSfeatures.AddInputBit(2, BITFUNCTION.NOTUSED);
			// Each NMEAmask.Add passes an explicit bit position, so the call order does not have
			// to follow bit order; bit 7 is added before bit 3. Bits 2, 9 and 10 get no entry, and
			// GLL is the only one added with true.
			radio.GPSfeatures.NMEAmask = new BinMaskedSetting("NMEAMASK", 0, false, "B20");
			radio.GPSfeatures.NMEAmask.Add(0, false, "GGA");
			radio.GPSfeatures.NMEAmask.Add(1, true, "GLL");
			radio.GPSfeatures.NMEAmask.Add(7, false, "PRAVE");
			radio.GPSfeatures.NMEAmask.Add(3, false, "VTG");
			radio.GPSfeatures.NMEAmask.Add(4, false, "GSV");
			radio.GPSfeatures.NMEAmask.Add(5, false, "ZDA");
			radio.GPSfeatures.NMEAmask.Add(6, false, "HPR");
			radio.GPSfeatures.NMEAmask.Add(8, false, "RMC");
			radio.GPSfeatures.NMEAmask.Add(11, false, "PTNL");
			// Five entries, all at 150.100 and marked UNKNOWN, numbered 1 to 5.
			Frequency tempLoopVar_temp = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 1);
			radio.Channels.Add(tempLoopVar_temp);
			Frequency tempLoopVar_temp2 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
			radio.Channels.Add(tempLoopVar_temp2);
			Frequency tempLoopVar_temp3 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 3);
			radio.Channels.Add(tempLoopVar_temp3);
			Frequency tempLoopVar_temp4 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 4);
			radio.Channels.Add(tempLoopVar_temp4);
			Frequency tempLoopVar_temp5 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 5);
			radio.Channels.Add(tempLoopVar_temp5);
			// Channel is assigned only after the channel table, with the same 1 to 6 range as the
			// other models.
			radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
            // This replaces the empty RepeaterSetting from the top of the method, and the next
            // lines re-create the repeater flags set earlier.
            radio.Repeater = new RepeaterSetting("ATX");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
			radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
			radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
			radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
		}

		/// <summary>
		/// Fills radio for the RV-M8 modem with the RV-M7 style port and channel table.
		/// FirmwareFile and the protocol settings are not assigned, so they keep their previous
		/// values. The whole body runs inside a try whose catch discards any exception, so a
		/// failure partway leaves radio with only the fields set before it, and the caller gets no
		/// signal.
		/// </summary>
		internal static void ModelM8(ref TornetoModel radio)
		{
			try
			{
				radio.ModelNumber = new FeatureSetting("MODEL", "RV-M8", false);
				radio.SerialNumber = new FeatureSetting("ATSL", "", false);
				radio.Description = "Data Radio Modem";
				radio.Comments = "";
				radio.OTAbaud = new FeatureSetting();
				radio.Channels = new List<Frequency>();
				radio.ComPorts = new List<SerialComPort>();
				radio.Features = new List<Feature>();
				radio.LEDmodes = new FeatureSetting();
				radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
				radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
				radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
				radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");
				
				// PagingRx is null for this model, as for the RV-M7.
				radio.PagingRx = null;

				radio.BootLoader = BOOTLOADERS.BOOT_2012;
				radio.MinBootRev = "D40";
				radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);
				radio.CommandIFBW = "ATBW";
				radio.IFprogrammable = false;
				radio.CommandFreqList = "ATF";
				radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
				radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
				radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
				radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
				radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
				// ListenID is 0001 with trailing "C22", matching the RV-M7 rather than the other
				// M8 methods.
				radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
				radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout");
				SerialComPort q = new SerialComPort();
				q.Descr = "Front panel serial port";
				q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
				q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
				q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
				q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
				q.CTSthreshold = new IntegerFeature("ATJF", 3800, true, "CTS Treshold", "B25");
				q.IOmode = new FeatureSetting();
				q.IOmode.Command = "ATIO";
				q.IOmode.Expert = false;
				// One IO mode, key 0, labelled Serial.
				q.IOmode.Add("0", "Serial");
				q.Parity = new FeatureSetting();
				q.Parity.Command = "ATNB";
				q.Parity.Expert = false;
				q.Parity.Add("0", "N");
				q.Parity.Add("1", "O");
				q.Parity.Add("2", "E");
				q.Parity.Add("3", "M");
				q.Parity.Add("4", "S");
				q.CDOperation = new FeatureSetting();
				q.CDOperation.Command = "ATR1";
				q.CDOperation.Expert = true;
				q.CDOperation.Add("0", "RF Carrier");
				q.CDOperation.Add("1", "Data Det.");
				q.CDOperation.Add("2", "Always On");
				q.BaudRate = new FeatureSetting();
				q.BaudRate.Expert = false;
				q.BaudRate.Command = "ATBD";
				q.BaudRate.Add("0", "1200");
				q.BaudRate.Add("1", "2400");
				q.BaudRate.Add("2", "4800");
				q.BaudRate.Add("3", "9600");
				q.BaudRate.Add("4", "19200");
				q.BaudRate.Add("5", "38400");
				q.BaudRate.Add("6", "57600");
				q.BaudRate.Add("7", "115200");
				radio.ComPorts.Add(q);
				// Features holds the same four entries as the RV-M7: ATBC, ATCH, ATRV and ATCT.
				Feature temp = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
				radio.Features.Add(temp);
				temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				radio.Features.Add(temp);
				temp = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access OTA");
				radio.Features.Add(temp);
				temp = new Feature("ATCT", System.Convert.ToInt32("60000"), false, "Command Mode Time Out");
				radio.Features.Add(temp);
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
				radio.MaxPacketSize = new IntegerFeature("ATTT", 400, true, " Max Packet Size (Bytes)", 1, 2000);
                radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
				radio.GroupNumber = new IntegerFeature("ATGP", 0, true, "Group Number", 0, 255, "B9");
				radio.LEDmodes = new FeatureSetting("ATL", "0", false);
				radio.LEDmodes.Expert = false;
				radio.LEDmodes.Add("0", "LEDs enabled");
				radio.LEDmodes.Add("1", "LEDs disabled");
				radio.SleepModes = new FeatureSetting("ATSM", "0", true);
				radio.SleepModes.Add("0", "Normal");
				radio.SleepModes.Add("1", "DTR");
				radio.SleepModes.Add("2", "RX OFF");

				// Eleven over-the-air rates with "5" as the second argument, as on the RV-M7.
				radio.OTAbaud = new FeatureSetting("ATR2", "5", true);
				radio.OTAbaud.Add("0", "800 2L");
				radio.OTAbaud.Add("1", "1200 2L");
				radio.OTAbaud.Add("2", "2400 2L");
				radio.OTAbaud.Add("3", "4800 2L");
				radio.OTAbaud.Add("4", "8000 4L");
				radio.OTAbaud.Add("5", "9600 2L");
				radio.OTAbaud.Add("6", "19200 4L");
				radio.OTAbaud.Add("7", "5142 2L");
				radio.OTAbaud.Add("8", "9600 4L");
				radio.OTAbaud.Add("9", "2000 2L");
				radio.OTAbaud.Add("10", "14400 4L");
				// The channel table is the same as the RV-M7's, including the differing value
				// pairs from channel 3 on.
				Frequency tempLoopVar_temp = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 1);
				radio.Channels.Add(tempLoopVar_temp);
				Frequency tempLoopVar_temp2 = new Frequency(150.200, 150.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
				radio.Channels.Add(tempLoopVar_temp2);
				Frequency tempLoopVar_temp3 = new Frequency(150.300, 150.500, Frequency.BANDWIDTHTYPES.UNKNOWN, 3);
				radio.Channels.Add(tempLoopVar_temp3);
				Frequency tempLoopVar_temp4 = new Frequency(150.400, 152.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 4);
				radio.Channels.Add(tempLoopVar_temp4);
				Frequency tempLoopVar_temp5 = new Frequency(150.500, 153.200, Frequency.BANDWIDTHTYPES.UNKNOWN, 5);
				radio.Channels.Add(tempLoopVar_temp5);
				Frequency tempLoopVar_temp6 = new Frequency(150.600, 154.200, Frequency.BANDWIDTHTYPES.NARROW, 6);
				radio.Channels.Add(tempLoopVar_temp6);

                // Four blank repeater entries, repeating off, delay 0.
                radio.Repeater = new RepeaterSetting("ATX");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
				radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
				radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
				
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// Fills radio for the RV-M7-SM personal locator: locator settings, TDMA with wide ranges,
		/// Crypto with three choices, GPS settings defaulting to mode 15, and two ComPorts slots
		/// that share one object. Like ModelM8, the body is inside a try whose catch discards any
		/// exception, so radio can come back partly filled without any error reaching the caller.
		/// </summary>
		internal static void ModelSM(ref TornetoModel radio)
		{
			try
			{
				radio.Description = "Atlas SM Personal Locator";
				radio.SerialNumber = new FeatureSetting("ATSL", "", false);
				radio.ModelNumber = new FeatureSetting("MODEL", "RV-M7-SM", false);
				radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
				
				radio.Comments = "";
				
				radio.BootLoader = BOOTLOADERS.BOOT_2012;
				radio.MinBootRev = "D40";
				radio.FirmwareFile = "2F900";
				// Paging is not used on the locator models, so PagingRx is null.
				radio.PagingRx = null;
				// This empty RepeaterSetting is replaced by RepeaterSetting("ATX") at the end of
				// the try block.
				radio.Repeater = new RepeaterSetting();
				radio.Channels = new List<Frequency>();
				radio.ComPorts = new List<SerialComPort>();
				radio.Features = new List<Feature>();
				radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
				radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
				radio.OTAbaud = new FeatureSetting();
				radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");
				
				// ManDownTime is set on the PersonalLocator right after it is constructed, with a
				// default of 0 within 0 to 9999.
				radio.PersonalLocFeatures = new PersonalLocator(15);
				radio.PersonalLocFeatures.ManDownTime = new IntegerFeature("MANDOWN", 0, false, "Mand Down Time", 0, 9999);

				// Features holds ATCH, ATRV and DATAMUTE, the same commands as the GX list, but
				// DATAMUTE has no trailing string here.
				Feature temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				radio.Features.Add(temp);
				temp = new Feature("ATRV", System.Convert.ToInt32("0"), false, "Remote Access OTA");
				radio.Features.Add(temp);
				temp = new Feature("DATAMUTE", System.Convert.ToInt32("0"), false, "Do not transmit serial data");
				radio.Features.Add(temp);
				// RFpowerSetting is assigned again a few lines down with the same arguments, and
				// that second object is the one kept.
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
				radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout", 100, 120000);
				radio.TDMAsettings = new TDMAparameters();
				// TDMA ranges here reach 9999, and slot number reaches 32000. EpochTime also
				// passes true as its third argument, where the GX passes false.
				radio.TDMAsettings.SlotTime = new Feature("SLOTTIME", System.Convert.ToInt32("100"), true, "TDMA Slot Time", 10.0, 9999.0);
				radio.TDMAsettings.SlotQuantity = new Feature("SLOTQTY", System.Convert.ToInt32("1"), true, "TDMA Slot Qty", 1.0, 9999.0);
				radio.TDMAsettings.EpochTime = new Feature("TDMATIME", System.Convert.ToInt32("10"), true, "TDMA Epoch Time", 1.0, 9999.0);
				radio.TDMAsettings.SlotNumber = new Feature("SLOTNUM", System.Convert.ToInt32("1"), false, "TDMA Slot Number", 1.0, 32000.0, "B23");
				radio.CommandIFBW = "ATBW";
				// IFprogrammable is true on the three locator models and false on every modem
				// model.
				radio.IFprogrammable = true;
				radio.CommandFreqList = "ATF";
				radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
				radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
				radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
				radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
				radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
				radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
                radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
				// LEDmodes adds key "4", labelled "ALert Only", to the two keys the modem models
				// offer.
				radio.LEDmodes = new FeatureSetting();
				radio.LEDmodes.Command = "ATL";
				radio.LEDmodes.Expert = false;
				radio.LEDmodes.Add("0", "LEDs enabled");
				radio.LEDmodes.Add("1", "LEDs disabled");
				radio.LEDmodes.Add("4", "ALert Only");
				// Crypto uses command ATEN with "1" (AES) as its second argument and adds a third
				// key, "2", labelled SCR. MinValue and MaxValue are again set afterwards to 3.0
				// and 16.0.
				radio.Crypto = new FeatureSetting("ATEN", System.Convert.ToString(1), true);
				radio.Crypto.MinValue = 3.0;
				radio.Crypto.MaxValue = 16.0;
				radio.Crypto.Add("0", "OFF");
				radio.Crypto.Add("1", "AES");
				radio.Crypto.Add("2", "SCR");
				// Only sleep keys 0 and 5 are listed, so keys 1 and 2 from the modem models are
				// not offered.
				radio.SleepModes = new FeatureSetting("ATSM", "0", true);
				radio.SleepModes.Add("0", "Normal");
				radio.SleepModes.Add("5", "TDMA Response");

				radio.OTAbaud = new FeatureSetting();
				radio.OTAbaud.Expert = true;
				radio.OTAbaud.Command = "ATR2";
				radio.OTAbaud.Add("0", "800 2L");
				radio.OTAbaud.Add("1", "1200 2L");
				radio.OTAbaud.Add("2", "2400 2L");
				radio.OTAbaud.Add("3", "4800 2L");
				radio.OTAbaud.Add("4", "8000 4L");
				radio.OTAbaud.Add("5", "9600 2L");
				radio.OTAbaud.Add("6", "19200 4L");
				radio.OTAbaud.Add("7", "5142 2L");
				radio.OTAbaud.Add("8", "9600 4L");
				radio.OTAbaud.Add("9", "2000 2L");
				radio.OTAbaud.Add("10", "14400 4L");
				SerialComPort q = new SerialComPort();
				// CTSthreshold is explicitly null on this port.
				q.CTSthreshold = null;
				q.Descr = "Front panel serial port";
				q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
				q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
				q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
				q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
				q.IOmode = new FeatureSetting();
				q.IOmode.Command = "ATIO";
				q.IOmode.Expert = false;
				q.IOmode.Add("0", "RS232");
				q.Parity = new FeatureSetting();
				q.Parity.Command = "ATNB";
				q.Parity.Expert = false;
				q.Parity.Add("0", "N");
				q.Parity.Add("1", "O");
				q.Parity.Add("2", "E");
				q.Parity.Add("3", "M");
				q.Parity.Add("4", "S");
				q.CDOperation = new FeatureSetting();
				q.CDOperation.Command = "ATR1";
				q.CDOperation.Expert = true;
				q.CDOperation.Add("0", "RF Carrier");
				q.CDOperation.Add("1", "Data Det.");
				q.CDOperation.Add("2", "Always On");
				// BaudRate is built through the three-argument constructor with "5", the key
				// labelled 38400, instead of setting Command and Expert separately.
				q.BaudRate = new FeatureSetting("ATBD", "5", false);
				q.BaudRate.Add("0", "1200");
				q.BaudRate.Add("1", "2400");
				q.BaudRate.Add("2", "4800");
				q.BaudRate.Add("3", "9600");
				q.BaudRate.Add("4", "19200");
				q.BaudRate.Add("5", "38400");
				q.BaudRate.Add("6", "57600");
				q.BaudRate.Add("7", "115200");
				radio.ComPorts.Add(q);
				// Adding q a second time puts the same object in both ComPorts slots. A setting
				// changed through either slot therefore shows in both, and the two ports cannot
				// hold different values.
				radio.ComPorts.Add(q);
				// create GPS comport tab, the same as comport 1 for now
				BaudRateType objBaudRate = new BaudRateType();

				radio.GPSfeatures = new GPSparamters();
				// GPSmodes gets "15", the key labelled "Atlas SM". On this model the disabled mode
				// is key "0".
				radio.GPSfeatures.GPSmodes = new FeatureSetting("GPS", "15", false);
				radio.GPSfeatures.GPSmodes.Expert = false;
				radio.GPSfeatures.WPTprefix = new Feature("PREFIX", 0, false, "Waypoint Prefix");
				radio.GPSfeatures.NMEAout = new Feature("NMEAOUT", 1, false, "NMEA Message output enable");
				radio.GPSfeatures.NMEArate = new Feature("NMEARATE", 5, false, "NMEA Message output rate", 0.0, 99.0);
				// The NMEA mask lists the same nine bit positions as the GX but passes "C0" as its
				// trailing string instead of "B20".
				radio.GPSfeatures.NMEAmask = new BinMaskedSetting("NMEAMASK", 0, false, "C0");
				radio.GPSfeatures.NMEAmask.Add(0, false, "GGA");
				radio.GPSfeatures.NMEAmask.Add(1, true, "GLL");
				radio.GPSfeatures.NMEAmask.Add(7, false, "PRAVE");
				radio.GPSfeatures.NMEAmask.Add(3, false, "VTG");
				radio.GPSfeatures.NMEAmask.Add(4, false, "GSV");
				radio.GPSfeatures.NMEAmask.Add(5, false, "ZDA");
				radio.GPSfeatures.NMEAmask.Add(6, false, "HPR");
				radio.GPSfeatures.NMEAmask.Add(8, false, "RMC");
				radio.GPSfeatures.NMEAmask.Add(11, false, "PTNL");
				// The active and idle intervals allow up to 9999, against 999 on the GX. The
				// proximity and speed triggers stay at 999.
				radio.GPSfeatures.TXrate = new Feature("TXRATE", 10, false, "Active Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.IDLErate = new Feature("IDLERATE", 0, false, "Idle Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.ProxTrigger = new Feature("PROX", 0, true, "Proximity Trigger Distance", 0.0, 999.0);
				radio.GPSfeatures.TrigDx = new Feature("TRIGDX", 0, true, "Movement Trigger Distance", 0.0, 9999.0);
				radio.GPSfeatures.TrigSpeed = new Feature("TRIGSPEED", 0, true, "Speed Trigger", 0.0, 999.0);
				radio.GPSfeatures.GPSmodes.Add("0", "GPS Disabled.  MODEM only");
				radio.GPSfeatures.GPSmodes.Add("2", "RavTrack PC/Base");
				radio.GPSfeatures.GPSmodes.Add("3", "Radar");
				radio.GPSfeatures.GPSmodes.Add("4", "GPS Display");
				radio.GPSfeatures.GPSmodes.Add("5", "LX Receive Only");
				radio.GPSfeatures.GPSmodes.Add("11", "GPS and Data");
				radio.GPSfeatures.GPSmodes.Add("15", "Atlas SM");
				// The three input bits are given distinct functions: bit 0 ACTIVELOW, bit 1
				// ACTIVEHIGH, bit 2 EXCEPTION.
				radio.GPSfeatures.AddInputBit(0, BITFUNCTION.ACTIVELOW);
				radio.GPSfeatures.AddInputBit(1, BITFUNCTION.ACTIVEHIGH);
				radio.GPSfeatures.AddInputBit(2, BITFUNCTION.EXCEPTION);
				// Channel 1 is 148.350 marked WIDE, channel 2 is 150.100 UNKNOWN, and channels 3
				// to 6 are NARROW, each passing the same value twice.
				Frequency tempLoopVar_temp = new Frequency(148.350, 148.350, Frequency.BANDWIDTHTYPES.WIDE, 1);
				radio.Channels.Add(tempLoopVar_temp);
				Frequency tempLoopVar_temp2 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
				radio.Channels.Add(tempLoopVar_temp2);
				Frequency tempLoopVar_temp3 = new Frequency(150.300, 150.300, Frequency.BANDWIDTHTYPES.NARROW, 3);
				radio.Channels.Add(tempLoopVar_temp3);
				Frequency tempLoopVar_temp4 = new Frequency(150.400, 150.400, Frequency.BANDWIDTHTYPES.NARROW, 4);
				radio.Channels.Add(tempLoopVar_temp4);
				Frequency tempLoopVar_temp5 = new Frequency(150.500, 150.500, Frequency.BANDWIDTHTYPES.NARROW, 5);
				radio.Channels.Add(tempLoopVar_temp5);
				Frequency tempLoopVar_temp6 = new Frequency(150.600, 150.600, Frequency.BANDWIDTHTYPES.NARROW, 6);
				radio.Channels.Add(tempLoopVar_temp6);
                radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);

                // This final RepeaterSetting("ATX") replaces the empty one assigned near the top.
                radio.Repeater = new RepeaterSetting("ATX");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
				radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
				radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
			}
			catch (Exception e)
			{
				
			}
		}
		

		/// <summary>
		/// Fills radio for the RV-M7-PL personal locator with the same settings as ModelSM, with
		/// three differences: FirmwareFile is null, the port's CTSthreshold is not assigned, and
		/// the NMEA mask has only four bits. Errors inside the try are caught and discarded in the
		/// same way.
		/// </summary>
		internal static void ModelPL(ref TornetoModel radio)
		{
			try
			{
				radio.Description = "Atlas PL Personal Locator";
				radio.SerialNumber = new FeatureSetting("ATSL", "", false);
				radio.ModelNumber = new FeatureSetting("MODEL", "RV-M7-PL", false);
				radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
				
				radio.Comments = "";
				
				radio.BootLoader = BOOTLOADERS.BOOT_2012;
				radio.MinBootRev = "D40";
				// FirmwareFile is null on this model, where ModelSM and ModelPT use "2F900".
				radio.FirmwareFile = null;
				radio.PagingRx = null;
				radio.Repeater = new RepeaterSetting();
				radio.Channels = new List<Frequency>();
				radio.ComPorts = new List<SerialComPort>();
				radio.Features = new List<Feature>();
				radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
				radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
				radio.OTAbaud = new FeatureSetting();
				radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");
				
				radio.PersonalLocFeatures = new PersonalLocator(15);
				radio.PersonalLocFeatures.ManDownTime = new IntegerFeature("MANDOWN", 0, false, "Mand Down Time", 0, 9999);

				Feature temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				radio.Features.Add(temp);
				temp = new Feature("ATRV", System.Convert.ToInt32("0"), false, "Remote Access OTA");
				radio.Features.Add(temp);
				temp = new Feature("DATAMUTE", System.Convert.ToInt32("0"), false, "Do not transmit serial data");
				radio.Features.Add(temp);
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
				radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout", 100, 120000);
				radio.TDMAsettings = new TDMAparameters();
				radio.TDMAsettings.SlotTime = new Feature("SLOTTIME", System.Convert.ToInt32("100"), true, "TDMA Slot Time", 10.0, 9999.0);
				radio.TDMAsettings.SlotQuantity = new Feature("SLOTQTY", System.Convert.ToInt32("1"), true, "TDMA Slot Qty", 1.0, 9999.0);
				radio.TDMAsettings.EpochTime = new Feature("TDMATIME", System.Convert.ToInt32("10"), true, "TDMA Epoch Time", 1.0, 9999.0);
				radio.TDMAsettings.SlotNumber = new Feature("SLOTNUM", System.Convert.ToInt32("1"), false, "TDMA Slot Number", 1.0, 32000.0, "B23");
				radio.CommandIFBW = "ATBW";
				radio.IFprogrammable = true;
				radio.CommandFreqList = "ATF";
				radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
				radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
				radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
				radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
				radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
				radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
                radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
				radio.LEDmodes = new FeatureSetting();
				radio.LEDmodes.Command = "ATL";
				radio.LEDmodes.Expert = false;
				radio.LEDmodes.Add("0", "LEDs enabled");
				radio.LEDmodes.Add("1", "LEDs disabled");
				radio.LEDmodes.Add("4", "ALert Only");
				radio.Crypto = new FeatureSetting("ATEN", System.Convert.ToString(1), true);
				radio.Crypto.MinValue = 3.0;
				radio.Crypto.MaxValue = 16.0;
				radio.Crypto.Add("0", "OFF");
				radio.Crypto.Add("1", "AES");
				radio.Crypto.Add("2", "SCR");
				radio.SleepModes = new FeatureSetting("ATSM", "0", true);
				radio.SleepModes.Add("0", "Normal");
				radio.SleepModes.Add("5", "TDMA Response");

				radio.OTAbaud = new FeatureSetting();
				radio.OTAbaud.Expert = true;
				radio.OTAbaud.Command = "ATR2";
				radio.OTAbaud.Add("0", "800 2L");
				radio.OTAbaud.Add("1", "1200 2L");
				radio.OTAbaud.Add("2", "2400 2L");
				radio.OTAbaud.Add("3", "4800 2L");
				radio.OTAbaud.Add("4", "8000 4L");
				radio.OTAbaud.Add("5", "9600 2L");
				radio.OTAbaud.Add("6", "19200 4L");
				radio.OTAbaud.Add("7", "5142 2L");
				radio.OTAbaud.Add("8", "9600 4L");
				radio.OTAbaud.Add("9", "2000 2L");
				radio.OTAbaud.Add("10", "14400 4L");
				// Unlike ModelSM, this port never assigns CTSthreshold, so it keeps whatever a new
				// SerialComPort starts with.
				SerialComPort q = new SerialComPort();
				q.Descr = "Front panel serial port";
				q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
				q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
				q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
				q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
				q.IOmode = new FeatureSetting();
				q.IOmode.Command = "ATIO";
				q.IOmode.Expert = false;
				q.IOmode.Add("0", "RS232");
				q.Parity = new FeatureSetting();
				q.Parity.Command = "ATNB";
				q.Parity.Expert = false;
				q.Parity.Add("0", "N");
				q.Parity.Add("1", "O");
				q.Parity.Add("2", "E");
				q.Parity.Add("3", "M");
				q.Parity.Add("4", "S");
				q.CDOperation = new FeatureSetting();
				q.CDOperation.Command = "ATR1";
				q.CDOperation.Expert = true;
				q.CDOperation.Add("0", "RF Carrier");
				q.CDOperation.Add("1", "Data Det.");
				q.CDOperation.Add("2", "Always On");
				q.BaudRate = new FeatureSetting("ATBD", "5", false);
				q.BaudRate.Add("0", "1200");
				q.BaudRate.Add("1", "2400");
				q.BaudRate.Add("2", "4800");
				q.BaudRate.Add("3", "9600");
				q.BaudRate.Add("4", "19200");
				q.BaudRate.Add("5", "38400");
				q.BaudRate.Add("6", "57600");
				q.BaudRate.Add("7", "115200");
				radio.ComPorts.Add(q);
				// The second Add stores the same q again, so both port slots refer to one object.
				radio.ComPorts.Add(q);
				// create GPS comport tab, the same as comport 1 for now
				BaudRateType objBaudRate = new BaudRateType();

				radio.GPSfeatures = new GPSparamters();
				radio.GPSfeatures.GPSmodes = new FeatureSetting("GPS", "15", false);
				radio.GPSfeatures.GPSmodes.Expert = false;
				radio.GPSfeatures.WPTprefix = new Feature("PREFIX", 0, false, "Waypoint Prefix");
				radio.GPSfeatures.NMEAout = new Feature("NMEAOUT", 1, false, "NMEA Message output enable");
				radio.GPSfeatures.NMEArate = new Feature("NMEARATE", 5, false, "NMEA Message output rate", 0.0, 99.0);
				// Only bits 0, 1, 7 and 8 are defined in this mask, with GLL the only one added as
				// true.
				radio.GPSfeatures.NMEAmask = new BinMaskedSetting("NMEAMASK", 0, false, "C0");
				radio.GPSfeatures.NMEAmask.Add(0, false, "GGA");
				radio.GPSfeatures.NMEAmask.Add(1, true, "GLL");
				radio.GPSfeatures.NMEAmask.Add(7, false, "PRAVE");
				radio.GPSfeatures.NMEAmask.Add(8, false, "RMC");
				radio.GPSfeatures.TXrate = new Feature("TXRATE", 10, false, "Active Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.IDLErate = new Feature("IDLERATE", 0, false, "Idle Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.ProxTrigger = new Feature("PROX", 0, true, "Proximity Trigger Distance", 0.0, 999.0);
				radio.GPSfeatures.TrigDx = new Feature("TRIGDX", 0, true, "Movement Trigger Distance", 0.0, 9999.0);
				radio.GPSfeatures.TrigSpeed = new Feature("TRIGSPEED", 0, true, "Speed Trigger", 0.0, 999.0);
				radio.GPSfeatures.GPSmodes.Add("0", "GPS Disabled.  MODEM only");
				radio.GPSfeatures.GPSmodes.Add("2", "RavTrack PC/Base");
				radio.GPSfeatures.GPSmodes.Add("3", "Radar");
				radio.GPSfeatures.GPSmodes.Add("4", "GPS Display");
				radio.GPSfeatures.GPSmodes.Add("5", "LX Receive Only");
				radio.GPSfeatures.GPSmodes.Add("11", "GPS and Data");
				radio.GPSfeatures.GPSmodes.Add("15", "Atlas SM");
				radio.GPSfeatures.AddInputBit(0, BITFUNCTION.ACTIVELOW);
				radio.GPSfeatures.AddInputBit(1, BITFUNCTION.ACTIVEHIGH);
				radio.GPSfeatures.AddInputBit(2, BITFUNCTION.EXCEPTION);
				Frequency tempLoopVar_temp = new Frequency(148.350, 148.350, Frequency.BANDWIDTHTYPES.WIDE, 1);
				radio.Channels.Add(tempLoopVar_temp);
				Frequency tempLoopVar_temp2 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
				radio.Channels.Add(tempLoopVar_temp2);
				Frequency tempLoopVar_temp3 = new Frequency(150.300, 150.300, Frequency.BANDWIDTHTYPES.NARROW, 3);
				radio.Channels.Add(tempLoopVar_temp3);
				Frequency tempLoopVar_temp4 = new Frequency(150.400, 150.400, Frequency.BANDWIDTHTYPES.NARROW, 4);
				radio.Channels.Add(tempLoopVar_temp4);
				Frequency tempLoopVar_temp5 = new Frequency(150.500, 150.500, Frequency.BANDWIDTHTYPES.NARROW, 5);
				radio.Channels.Add(tempLoopVar_temp5);
				Frequency tempLoopVar_temp6 = new Frequency(150.600, 150.600, Frequency.BANDWIDTHTYPES.NARROW, 6);
				radio.Channels.Add(tempLoopVar_temp6);
                // The channel table is the same six-entry layout as ModelSM.
                radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);

                radio.Repeater = new RepeaterSetting("ATX");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
				radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
				radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
			}
			catch (Exception e)
			{
				
			}
		}

		/// <summary>
		/// Fills radio for the RV-M7-PT personal locator. It matches ModelPL except for its model
		/// string, its description and its FirmwareFile of "2F900", and it too discards any
		/// exception thrown inside the try.
		/// </summary>
		internal static void ModelPT(ref TornetoModel radio)
		{
			try
			{
				radio.Description = "Atlas PT Personal Locator";
				radio.SerialNumber = new FeatureSetting("ATSL", "", false);
				radio.ModelNumber = new FeatureSetting("MODEL", "RV-M7-PT", false);
				radio.FirmwareVersion = new FeatureSetting("ATVR", "", false);
				
				radio.Comments = "";
				
				radio.BootLoader = BOOTLOADERS.BOOT_2012;
				radio.MinBootRev = "D40";
				// Uses the same firmware file as ModelSM, where ModelPL leaves the field null.
				radio.FirmwareFile = "2F900";
				radio.PagingRx = null;
				radio.Repeater = new RepeaterSetting();
				radio.Channels = new List<Frequency>();
				radio.ComPorts = new List<SerialComPort>();
				radio.Features = new List<Feature>();
				radio.LowerBandFreq = new FeatureSetting("BANDL", "0", false);
				radio.UpperBandFreq = new FeatureSetting("BANDH", "999", false);
				radio.OTAbaud = new FeatureSetting();
				radio.BANDRange = new Feature("BAND", 0, false, "This model's frequency band", 0.0, 999.0, "A0");
				
				radio.PersonalLocFeatures = new PersonalLocator(15);
				radio.PersonalLocFeatures.ManDownTime = new IntegerFeature("MANDOWN", 0, false, "Mand Down Time", 0, 9999);

				Feature temp = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				radio.Features.Add(temp);
				temp = new Feature("ATRV", System.Convert.ToInt32("0"), false, "Remote Access OTA");
				radio.Features.Add(temp);
				temp = new Feature("DATAMUTE", System.Convert.ToInt32("0"), false, "Do not transmit serial data");
				radio.Features.Add(temp);
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
				radio.CommandModeTimeout = new IntegerFeature("ATCT", 60000, true, "Command mode Timeout", 100, 120000);
				radio.TDMAsettings = new TDMAparameters();
				radio.TDMAsettings.SlotTime = new Feature("SLOTTIME", System.Convert.ToInt32("100"), true, "TDMA Slot Time", 10.0, 9999.0);
				radio.TDMAsettings.SlotQuantity = new Feature("SLOTQTY", System.Convert.ToInt32("1"), true, "TDMA Slot Qty", 1.0, 9999.0);
				radio.TDMAsettings.EpochTime = new Feature("TDMATIME", System.Convert.ToInt32("10"), true, "TDMA Epoch Time", 1.0, 9999.0);
				radio.TDMAsettings.SlotNumber = new Feature("SLOTNUM", System.Convert.ToInt32("1"), false, "TDMA Slot Number", 1.0, 32000.0, "B23");
				radio.CommandIFBW = "ATBW";
				radio.IFprogrammable = true;
				radio.CommandFreqList = "ATF";
				radio.MyID = new HexSetting("ATMY", "1234", false, "This unit's ID");
				radio.TOID = new HexSetting("TOID", "1000", false, "Send to this ID");
				radio.IDMask = new HexSetting("ATMK", "FFFF", false, "Address Mask");
				radio.ListenID = new HexSetting("ATLA", "0001", false, "Listen also to this ID", "C22");
				radio.BusyChanLock = new Feature("ATBC", System.Convert.ToInt32("0"), false, "Busy Channel Lockout");
				radio.RemoteAccess = new Feature("ATRV", System.Convert.ToInt32("0"), true, "Remote Access");
				radio.RFpowerSetting = new IntegerFeature("ATPO", 100, false, "RF Power Output", 0, 110);
                radio.CDthreshold = new IntegerFeature("ATCD", -110, false, "RF Carrier Detect", -127, 0, "C2");
				radio.LEDmodes = new FeatureSetting();
				radio.LEDmodes.Command = "ATL";
				radio.LEDmodes.Expert = false;
				radio.LEDmodes.Add("0", "LEDs enabled");
				radio.LEDmodes.Add("1", "LEDs disabled");
                radio.LEDmodes.Add("4", "ALert Only");
				radio.Crypto = new FeatureSetting("ATEN", System.Convert.ToString(1), true);
				radio.Crypto.MinValue = 3.0;
				radio.Crypto.MaxValue = 16.0;
				radio.Crypto.Add("0", "OFF");
				radio.Crypto.Add("1", "AES");
				radio.Crypto.Add("2", "SCR");
				radio.SleepModes = new FeatureSetting("ATSM", "0", true);
				radio.SleepModes.Add("0", "Normal");
				radio.SleepModes.Add("5", "TDMA Response");

				radio.OTAbaud = new FeatureSetting();
				radio.OTAbaud.Expert = true;
				radio.OTAbaud.Command = "ATR2";
				radio.OTAbaud.Add("0", "800 2L");
				radio.OTAbaud.Add("1", "1200 2L");
				radio.OTAbaud.Add("2", "2400 2L");
				radio.OTAbaud.Add("3", "4800 2L");
				radio.OTAbaud.Add("4", "8000 4L");
				radio.OTAbaud.Add("5", "9600 2L");
				radio.OTAbaud.Add("6", "19200 4L");
				radio.OTAbaud.Add("7", "5142 2L");
				radio.OTAbaud.Add("8", "9600 4L");
				radio.OTAbaud.Add("9", "2000 2L");
				radio.OTAbaud.Add("10", "14400 4L");
				SerialComPort q = new SerialComPort();
				q.Descr = "Front panel serial port";
				q.StopBits = new IntegerFeature("ATNS", 1, false, "Num of Stop Bits", 1, 2);
				q.NumDataBits = new IntegerFeature("ATND", 8, false, "Num of Data Bits", 5, 8);
				q.Timeout = new IntegerFeature("ATR3", 20, false, "Serial Port Time Out", 1, 5000);
				q.HardwareFlowControl = new Feature("ATCH", System.Convert.ToInt32("0"), false, "Hardware Flow Control");
				q.Echo = new Feature("ATE", System.Convert.ToInt32("0"), false, "Char Echo");
				q.IOmode = new FeatureSetting();
				q.IOmode.Command = "ATIO";
				q.IOmode.Expert = false;
				q.IOmode.Add("0", "RS232");
				q.Parity = new FeatureSetting();
				q.Parity.Command = "ATNB";
				q.Parity.Expert = false;
				q.Parity.Add("0", "N");
				q.Parity.Add("1", "O");
				q.Parity.Add("2", "E");
				q.Parity.Add("3", "M");
				q.Parity.Add("4", "S");
				q.CDOperation = new FeatureSetting();
				q.CDOperation.Command = "ATR1";
				q.CDOperation.Expert = true;
				q.CDOperation.Add("0", "RF Carrier");
				q.CDOperation.Add("1", "Data Det.");
				q.CDOperation.Add("2", "Always On");
				q.BaudRate = new FeatureSetting("ATBD", "5", false);
				q.BaudRate.Add("0", "1200");
				q.BaudRate.Add("1", "2400");
				q.BaudRate.Add("2", "4800");
				q.BaudRate.Add("3", "9600");
				q.BaudRate.Add("4", "19200");
				q.BaudRate.Add("5", "38400");
				q.BaudRate.Add("6", "57600");
				q.BaudRate.Add("7", "115200");
				radio.ComPorts.Add(q);
				// Both ComPorts entries are the same q object, as in the other locator models.
				radio.ComPorts.Add(q);
				// create GPS comport tab, the same as comport 1 for now
				BaudRateType objBaudRate = new BaudRateType();

				radio.GPSfeatures = new GPSparamters();
				radio.GPSfeatures.GPSmodes = new FeatureSetting("GPS", "15", false);
				radio.GPSfeatures.GPSmodes.Expert = false;
				radio.GPSfeatures.WPTprefix = new Feature("PREFIX", 0, false, "Waypoint Prefix");
				radio.GPSfeatures.NMEAout = new Feature("NMEAOUT", 1, false, "NMEA Message output enable");
				radio.GPSfeatures.NMEArate = new Feature("NMEARATE", 5, false, "NMEA Message output rate", 0.0, 99.0);
				// The four-bit NMEA mask is the same as ModelPL's.
				radio.GPSfeatures.NMEAmask = new BinMaskedSetting("NMEAMASK", 0, false, "C0");
				radio.GPSfeatures.NMEAmask.Add(0, false, "GGA");
				radio.GPSfeatures.NMEAmask.Add(1, true, "GLL");
				radio.GPSfeatures.NMEAmask.Add(7, false, "PRAVE");
				radio.GPSfeatures.NMEAmask.Add(8, false, "RMC");
				radio.GPSfeatures.TXrate = new Feature("TXRATE", 10, false, "Active Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.IDLErate = new Feature("IDLERATE", 0, false, "Idle Report Interval", 1.0, 9999.0);
				radio.GPSfeatures.ProxTrigger = new Feature("PROX", 0, true, "Proximity Trigger Distance", 0.0, 999.0);
				radio.GPSfeatures.TrigDx = new Feature("TRIGDX", 0, true, "Movement Trigger Distance", 0.0, 9999.0);
				radio.GPSfeatures.TrigSpeed = new Feature("TRIGSPEED", 0, true, "Speed Trigger", 0.0, 999.0);
				radio.GPSfeatures.GPSmodes.Add("0", "GPS Disabled.  MODEM only");
				radio.GPSfeatures.GPSmodes.Add("2", "RavTrack PC/Base");
				radio.GPSfeatures.GPSmodes.Add("3", "Radar");
				radio.GPSfeatures.GPSmodes.Add("4", "GPS Display");
				radio.GPSfeatures.GPSmodes.Add("5", "LX Receive Only");
				radio.GPSfeatures.GPSmodes.Add("11", "GPS and Data");
				radio.GPSfeatures.GPSmodes.Add("15", "Atlas SM");
				radio.GPSfeatures.AddInputBit(0, BITFUNCTION.ACTIVELOW);
				radio.GPSfeatures.AddInputBit(1, BITFUNCTION.ACTIVEHIGH);
				radio.GPSfeatures.AddInputBit(2, BITFUNCTION.EXCEPTION);
				Frequency tempLoopVar_temp = new Frequency(148.350, 148.350, Frequency.BANDWIDTHTYPES.WIDE, 1);
				radio.Channels.Add(tempLoopVar_temp);
				Frequency tempLoopVar_temp2 = new Frequency(150.100, 150.100, Frequency.BANDWIDTHTYPES.UNKNOWN, 2);
				radio.Channels.Add(tempLoopVar_temp2);
				Frequency tempLoopVar_temp3 = new Frequency(150.300, 150.300, Frequency.BANDWIDTHTYPES.NARROW, 3);
				radio.Channels.Add(tempLoopVar_temp3);
				Frequency tempLoopVar_temp4 = new Frequency(150.400, 150.400, Frequency.BANDWIDTHTYPES.NARROW, 4);
				radio.Channels.Add(tempLoopVar_temp4);
				Frequency tempLoopVar_temp5 = new Frequency(150.500, 150.500, Frequency.BANDWIDTHTYPES.NARROW, 5);
				radio.Channels.Add(tempLoopVar_temp5);
				Frequency tempLoopVar_temp6 = new Frequency(150.600, 150.600, Frequency.BANDWIDTHTYPES.NARROW, 6);
				radio.Channels.Add(tempLoopVar_temp6);
                radio.Channel = new IntegerFeature("ATHP", 1, false, "Channel Number", 1, 6);

                radio.Repeater = new RepeaterSetting("ATX");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.Repeater.AddEntry("0000", "0000", "0000", "0000");
				radio.RepeterEnabled = new BinaryFeature("ATXR", false, false, "Repeater enable");
				radio.SingleHop = new BinaryFeature("ATHX", false, true, "Single Hop Repeat");
				radio.RepeaterDelay = new IntegerFeature("ATXT", 0, true, "Repeater Delay", 0, 1000);
				
			}
			catch (Exception e)
			{
				
			}
		}

		/// <summary>
		/// Returns the first radio in Declarations.MyRadios whose model number matches m, or null
		/// when none does. m is passed by ref but never modified.
		/// </summary>
		public static TornetoModel FindRadioModel(ref string m)
		{
			// The search follows list order, so if two radios share a model number only the
			// earlier one can be returned.
			foreach (TornetoModel thisModel in Declarations.MyRadios)
			{
				// Both sides are upper-cased and trimmed before an ordinal compare, so " rv-m8t "
				// matches "RV-M8T". A null m, or a radio with a null ModelNumber or Value, throws
				// instead of being skipped.
				if (string.CompareOrdinal(thisModel.ModelNumber.Value.ToUpper().Trim(), m.ToUpper().Trim()) == 0)
				{
					return thisModel;
				}
			}
			// null means no radio matched; the caller has to check for it before using the result.
			return null;
		}

		/// <summary>
		/// Linear search that returns the zero-based position of the first entry in l whose rate
		/// equals b, or -1 if none does. For rates 1200, 2400, 9600 and b = 9600 it returns 2.
		/// Neither ref argument is modified.
		/// </summary>
		private static int FindBaudIndex(ref List<BaudRateType> l, ref int b)
		{
			int i = 0;
            foreach (BaudRateType br in l)
            {
				// Exact integer equality: 9600 finds only an entry with rate 9600, not a nearby
				// rate.
				if (br.rate == b)
					return i;
				// i counts entries already passed, so it equals the current entry's index when the
				// match is found.
				i++;
            }
			// -1 also covers an empty list, since the loop body never runs.
			return -1;
		}

	}

}

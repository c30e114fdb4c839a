// The stand-in's one radio: the settings table built from the program's model tables, the channel plan,
// the repeater table, the counters, and the command interpreter that answers from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RadioManager;

namespace RadioStandIn
{
    internal enum Kind { Text, Number, Integer, Hex, Binary, Mask, Key, ReadOnly, Phrase }

    internal sealed class Entry
    {
        public string Name;
        public string Value;
        public string Default;
        public Kind Kind;
        public bool HasRange;
        public double Min;
        public double Max;
        public List<string> Keys = new List<string>();
        public List<int> Bits = new List<int>();
        public string MinVersion = "";
        public bool PadHex = true;
    }

    internal sealed class Channel
    {
        public double Rx;
        public double Tx;
        public string Bw;
    }

    /// <summary>What the interpreter wants the connection to do after a command line.</summary>
    internal enum Next { Stay, Data, Boot }

    internal sealed class Reply
    {
        public string Text;
        public Next Next = Next.Stay;
        public Reply(string text, Next next = Next.Stay) { Text = text; Next = next; }
    }

    internal sealed class Radio
    {
        private const string Ok = "OK\r\n";
        private const string Err = "ERROR\r\n";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] FactoryCommands = { "ATR9", "ATRL", "ATRH", "AT$P", "ATR8", "ATR0", "ATRA" };
        private delegate void ModelMaker(ref TornetoModel radio);

        internal readonly object Gate = new object();
        private readonly Dictionary<string, Entry> table = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedDictionary<int, Channel> channels = new SortedDictionary<int, Channel>();
        private readonly List<string[]> repeater = new List<string[]>();
        private readonly bool hasIfbw;
        private readonly double freqMin, freqMax;
        private readonly int phraseMin, phraseMax;
        private readonly DateTime started = DateTime.Now;
        public readonly string ModelName;

        // Counters reported by Stat, Stat 1 and Stat 2.
        internal long TxPackets, TxBytes, RxPackets, RxBytes, Connections, CommandEntries, Commands, BadCommands,
            Pings, PingReplies, TestTransmits, Saves, FirmwareLoads;

        public Radio(string model)
        {
            TornetoModel m = LoadModel(model);
            if (m == null)
                throw new ArgumentException("unknown model " + model);
            ModelName = m.ModelNumber.Value;

            AddReadOnly("MODEL", m.ModelNumber.Value);
            AddReadOnly(m.SerialNumber.Command, "100123");
            AddReadOnly(m.FirmwareVersion.Command, "D45");

            List<object> list = null;
            m.GetListOfCommands(ref list);
            foreach (object o in list)
                AddObject(o);
            if (m.Crypto != null && m.Crypto.Command.Trim().Length > 0)
                AddObject(m.Crypto);
            if (m.Crypto != null)
            {
                phraseMin = (int)m.Crypto.MinValue;
                phraseMax = (int)m.Crypto.MaxValue;
                Add(new Entry { Name = "KEYPHRASE", Value = "0", Kind = Kind.Phrase });
            }
            if (m.GPSfeatures != null)
                foreach (string t in new[] { "TRIGBITS", "TRIGPOL", "TRIGEX" })
                    Add(new Entry { Name = t, Value = "0", Kind = Kind.Hex, PadHex = false });

            // Channel plan: the model's presets; channel numbers up to the ATHP range exist, unset ones at 0.
            int last = m.Channel != null ? m.Channel.MaxValue : 0;
            foreach (Frequency f in m.Channels ?? new List<Frequency>())
            {
                channels[f.ChannelNumber] = new Channel { Rx = f.RXfreq, Tx = f.TXfreq, Bw = f.Bandwidth == Frequency.BANDWIDTHTYPES.WIDE ? "W" : "N" };
                last = Math.Max(last, f.ChannelNumber);
            }
            for (int c = 1; c <= last; c++)
                if (!channels.ContainsKey(c))
                    channels[c] = new Channel { Bw = "N" };
            hasIfbw = !string.IsNullOrEmpty(m.CommandIFBW);
            freqMin = m.BANDRange != null ? m.BANDRange.MinValue : 0;
            freqMax = m.BANDRange != null && m.BANDRange.MaxValue > freqMin ? m.BANDRange.MaxValue : 999;

            if (m.Repeater != null && m.Repeater.TableEntries != null)
                foreach (RepeaterTableLine l in m.Repeater.TableEntries)
                    repeater.Add(new[] { Hex4(l.FromID), Hex4(l.FromMask), Hex4(l.ToID), Hex4(l.ToMask) });

            if (m.BANDRange != null)
            {
                bool uhf = m.Channels != null && m.Channels.Any(f => f.RXfreq > 300 || f.TXfreq > 300);
                var band = AddReadOnly(m.BANDRange.Command, uhf ? "UHF 450.000 470.000" : "VHF 136.000 174.000");
                band.MinVersion = m.BANDRange.MinVersion ?? "";
            }

            // Factory and test commands (ranges as the program's factory controls have them).
            foreach (string f in FactoryCommands)
                Add(new Entry { Name = f, Value = f == "ATR9" ? "100" : f == "ATRA" ? "-100" : "0", Kind = Kind.Integer, HasRange = true, Min = -127, Max = f == "ATRA" ? 0 : 127 });
            Add(new Entry { Name = "ATRT", Value = "0", Kind = Kind.Integer });
            var td = new Entry { Name = "ATTD", Value = "0", Kind = Kind.Key };
            td.Keys.AddRange(new[] { "0", "1", "3", "7", "8" });
            Add(td);
            Add(new Entry { Name = "ATFX", Value = "1", Kind = Kind.Integer, HasRange = channels.Count > 0, Min = 1, Max = channels.Count > 0 ? channels.Keys.Max() : 0 });
            foreach (Entry e in table.Values)
                e.Default = e.Value;
        }

        /// <summary>Builds a fresh model object with the program's own table for that model name.</summary>
        internal static TornetoModel LoadModel(string name)
        {
            ModelMaker[] makers =
            {
                RadioConfigurations.ModelRVM7, RadioConfigurations.ModelRVM7GX, RadioConfigurations.ModelRVM8S,
                RadioConfigurations.ModelRVM8T, RadioConfigurations.ModelRVM8R, RadioConfigurations.ModelSM,
                RadioConfigurations.ModelM8, RadioConfigurations.ModelPL, RadioConfigurations.ModelPT
            };
            foreach (ModelMaker make in makers)
            {
                var r = new TornetoModel();
                make(ref r);
                if (string.Equals(r.ModelNumber.Value.Trim(), (name ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                    return r;
            }
            return null;
        }

        private Entry AddReadOnly(string name, string value)
        {
            var e = new Entry { Name = name, Value = value, Kind = Kind.ReadOnly };
            Add(e);
            return table[name];
        }

        /// <summary>Adds an entry; a command met again (e.g. ATCT both as a feature and a setting) only lends a range or key list.</summary>
        private void Add(Entry e)
        {
            if (string.IsNullOrWhiteSpace(e.Name))
                return;
            e.Name = e.Name.Trim().ToUpperInvariant();
            if (table.TryGetValue(e.Name, out Entry old))
            {
                if (!old.HasRange && e.HasRange && old.Kind != Kind.Key)
                {
                    old.HasRange = true; old.Min = e.Min; old.Max = e.Max;
                    if (old.Kind == Kind.Text) old.Kind = Kind.Number;
                }
                if (old.Keys.Count == 0 && e.Keys.Count > 0)
                {
                    old.Keys.AddRange(e.Keys); old.Kind = Kind.Key;
                }
                return;
            }
            table[e.Name] = e;
        }

        private void AddObject(object o)
        {
            switch (o)
            {
                case IntegerFeature f:
                    Add(new Entry { Name = f.Command, Value = f.Value.ToString(Inv), Kind = Kind.Integer, HasRange = f.MinValue < f.MaxValue, Min = f.MinValue, Max = f.MaxValue, MinVersion = f.MinVersion ?? "" });
                    break;
                case HexSetting h:
                    Add(new Entry { Name = h.Command, Value = Hex4(h.Value), Kind = Kind.Hex, MinVersion = h.MinVersion ?? "" });
                    break;
                case BinaryFeature b:
                    Add(new Entry { Name = b.Command, Value = b.CommandProp, Kind = Kind.Binary, MinVersion = b.MinVersion ?? "" });
                    break;
                case BinMaskedSetting bm:
                    {
                        int mask = bm.Value;
                        var e = new Entry { Name = bm.Command, Kind = Kind.Mask, MinVersion = bm.MinVersion ?? "" };
                        foreach (BinaryFeature bit in bm.BitList)
                        {
                            e.Bits.Add(bit.BitNum);
                            if (bit.Value) mask |= 1 << bit.BitNum;
                        }
                        e.Value = mask.ToString(Inv);
                        Add(e);
                        break;
                    }
                case FeatureSetting s:
                    {
                        var e = new Entry { Name = s.Command, Kind = s.FeatureList.Count > 0 ? Kind.Key : Kind.Text, MinVersion = s.MinVersion ?? "" };
                        e.Keys.AddRange(s.FeatureList.Select(k => k.Value));
                        string v = (s.Value ?? "").Trim();
                        if (v.Length == 0 && e.Keys.Count > 0)
                            v = Suggested(e.Name, e.Keys);
                        e.Value = v;
                        Add(e);
                        break;
                    }
                case Feature f:
                    Add(new Entry { Name = f.Command, Value = (f.Value ?? "").Trim(), Kind = f.MinValue < f.MaxValue ? Kind.Number : Kind.Text, HasRange = f.MinValue < f.MaxValue, Min = f.MinValue, Max = f.MaxValue, MinVersion = f.MinVersion ?? "" });
                    break;
            }
        }

        /// <summary>A starting key where the model names none: the usual one for the setting, else the first key.</summary>
        private static string Suggested(string name, List<string> keys)
        {
            string s = name == "ATBD" ? "3" : name == "ATR2" ? "5" : name == "DF" ? "4" : name == "PR" ? "1200" : keys[0];
            return keys.Contains(s) ? s : keys[0];
        }

        private static string Hex4(string v)
        {
            v = (v ?? "").Trim().ToUpperInvariant();
            return v.Length >= 4 ? v.Substring(v.Length - 4) : v.PadLeft(4, '0');
        }

        private static bool IsHex(string v, int max) => v.Length > 0 && v.Length <= max && v.All(Uri.IsHexDigit);

        private static bool TryFreq(string s, out double f)
        {
            return double.TryParse(s, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, Inv, out f);
        }

        /// <summary>Letter first, then the number, as the program compares firmware versions.</summary>
        private static bool VersionAtLeast(string have, string min)
        {
            have = (have ?? "").Trim().ToUpperInvariant();
            min = (min ?? "").Trim().ToUpperInvariant();
            if (have.Length < 2 || min.Length < 2)
                return true;
            int.TryParse(new string(have.Substring(1).TakeWhile(char.IsDigit).ToArray()), out int hv);
            int.TryParse(new string(min.Substring(1).TakeWhile(char.IsDigit).ToArray()), out int mv);
            return have[0] > min[0] || (have[0] == min[0] && hv >= mv);
        }

        private Channel Current
        {
            get
            {
                int n = table.TryGetValue("ATHP", out Entry e) && int.TryParse(e.Value, out int c) ? c : 1;
                if (!channels.TryGetValue(n, out Channel ch))
                    channels[n] = ch = new Channel { Bw = "N" };
                return ch;
            }
        }

        /// <summary>
        /// Received level at the current RX frequency in dBm: the other radios of the network transmit on the
        /// channel plan's TX frequencies; a radio connected right now is near (-75 dBm), otherwise a far one is
        /// heard (-97 dBm); the level falls 2 dB per kHz off frequency down to the -120 dBm noise floor.
        /// </summary>
        internal int Rssi(int othersOnAir)
        {
            double rx = Current.Rx;
            double best = double.MaxValue;
            foreach (Channel c in channels.Values)
                if (c.Tx > 0)
                    best = Math.Min(best, Math.Abs(rx - c.Tx) * 1000.0);
            double peak = othersOnAir > 0 ? -75 : -97;
            double v = best == double.MaxValue ? -120 : peak - 2.0 * best;
            return (int)Math.Round(Math.Max(-120, v));
        }

        /// <summary>The lines a query of cmd answers (without the final OK), or null when it has no query form.</summary>
        internal List<string> Query(string cmd, int othersOnAir)
        {
            cmd = cmd.Trim().ToUpperInvariant();
            switch (cmd)
            {
                case "ATF":
                    {
                        var l = new List<string>();
                        foreach (var kv in channels)
                        {
                            l.Add(string.Format(Inv, "CH{0:00} RX={1:0.0000}", kv.Key, kv.Value.Rx));
                            l.Add(string.Format(Inv, "CH{0:00} TX={1:0.0000}", kv.Key, kv.Value.Tx));
                        }
                        return l;
                    }
                case "ATFR": return new List<string> { Current.Rx.ToString("0.0000", Inv) };
                case "ATFT": return new List<string> { Current.Tx.ToString("0.0000", Inv) };
                case "ATBW": return hasIfbw ? new List<string> { Current.Bw } : null;
                case "ATX":
                    if (repeater.Count == 0) return null;
                    return repeater.Select((r, i) => string.Format(Inv, "ENTRY {0}: {1} {2} {3} {4}", i + 1, r[0], r[1], r[2], r[3])).ToList();
                case "ATRQ": return new List<string> { Rssi(othersOnAir).ToString(Inv) };
                case "STAT": return Stat(0, othersOnAir);
                case "STAT 1": return Stat(1, othersOnAir);
                case "STAT 2": return Stat(2, othersOnAir);
                case "CALVALUE": return FactoryCommands.Select(f => f + ", " + table[f].Value).ToList();
            }
            if (table.TryGetValue(cmd, out Entry e))
                return new List<string> { e.Value };
            return null;
        }

        private List<string> Stat(int page, int othersOnAir)
        {
            var l = new List<string>();
            if (page == 0)
            {
                l.Add("UPTIME=" + (long)(DateTime.Now - started).TotalSeconds + " S");
                l.Add("CHANNEL=" + table["ATHP"].Value);
                l.Add("RX FREQ=" + Current.Rx.ToString("0.0000", Inv));
                l.Add("TX FREQ=" + Current.Tx.ToString("0.0000", Inv));
                l.Add("RSSI=" + Rssi(othersOnAir) + " DBM");
                l.Add("TX PACKETS=" + TxPackets);
                l.Add("TX BYTES=" + TxBytes);
                l.Add("RX PACKETS=" + RxPackets);
                l.Add("RX BYTES=" + RxBytes);
            }
            else if (page == 1)
            {
                l.Add("GPS MODE=" + (table.TryGetValue("GPS", out Entry g) ? g.Value : "NONE"));
                l.Add("NMEA OUT=" + (table.TryGetValue("NMEAOUT", out Entry n) ? n.Value : "NONE"));
                l.Add("GPS FIX=NONE");
                l.Add("SATELLITES=0");
            }
            else
            {
                l.Add("CONNECTIONS=" + Connections);
                l.Add("COMMAND MODE ENTRIES=" + CommandEntries);
                l.Add("COMMANDS=" + Commands);
                l.Add("BAD COMMANDS=" + BadCommands);
                l.Add("PINGS SENT=" + Pings);
                l.Add("PING REPLIES=" + PingReplies);
                l.Add("TEST TRANSMITS=" + TestTransmits);
                l.Add("SAVES=" + Saves);
                l.Add("FIRMWARE LOADS=" + FirmwareLoads);
            }
            return l;
        }

        /// <summary>Runs one command line received in command mode and gives the reply to send.</summary>
        internal Reply Execute(string line, int othersOnAir)
        {
            lock (Gate)
            {
                Commands++;
                Reply r = Run(line, othersOnAir);
                if (r.Text == Err)
                    BadCommands++;
                return r;
            }
        }

        private Reply Run(string line, int othersOnAir)
        {
            string t = line.Trim();
            int sp = t.IndexOf(' ');
            string cmd = (sp < 0 ? t : t.Substring(0, sp)).ToUpperInvariant();
            string p = sp < 0 ? "" : t.Substring(sp + 1).Trim();

            switch (cmd)
            {
                case "AT":
                case "+++":
                    return new Reply(Ok);
                case "EXIT":
                case "OFF":
                    return new Reply(Ok, Next.Data);
                case "ATSV":
                    Saves++;
                    return new Reply(Ok, Next.Data);
                case "ATBL":
                    return p.Length == 0 ? new Reply(Ok, Next.Boot) : new Reply(Err);
                case "STAT":
                    return Answer(Query(p.Length == 0 ? "STAT" : "STAT " + p, othersOnAir));
                case "PING":
                    {
                        if (p.Length == 0 || p.Length > 4 || !p.All(char.IsDigit))
                            return new Reply(Err);
                        Pings++;
                        if (othersOnAir == 0)
                            return new Reply("TIMEOUT\r\n");
                        PingReplies++;
                        return new Reply("<RPR>\r\nFROM=" + int.Parse(p, Inv) + "\r\n" + Rssi(othersOnAir) + "</RPR>\r\n");
                    }
                case "ATFR":
                case "ATFT":
                    {
                        if (p.Length == 0)
                            return Answer(Query(cmd, othersOnAir));
                        if (!TryFreq(p, out double f) || f < 0 || (f != 0 && (f < freqMin || f > freqMax)))
                            return new Reply(Err);
                        if (cmd == "ATFR") Current.Rx = f; else Current.Tx = f;
                        return new Reply(Ok);
                    }
                case "ATBW":
                    {
                        if (!hasIfbw) return new Reply(Err);
                        if (p.Length == 0) return Answer(Query(cmd, othersOnAir));
                        string b = p.ToUpperInvariant();
                        if (b != "W" && b != "N") return new Reply(Err);
                        Current.Bw = b;
                        return new Reply(Ok);
                    }
                case "ATX":
                    {
                        if (repeater.Count == 0) return new Reply(Err);
                        if (p.Length == 0) return Answer(Query(cmd, othersOnAir));
                        string[] w = p.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (w.Length != 5 || !int.TryParse(w[0], NumberStyles.None, Inv, out int n) || n < 1 || n > repeater.Count
                            || !w.Skip(1).All(x => IsHex(x, 4)))
                            return new Reply(Err);
                        repeater[n - 1] = w.Skip(1).Select(Hex4).ToArray();
                        return new Reply(Ok);
                    }
                case "AT$A":
                case "AT$B":
                    {
                        // RSSI calibration points (-100 dBm / -70 dBm): the radio notes its present reading.
                        if (p.Length > 0) return new Reply(Err);
                        Set(cmd, Rssi(othersOnAir).ToString(Inv));
                        return new Reply(Ok);
                    }
                case "CALVALUE":
                    {
                        if (p.Length == 0) return Answer(Query(cmd, othersOnAir));
                        string[] w = p.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (w.Length != 2 || !FactoryCommands.Contains(w[0].ToUpperInvariant()))
                            return new Reply(Err);
                        return Store(table[w[0].ToUpperInvariant()], w[1]);
                    }
                case "ATF":
                case "ATRQ":
                    return p.Length == 0 ? Answer(Query(cmd, othersOnAir)) : new Reply(Err);
            }

            if (!table.TryGetValue(cmd, out Entry e))
                return new Reply(Err);
            if (e.MinVersion.Length > 0 && !VersionAtLeast(table["ATVR"].Value, e.MinVersion))
                return new Reply(Err);
            if (p.Length == 0)
                return Answer(new List<string> { e.Value });
            Reply res = Store(e, p);
            if (res.Text == Ok && e.Name == "ATTD" && e.Value != "0")
                TestTransmits++;
            return res;
        }

        private static Reply Answer(List<string> lines)
        {
            if (lines == null)
                return new Reply(Err);
            var sb = new StringBuilder();
            foreach (string l in lines)
                sb.Append(l).Append("\r\n");
            return new Reply(sb.Append(Ok).ToString());
        }

        /// <summary>Validates a value for the entry's format and range, stores it and answers OK, or answers ERROR.</summary>
        private Reply Store(Entry e, string p)
        {
            string v = null;
            switch (e.Kind)
            {
                case Kind.ReadOnly:
                    break;
                case Kind.Text:
                    v = p;
                    break;
                case Kind.Number:
                    if (TryFreq(p, out double d) && (d >= e.Min && d <= e.Max || p == e.Default))
                        v = p;
                    break;
                case Kind.Integer:
                    if (int.TryParse(p, NumberStyles.AllowLeadingSign, Inv, out int i)
                        && (!e.HasRange || (i >= e.Min && i <= e.Max) || i.ToString(Inv) == e.Default))
                        v = i.ToString(Inv);
                    break;
                case Kind.Hex:
                    if (IsHex(p, 4))
                        v = e.PadHex ? Hex4(p) : p.ToUpperInvariant();
                    break;
                case Kind.Binary:
                    if (p == "0" || p == "1")
                        v = p;
                    break;
                case Kind.Mask:
                    if (int.TryParse(p, NumberStyles.None, Inv, out int mask))
                    {
                        int allowed = e.Bits.Aggregate(0, (a, b) => a | (1 << b));
                        if ((mask & ~allowed) == 0)
                            v = mask.ToString(Inv);
                    }
                    break;
                case Kind.Key:
                    v = e.Keys.FirstOrDefault(k => string.Equals(k.Trim(), p, StringComparison.OrdinalIgnoreCase));
                    break;
                case Kind.Phrase:
                    if (p == "0" || (p.Length >= phraseMin && p.Length <= phraseMax))
                        v = p;
                    break;
            }
            if (v == null)
                return new Reply(Err);
            e.Value = v;
            return new Reply(Ok);
        }

        /// <summary>An empty command line: the first key press after a test transmission unkeys the radio.</summary>
        internal void EmptyLine()
        {
            lock (Gate)
                if (table.TryGetValue("ATTD", out Entry e))
                    e.Value = "0";
        }

        internal string Get(string command, int othersOnAir)
        {
            lock (Gate)
            {
                List<string> l = Query(command ?? "", othersOnAir);
                return l == null ? null : string.Join("\r\n", l);
            }
        }

        /// <summary>Stores a value as given (no checks), for setting up a radio state from outside.</summary>
        internal void Set(string command, string value)
        {
            lock (Gate)
            {
                string cmd = (command ?? "").Trim().ToUpperInvariant();
                value = (value ?? "").Trim();
                if ((cmd == "ATFR" || cmd == "ATFT") && TryFreq(value, out double f))
                {
                    if (cmd == "ATFR") Current.Rx = f; else Current.Tx = f;
                    return;
                }
                if (cmd == "ATBW") { Current.Bw = value.ToUpperInvariant(); return; }
                if (cmd == "ATX")
                {
                    string[] w = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 5 && int.TryParse(w[0], out int n) && n >= 1 && n <= repeater.Count)
                        repeater[n - 1] = w.Skip(1).Select(Hex4).ToArray();
                    return;
                }
                if (table.TryGetValue(cmd, out Entry e))
                    e.Value = value;
                else if (cmd.Length > 0)
                    table[cmd] = new Entry { Name = cmd, Value = value, Default = value, Kind = Kind.Text };
            }
        }
    }
}

// The stand-in's TCP side: a listener on 127.0.0.1 and one thread per connection. Each connection is the
// serial port of a radio on the air (data mode relays to the others); all share the one settings table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RadioStandIn
{
    public class RadioServer : IDisposable
    {
        private readonly int requestedPort;
        private readonly Radio radio;
        private readonly List<Connection> connections = new List<Connection>();
        private readonly List<string> log = new List<string>();
        private TcpListener listener;
        private Thread acceptThread;
        private volatile byte[] firmwareImage;
        internal volatile bool Stopping;
        internal readonly string Password;

        public RadioServer(string model, int port = 0, string password = null)
        {
            radio = new Radio(model);
            requestedPort = port;
            Password = string.IsNullOrEmpty(password) ? null : password;
        }

        internal Radio Radio => radio;

        public int Port { get; private set; }

        public void Start()
        {
            if (listener != null)
                return;
            Stopping = false;
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "RadioStandIn accept" };
            acceptThread.Start();
        }

        private void AcceptLoop()
        {
            while (!Stopping)
            {
                Socket s;
                try
                {
                    s = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    break;
                }
                s.NoDelay = true;
                var c = new Connection(this, s);
                lock (connections)
                    connections.Add(c);
                lock (radio.Gate)
                    radio.Connections++;
                c.Start();
            }
        }

        public void Stop()
        {
            Stopping = true;
            try { listener?.Stop(); } catch (Exception) { }
            Connection[] all;
            lock (connections)
                all = connections.ToArray();
            foreach (Connection c in all)
                c.Close();
            acceptThread?.Join(2000);
            foreach (Connection c in all)
                c.Join(2000);
            listener = null;
        }

        public void Dispose() => Stop();

        public string Get(string command) => radio.Get(command, Math.Max(0, ConnectionCount - 1));

        public void Set(string command, string value) => radio.Set(command, value);

        public byte[] FirmwareImage => firmwareImage;

        public IList<string> CommandLog
        {
            get
            {
                lock (log)
                    return log.ToList();
            }
        }

        private int ConnectionCount
        {
            get { lock (connections) return connections.Count; }
        }

        internal void Log(string line)
        {
            lock (log)
                log.Add(line);
        }

        internal void Remove(Connection c)
        {
            lock (connections)
                connections.Remove(c);
        }

        internal void KeepImage(byte[] image)
        {
            firmwareImage = image;
            lock (radio.Gate)
                radio.FirmwareLoads++;
        }

        /// <summary>Other radios on the air: the other connections that are not in their bootloader.</summary>
        internal int OthersOnAir(Connection self)
        {
            lock (connections)
                return connections.Count(c => c != self && !c.InBootloader);
        }

        /// <summary>Data a radio's port sent goes out over the air to every other radio in data mode.</summary>
        internal void Relay(Connection from, byte[] data)
        {
            if (data.Length == 0)
                return;
            Connection[] others;
            lock (connections)
                others = connections.Where(c => c != from && c.InDataMode).ToArray();
            lock (radio.Gate)
            {
                radio.TxPackets++;
                radio.TxBytes += data.Length;
                radio.RxPackets += others.Length;
                radio.RxBytes += (long)data.Length * others.Length;
            }
            foreach (Connection c in others)
                c.Send(data);
        }
    }

    /// <summary>One client connection: its own mode (data, password, command, bootloader) and line state.</summary>
    internal sealed class Connection
    {
        private enum Mode { Data, Password, Command, Boot }

        private const byte SOH = 1, STX = 2, EOT = 4, ACK = 6, NAK = 21, CAN = 24, CR = 13, LF = 10, BS = 8, DEL = 127;
        private static readonly TimeSpan Guard = TimeSpan.FromMilliseconds(200);
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly RadioServer server;
        private readonly Socket socket;
        private readonly object sendLock = new object();
        private readonly StringBuilder line = new StringBuilder();
        private Thread thread;
        private volatile Mode mode = Mode.Data;
        private DateTime lastRx = DateTime.Now;
        private int heldPlus;

        // Bootloader (XMODEM-CRC receiver) state.
        private DateTime bootSince, lastC, promptAt;
        private bool promptSent, started, inBlock, canSeen;
        private int blockSize;
        private byte expected;
        private List<byte> block;
        private MemoryStream image;

        internal Connection(RadioServer server, Socket socket)
        {
            this.server = server;
            this.socket = socket;
        }

        internal bool InDataMode => mode == Mode.Data;

        internal bool InBootloader => mode == Mode.Boot;

        internal void Start()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "RadioStandIn connection" };
            thread.Start();
        }

        internal void Close()
        {
            try { socket.Close(); } catch (Exception) { }
        }

        internal void Join(int ms) => thread?.Join(ms);

        private void Run()
        {
            var buf = new byte[8192];
            try
            {
                while (!server.Stopping)
                {
                    if (socket.Poll(20000, SelectMode.SelectRead))
                    {
                        int n = socket.Receive(buf);
                        if (n <= 0)
                            break;
                        lastRx = DateTime.Now;
                        Feed(buf, n);
                    }
                    Tick();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                server.Remove(this);
                Close();
            }
        }

        internal void Send(byte[] data)
        {
            lock (sendLock)
            {
                try { socket.Send(data); } catch (Exception) { }
            }
        }

        private void Send(string text) => Send(Latin1.GetBytes(text));

        private void Feed(byte[] buf, int n)
        {
            var data = new List<byte>();
            for (int i = 0; i < n; i++)
            {
                byte b = buf[i];
                switch (mode)
                {
                    case Mode.Data:
                        if (b == '+')
                        {
                            // Up to three '+' are held back: followed by silence they are the escape, not data.
                            if (++heldPlus > 3)
                            {
                                data.Add((byte)'+');
                                heldPlus = 3;
                            }
                        }
                        else
                        {
                            FlushPlus(data);
                            data.Add(b);
                        }
                        break;
                    case Mode.Password:
                        if (b == CR)
                        {
                            string pw = line.ToString().Trim();
                            line.Clear();
                            if (pw == server.Password)
                                EnterCommandMode("OK\r\n");
                            else
                            {
                                mode = Mode.Data;
                                Send("ERROR\r\n");
                            }
                        }
                        else
                            Edit(b);
                        break;
                    case Mode.Command:
                        if (b == CR)
                        {
                            string l = line.ToString();
                            line.Clear();
                            CommandLine(l);
                        }
                        else
                            Edit(b);
                        break;
                    case Mode.Boot:
                        BootByte(b);
                        break;
                }
            }
            server.Relay(this, data.ToArray());
        }

        private void FlushPlus(List<byte> data)
        {
            for (; heldPlus > 0; heldPlus--)
                data.Add((byte)'+');
        }

        private void Edit(byte b)
        {
            if (b == BS || b == DEL)
            {
                if (line.Length > 0)
                    line.Length--;
            }
            else if (b >= 0x20 && b < 0x7F && line.Length < 512)
                line.Append((char)b);
        }

        private void Tick()
        {
            DateTime now = DateTime.Now;
            bool quiet = now - lastRx >= Guard;
            if (mode == Mode.Data && heldPlus > 0 && quiet)
            {
                if (heldPlus == 3)
                {
                    heldPlus = 0;
                    if (server.Password == null)
                        EnterCommandMode("OK\r\n");
                    else
                    {
                        mode = Mode.Password;
                        line.Clear();
                        Send("OK\r\nEnter password:");
                    }
                }
                else
                {
                    var d = new List<byte>();
                    FlushPlus(d);
                    server.Relay(this, d.ToArray());
                }
            }
            else if (mode == Mode.Command && quiet && line.ToString() == "+++")
            {
                line.Clear();
                Send("OK\r\n");
            }
            else if (mode == Mode.Boot)
                BootTick(now);
        }

        private void EnterCommandMode(string reply)
        {
            mode = Mode.Command;
            line.Clear();
            lock (server.Radio.Gate)
                server.Radio.CommandEntries++;
            Send(reply);
        }

        private void CommandLine(string l)
        {
            string t = l.Trim();
            if (t.Length == 0)
            {
                server.Radio.EmptyLine();
                return;
            }
            server.Log(t);
            Reply r = server.Radio.Execute(t, server.OthersOnAir(this));
            if (r.Text != null)
                Send(r.Text);
            if (r.Next == Next.Data)
            {
                mode = Mode.Data;
                heldPlus = 0;
            }
            else if (r.Next == Next.Boot)
                StartBoot();
        }

        private void StartBoot()
        {
            DateTime now = DateTime.Now;
            mode = Mode.Boot;
            bootSince = now;
            lastC = now;
            promptAt = now.AddMilliseconds(250);
            promptSent = started = inBlock = canSeen = false;
            expected = 1;
            image = new MemoryStream();
        }

        private void BootTick(DateTime now)
        {
            if (!promptSent)
            {
                if (now < promptAt)
                    return;
                Send("RVBL>\r\n");
                promptSent = true;
                lastC = now;
                return;
            }
            if (!started)
            {
                // Ask for XMODEM-CRC once a second until the first block comes, for about 20 s.
                if (now - bootSince > TimeSpan.FromSeconds(20))
                    mode = Mode.Data;
                else if (now - lastC >= TimeSpan.FromSeconds(1))
                {
                    Send("C");
                    lastC = now;
                }
                return;
            }
            if (inBlock && now - lastRx >= TimeSpan.FromSeconds(1))
            {
                inBlock = false;
                Send(new[] { NAK });
            }
            if (now - lastRx > TimeSpan.FromSeconds(30))
                mode = Mode.Data;
        }

        private void BootByte(byte b)
        {
            if (inBlock)
            {
                block.Add(b);
                if (block.Count == blockSize + 5)
                {
                    inBlock = false;
                    CheckBlock();
                }
                return;
            }
            if (b == SOH || b == STX)
            {
                started = inBlock = true;
                canSeen = false;
                blockSize = b == SOH ? 128 : 1024;
                block = new List<byte>(blockSize + 5) { b };
                return;
            }
            if (b == CAN)
            {
                if (canSeen)
                {
                    image = null;
                    mode = Mode.Data;
                }
                canSeen = true;
                return;
            }
            canSeen = false;
            if (b == EOT && started)
            {
                Send(new[] { ACK });
                byte[] all = image.ToArray();
                int len = all.Length;
                while (len > 0 && all[len - 1] == 0)
                    len--;
                if (len > 0 && all[len - 1] == 0x1A)
                    len--;
                server.KeepImage(all.Take(len).ToArray());
                image = null;
                mode = Mode.Data;
            }
            else if (b == CR && !started)
            {
                Send("RVBL>\r\n");
                bootSince = DateTime.Now;
                promptSent = true;
            }
        }

        private void CheckBlock()
        {
            byte num = block[1];
            bool good = (byte)(num + block[2]) == 0xFF
                && Crc16(block, 3, blockSize) == (block[3 + blockSize] << 8 | block[4 + blockSize]);
            if (good && num == expected)
            {
                image.Write(block.ToArray(), 3, blockSize);
                expected++;
                Send(new[] { ACK });
            }
            else if (good && num == (byte)(expected - 1))
                Send(new[] { ACK });
            else
                Send(new[] { NAK });
        }

        /// <summary>CRC-16/XMODEM: polynomial 0x1021, initial value 0, most significant bit first.</summary>
        internal static int Crc16(IList<byte> data, int start, int count)
        {
            int crc = 0;
            for (int i = start; i < start + count; i++)
            {
                crc ^= data[i] << 8;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }
    }
}

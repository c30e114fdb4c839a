/*
 * Runs a single-client TCP server on a background thread and buffers traffic in two queues of byte
 * arrays. StartListen resolves the local IPv4 address, creates the listener and starts
 * TelnetServerTask once. The worker then repeats a cycle: build a fresh listener, block until one
 * client connects, and serve it until it disconnects. While serving, it sends queued OutQ chunks
 * and moves received bytes into InQ, where the Read overloads drain them. The OKtoConnect and
 * ForceReconnect flags steer the worker from other threads, and most exceptions are swallowed
 * through ProjectData rather than rethrown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RadioManager
{
    public class TelnetServer
    {
        /// <summary>
        /// Listener that StartListen creates; the worker stops it and replaces it with a new one
        /// before every accept.
        /// </summary>
        private TcpListener ServerSocket;
        /// <summary>
        /// Currently accepted client; it keeps its last value after a disconnect until the next
        /// successful accept overwrites it.
        /// </summary>
        [AccessedThroughProperty("ServerClientConn")]
        private TcpClient _ServerClientConn;
        private IPEndPoint ClientIPend;
        /// <summary>
        /// Worker thread running TelnetServerTask; StartListen creates and starts it only while
        /// this is null, so there is at most one worker per instance.
        /// </summary>
        internal System.Threading.Thread ClientSub;
        internal string RemoteIPaddress;
        /// <summary>
        /// Holds the client's port as text; "23" from the constructor, "-1" after StartListen and
        /// "" after a client has been served.
        /// </summary>
        internal string RemoteIPport;
        /// <summary>
        /// Port kept as a string and converted with Conversions.ToInteger each time a listener is
        /// built.
        /// </summary>
        internal string MyServerPort;
        internal IPAddress MyServerIP;
        internal string DesiredServerIP;
        /// <summary>
        /// Governs the worker's outermost loop; no method in this class sets it false.
        /// </summary>
        internal bool OKtoRun;
        /// <summary>
        /// When false, the worker tears down the listener and client and waits in a 300 ms polling
        /// loop until it becomes true again.
        /// </summary>
        internal bool OKtoConnect;
        /// <summary>
        /// Polled once per pass of the client-service loop; when set, the worker clears it and
        /// closes the current client so a new accept follows.
        /// </summary>
        internal bool ForceReconnect;
        /// <summary>
        /// Message of the last exception raised while building the listener or accepting; cleared
        /// at the start of each attempt.
        /// </summary>
        internal string ConnectionErrorText;
        [AccessedThroughProperty("ClientStream")]
        private NetworkStream _ClientStream;
        private DateTime StartTime;
        /// <summary>
        /// Received chunks, each a byte array trimmed to the bytes actually read; the worker keeps
        /// at most 20 and drops the oldest.
        /// </summary>
        private Queue InQ;
        /// <summary>
        /// Chunks waiting to be sent; the worker writes at most one chunk per pass of its service
        /// loop.
        /// </summary>
        private Queue OutQ;

        private TcpClient ServerClientConn
        {
            get => _ServerClientConn;
            // Synchronized locks the instance for the setter only, so concurrent assignments are
            // serialized while reads of the property take no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ServerClientConn = value;
        }

        private NetworkStream ClientStream
        {
            get => _ClientStream;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ClientStream = value;
        }

        /// <summary>
        /// Reports the socket's Connected flag, which reflects the last send or receive rather than
        /// a live probe; false before the first client or if reading it throws.
        /// </summary>
        public bool Connected()
        {
            bool result = default;
            try
            {
                if (ServerClientConn is not null)
                {
                    result = ServerClientConn.Client.Connected;
                    return result;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Drains every queued chunk into one array under the InQ lock and returns its length. For
        /// example, queued chunks of 3 and 2 bytes give b 5 bytes and a result of 5. With an empty
        /// queue, b is left untouched and the result is 0.
        /// </summary>
        public int Read(ref byte[] b)
        {
            int result = 0;
            try
            {
                lock (InQ.SyncRoot)
                {
                    if (InQ.Count > 0)
                    {
                        b = (byte[])InQ.Dequeue();
                        result = b.Count();
                    }

                    while (InQ.Count > 0)
                    {
                        var d = (byte[])InQ.Dequeue();
                        int offset = b.Count();
                        // A chunk is appended only when both arrays are non-empty; the worker
                        // never enqueues a zero-length chunk.
                        if (b.Count() > 0 & d.Count() > 0)
                        {
                            // CopyArray returns the larger array with b's existing bytes preserved
                            // at the front, so d is then copied in starting at the old length.
                            b = (byte[])Utils.CopyArray(b, new byte[b.Count() + d.Count()]);
                            d.CopyTo(b, offset);
                            result = b.Count();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Decodes everything Read(ref byte[]) drains as UTF-8 and returns the byte count, not the
        /// character count. For example, "é" arrives as 2 bytes and returns 2. When nothing is
        /// queued, s becomes "" and the result is 0.
        /// </summary>
        public int Read(ref string s)
        {
            byte[] b = default;
            int result;
            try
            {
                if (InQ.Count > 0)
                {
                    Read(ref b);
                    if (b.Count() > 0)
                    {
                        s = Encoding.UTF8.GetString(b, 0, b.Length);
                        result = b.Length;
                        return result;
                    }
                    else
                    {
                        s = "";
                        result = 0;
                        return result;
                    }
                }
                else
                {
                    s = "";
                    result = 0;
                    return result;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return 0;
        }

        /// <summary>
        /// Counts chunks still waiting to be sent, not bytes; a 100-byte string and a single byte
        /// each count as one.
        /// </summary>
        public int GetOutBufferCount()
        {
            int result;
            try
            {
                result = OutQ.Count;
                return result;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return 0;
        }

        /// <summary>
        /// Encodes s as UTF-8 and queues it for the worker; the returned value is left at its
        /// default, false, whether or not the enqueue happens.
        /// </summary>
        public bool Write(ref string s)
        {
            bool result = default;
            try
            {
                var b = Encoding.UTF8.GetBytes(s);
                lock (OutQ.SyncRoot)
                {
                    OutQ.Enqueue(b);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// A null array returns false with nothing queued; otherwise the array itself is queued by
        /// reference, so changing it before the worker sends it changes what is sent.
        /// </summary>
        public bool WriteBytes(byte[] b)
        {
            bool result = default;
            try
            {
                if (b is null)
                {
                    result = false;
                    return result;
                }
                lock (OutQ.SyncRoot)
                {
                    OutQ.Enqueue(b);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Wraps the byte in a one-element array, so the worker sends it as a separate write on its
        /// own pass.
        /// </summary>
        public bool Write(ref byte bt)
        {
            bool result = default;
            var b = new byte[1];
            try
            {
                b[0] = bt;
                lock (OutQ.SyncRoot)
                {
                    OutQ.Enqueue(b);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Must run after construction to make the server listen; it returns false if no local
        /// address can be used or the listener cannot be created.
        /// </summary>
        public bool StartListen()
        {
            try
            {
                try
                {
                    // A failure here leaves MyServerIP at its previous value; if that is null, the
                    // ToString call below throws and the method returns false.
                    MyServerIP = FindMyIPv4(DesiredServerIP);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                string serverstr = MyServerIP.ToString();
                if (ServerSocket is null)
                {
                    ServerSocket = new TcpListener(MyServerIP, Conversions.ToInteger(MyServerPort));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                bool result = false;
                ProjectData.ClearProjectError();
                return result;
            }

            try
            {
                // Clearing the flag while the listener socket is closed sends a running worker
                // into its teardown loop.
                OKtoConnect = false;
                if (ServerSocket.Server is not null)
                {
                    // The 200 ms pause gives the closed socket time to release; the worker creates
                    // a fresh listener before accepting anyway.
                    ServerSocket.Server.Close();
                    System.Threading.Thread.Sleep(200);
                }

                if (ClientSub is null)
                {
                    // Only the first successful call starts the worker; later calls reuse the
                    // running thread and only toggle flags and reset state.
                    ClientSub = new System.Threading.Thread(new System.Threading.ThreadStart(TelnetServerTask));
                    // A thread blocked waiting for a client must not keep the program alive after
                    // its window closes.
                    ClientSub.IsBackground = true;
                    ClientSub.Start();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                bool result = false;
                ProjectData.ClearProjectError();
                return result;
            }

            OKtoConnect = true;
            RemoteIPaddress = "";
            // "-1" marks that no client has connected since listening started.
            RemoteIPport = Conversions.ToString(-1);
            OKtoConnect = true;
            StartTime = DateAndTime.Now;
            return true;
        }

        /// <summary>
        /// Returns the IPv4 address that matches hint exactly (case-sensitive, hint trimmed); the
        /// loopback address matches too. With no match, it returns the last IPv4 address listed for
        /// the host, or null if the host has none.
        /// </summary>
        public IPAddress FindMyIPv4(string hint)
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress r = null;
            IPAddress tempIP = null;
            if (Operators.CompareString(IPAddress.Loopback.ToString(), hint.Trim(), false) == 0)
                return IPAddress.Loopback;

            foreach (IPAddress tempIP_loopVariable in hostEntry.AddressList)
            {
                tempIP = tempIP_loopVariable;
                if (tempIP.AddressFamily == AddressFamily.InterNetwork)
                {
                    r = tempIP;
                    if (Operators.CompareString(r.ToString(), hint.Trim(), false) == 0)
                    {
                        break;
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Rounds elapsed seconds since StartTime with Math.Round's default to-even rule, so 2.5 s
        /// gives 2 and 3.5 s gives 4. StartTime is reset by the constructor, by StartListen and
        /// when the worker starts.
        /// </summary>
        public int GetSecondsRunning()
        {
            DateTime d = DateAndTime.Now;
            TimeSpan t = d.Subtract(StartTime);
            return checked((int)Math.Round(t.TotalSeconds));
        }

        /// <summary>
        /// Only clears OKtoConnect; the worker then closes the listener and client on its next pass
        /// and stays alive. A later StartListen sets the flag back.
        /// </summary>
        public void Close()
        {
            try
            {
                OKtoConnect = false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills defaults first and then replaces the address and port with the arguments; no
        /// socket is opened until StartListen.
        /// </summary>
        public TelnetServer(string IPadd, int IPportNum)
        {
            RemoteIPaddress = "";
            RemoteIPport = Conversions.ToString(23);
            MyServerPort = Conversions.ToString(5001);
            DesiredServerIP = "";
            OKtoRun = true;
            OKtoConnect = true;
            ForceReconnect = false;
            ConnectionErrorText = "";
            StartTime = DateAndTime.Now;
            DesiredServerIP = IPadd;
            MyServerPort = Conversions.ToString(IPportNum);
            InQ = new Queue();
            OutQ = new Queue();
        }

        /// <summary>
        /// Body of the worker thread. Each outer iteration idles while connecting is disabled,
        /// builds a listener and blocks in AcceptTcpClient. It then serves the client until it
        /// disconnects or a flag changes, then clears the remote endpoint and closes the client.
        /// </summary>
        public void TelnetServerTask()
        {
            string myStr = "";
            try
            {
                StartTime = DateAndTime.Now;
                while (OKtoRun)
                {
                    try
                    {
                        while (!OKtoConnect & OKtoRun)
                        {
                            try
                            {
                                // Runs every 300 ms while connecting is disabled, so a listener or
                                // client opened meanwhile is shut down again.
                                if (ServerSocket.Server is not null)
                                {
                                    if (ServerSocket.Server.Connected)
                                    {
                                        ServerSocket.Server.Close();
                                        ServerSocket.Server.Shutdown(SocketShutdown.Both);
                                    }

                                    ServerSocket.Stop();
                                }

                                if (ServerClientConn is not null && ServerClientConn.Client.Connected)
                                {
                                    ServerClientConn.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                            System.Threading.Thread.Sleep(300);
                        }

                        if (OKtoConnect & OKtoRun & !(ServerSocket.Server is null))
                        {
                            ConnectionErrorText = "";
                            try
                            {
                                string serverstr = MyServerIP.ToString();
                                if (ServerSocket is null)
                                {
                                    ServerSocket = new TcpListener(MyServerIP, Conversions.ToInteger(MyServerPort));
                                }
                                else
                                {
                                    // A new TcpListener is built on each cycle so the socket
                                    // options below are applied to a socket that has not yet been
                                    // started.
                                    ServerSocket.Stop();
                                    ServerSocket = new TcpListener(MyServerIP, Conversions.ToInteger(MyServerPort));
                                }

                                // ReuseAddress lets the port be bound again right after the
                                // previous listener closed; DontLinger makes closing return
                                // without waiting to flush pending data.
                                ServerSocket.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                                ServerSocket.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);
                                ServerSocket.Start();
                                myStr = ServerSocket.Server.LocalEndPoint.ToString();
                                try
                                {
                                    // Blocks until a client connects; if the listener is closed
                                    // from another thread, this throws and ServerClientConn keeps
                                    // its previous value.
                                    ServerClientConn = ServerSocket.AcceptTcpClient();
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }

                                if (ServerClientConn.Connected)
                                {
                                    ClientIPend = (IPEndPoint)ServerClientConn.Client.RemoteEndPoint;
                                    RemoteIPaddress = ClientIPend.Address.ToString();
                                    RemoteIPport = Conversions.ToString(ClientIPend.Port);
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Exception e = ex;
                                ConnectionErrorText = e.Message;
                                // The one-second pause keeps a failing bind or accept from
                                // retrying in a tight loop.
                                System.Threading.Thread.Sleep(1000);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception e = ex;
                        // A "connection refused" message, matched case-insensitively, adds a
                        // two-second back-off before the next cycle.
                        if (Strings.InStr(e.Message.ToString(), "actively refused", CompareMethod.Text) > 0)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }

                        ProjectData.ClearProjectError();
                    }

                    if (ServerClientConn is not null)
                    {
                        // Each pass sends at most one queued chunk and then reads whatever has
                        // arrived. The loop ends when the socket reports disconnected or OKtoRun
                        // or OKtoConnect is cleared.
                        while (ServerClientConn.Client.Connected & OKtoRun & OKtoConnect)
                        {
                            try
                            {
                                ClientStream = ServerClientConn.GetStream();
                                if (ClientStream.CanWrite & ClientStream.CanRead && OutQ is not null)
                                {
                                    // The chunk is dequeued and written while OutQ is locked, so
                                    // Write calls from other threads wait until the send finishes.
                                    // A failed write closes the client, which ends the loop.
                                    lock (OutQ.SyncRoot)
                                    {
                                        if (OutQ.Count > 0)
                                        {
                                            try
                                            {
                                                var b = (byte[])OutQ.Dequeue();
                                                if (b is not null)
                                                {
                                                    ClientStream.Write(b, 0, b.Length);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                ProjectData.SetProjectError(ex);
                                                try
                                                {
                                                    ServerClientConn.Close();
                                                    System.Threading.Thread.Sleep(100);
                                                }
                                                catch (Exception exi)
                                                {
                                                    ProjectData.SetProjectError(exi);
                                                    ProjectData.ClearProjectError();
                                                }

                                                ProjectData.ClearProjectError();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }

                            if (ServerClientConn.Client.Connected)
                            {
                                if (ServerClientConn.Available > 0)
                                {
                                    var ba = new byte[ServerClientConn.ReceiveBufferSize + 1];
                                    int count = ServerClientConn.Available;
                                    // Reads no more than Available reports, so the read returns
                                    // data already buffered instead of blocking for more.
                                    count = ClientStream.Read(ba, 0, count);
                                    if (count > 0)
                                    {
                                        byte[] tmpBA = ba.ToArray();
                                        // Shrinks the copy to exactly count bytes; for example, 5
                                        // bytes read into the large buffer become a 5-element
                                        // chunk.
                                        tmpBA = (byte[])Utils.CopyArray(tmpBA, new byte[(count - 1) + 1]);
                                        lock (InQ.SyncRoot)
                                        {
                                            InQ.Enqueue(tmpBA);
                                        }
                                    }
                                    lock (InQ.SyncRoot)
                                    {
                                        // If Read is not called often enough, the oldest chunks
                                        // are dropped to keep at most 20, and their bytes are
                                        // lost.
                                        while (InQ.Count > 20)
                                            InQ.Dequeue();
                                    }
                                }
                            }
                            else
                            {
                                // Pauses 40 ms when the socket reports disconnected before the
                                // loop condition is checked again.
                                System.Threading.Thread.Sleep(40);
                            }

                            if (ForceReconnect)
                            {
                                ForceReconnect = false;
                                // Closing the client makes Connected false, so the service loop
                                // exits and the outer loop goes back to accepting.
                                ServerClientConn.Client.Close();
                                ServerClientConn.Close();
                            }
                        }
                    }

                    try
                    {
                        // Runs after every service cycle, including when no client was accepted,
                        // so the remote endpoint reads as empty until the next accept.
                        RemoteIPaddress = "";
                        RemoteIPport = "";
                        if (ServerClientConn is not null)
                            ServerClientConn.Close();
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // Find Hostname
        public static string FindHostName()
        {
            var myInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            System.Net.NetworkInformation.IPGlobalProperties myProps = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            string myName = "";
            myName = myProps.HostName;
            return myName;
        }

        /// <summary>
        /// Lists each IPv4 address of the local host as a string, in DNS order, or an empty list if
        /// there is none. The last entry is what FindMyIPv4 returns when its hint matches nothing.
        /// </summary>
        public static ArrayList FindMyIPv4List()
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            var r = new ArrayList();
            IPAddress tempIP = null;

            foreach (IPAddress tempIP_loopVariable in hostEntry.AddressList)
            {
                tempIP = tempIP_loopVariable;
                if (tempIP.AddressFamily == AddressFamily.InterNetwork)
                {
                    r.Add(tempIP.ToString());
                }
            }

            return r;
        }
    }
}

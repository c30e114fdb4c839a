/*
 * Keeps a TCP connection to one address and port alive on a background thread and exchanges data
 * with callers through two queues of byte arrays. Callers enqueue outgoing data with Write or
 * WriteBytes and dequeue incoming chunks with Read, while the worker in TelnetClientTask connects,
 * sends, receives and reconnects. ConnectTelnet must run first: it creates the socket, stores the
 * target and starts the worker. The flags OKtoRun, OKtoConnect and ForceReconnect are shared with
 * the worker, which checks them on each pass. Close and Connect only flip OKtoConnect, and the
 * worker acts on it within a few hundred milliseconds.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Text;

namespace RadioManager
{
    public class TelnetClient
    {
        /// <summary>
        /// Replaced with a new TcpClient on every connection attempt by the worker, so other
        /// methods must read it fresh rather than cache it.
        /// </summary>
        private TcpClient ClientSocket;
        /// <summary>
        /// The worker thread running TelnetClientTask; it is a background thread, so it does not
        /// keep the process alive on exit.
        /// </summary>
        internal Thread ClientSub;
        internal string IPaddress;
        /// <summary>
        /// Kept as text and converted to an integer at each connection attempt.
        /// </summary>
        internal string IPport;
        /// <summary>
        /// While true the worker keeps looping; once false, its loops exit and the thread ends.
        /// </summary>
        internal bool OKtoRun;
        /// <summary>
        /// Gates the worker: true makes it connect and pump data, false makes it flush the out
        /// queue and close the socket.
        /// </summary>
        internal bool OKtoConnect;
        /// <summary>
        /// Text of the last chunk written to the stream.
        /// </summary>
        internal string DataOut;
        /// <summary>
        /// Text of the last read, decoded from the whole receive buffer rather than only the bytes
        /// read.
        /// </summary>
        internal string DataIn;
        /// <summary>
        /// One-shot request: the worker clears it, closes the socket, and its outer loop then
        /// connects again.
        /// </summary>
        internal bool ForceReconnect;
        /// <summary>
        /// Message of the last failed connection attempt; cleared at the start of each attempt.
        /// </summary>
        internal string ConnectionErrorText;
        /// <summary>
        /// Reference point for GetSecondsRunning; reset by the constructor, by Connect and when the
        /// worker starts.
        /// </summary>
        private System.DateTime StartTime;

        /// <summary>
        /// Received chunks, each a byte array sized to what one read returned; access is guarded by
        /// the queue's SyncRoot.
        /// </summary>
        private System.Collections.Queue InQ;
        /// <summary>
        /// Pending outgoing byte arrays, sent by the worker one per loop pass in the order they
        /// were queued.
        /// </summary>
        private System.Collections.Queue OutQ;


        private NetworkStream _ClientStream;

        private NetworkStream ClientStream
        {
            get
            {
                return this._ClientStream;
            }

            // The setter locks on this instance while assigning, as MethodImplOptions.Synchronized
            // does for instance members.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ClientStream = value;
            }
        }


        /// <summary>
        /// Reports the underlying TcpClient state, which reflects the socket as of its last I/O,
        /// and false when no socket exists yet.
        /// </summary>
        public bool Connected()
        {
                bool functionReturnValue = false;
                try
                {
                    if ((this.ClientSocket != null))
                    {
                        functionReturnValue = this.ClientSocket.Connected;
                    }
                    else
                    {
                        functionReturnValue = false;
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
        }

        /// <summary>
        /// Hands over the oldest received chunk through b and returns its length; when nothing is
        /// queued it returns 0 and leaves b unchanged.
        /// </summary>
        public int Read(ref byte[] b)
            {
                int functionReturnValue = 0;
                try
                {
                    // The lock covers both the count check and the dequeue, so another reader
                    // cannot empty the queue in between.
                    lock (this.InQ.SyncRoot)
                    if (this.InQ.Count > 0)
                    {
                        b = (byte[])this.InQ.Dequeue();
                        functionReturnValue = b.Count();
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
            }


            /// <summary>
            /// Dequeues the oldest chunk and decodes it as UTF-8; the return value is the byte
            /// count, not the character count, so a chunk holding "é" yields 2.
            /// </summary>
            public int Read(ref string s)
            {
                int functionReturnValue = 0;
                try
                {
                    byte[] b;
                    lock (this.InQ.SyncRoot)
                    if (this.InQ.Count > 0)
                    {
                        b = (byte[])this.InQ.Dequeue();
                        if (b.Count() > 0)
                        {
                            s = Encoding.UTF8.GetString(b, 0, b.Length);
                            functionReturnValue = b.Length;
                        }
                        else
                        {
                            s = "";
                            functionReturnValue = 0;
                        }
                    }
                    else
                    {
                        s = "";
                        functionReturnValue = 0;
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
            }


            /// <summary>
            /// Encodes the text as UTF-8 and queues it; nothing is sent here, as the worker writes
            /// it on a later pass.
            /// </summary>
            public bool Write(ref string s)
            {
                bool functionReturnValue = false;
                try
                {
                    byte[] b = Encoding.UTF8.GetBytes(s);
                    object SyncLock = OutQ.SyncRoot;
                    lock (SyncLock)
                        OutQ.Enqueue(b);
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
            }


            /// <summary>
            /// returns the number of items in the output buffer to hold off on shutting down until it's sent all the messages.
            /// </summary>
            public int GetOutBufferCount()
            {
                // Read without taking the queue lock, so the value is a snapshot that the worker
                // may change at once.
                int functionReturnValue = 0;
                try
                {
                    functionReturnValue = OutQ.Count;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
            }



            /// <summary>
            /// Queues the caller's array itself, so later changes to that array before the worker
            /// sends it change what goes out.
            /// </summary>
            public bool WriteBytes(ref byte[] b)
            {
                bool functionReturnValue = false;
                try
                {
                    object SyncLock = OutQ.SyncRoot;
                    lock (SyncLock)
                        OutQ.Enqueue(b);
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return functionReturnValue;
            }


            /// <param name="IPadd">ip address to connect to</param>
            /// <param name="IPportNum">port number</param>
            public bool ConnectTelnet(string IPadd, int IPportNum)
            {
                try
                {
                    // The worker dereferences ClientSocket in its first checks, so a socket must
                    // exist before the thread starts.
                    if ((this.ClientSocket == null))
                    {
                        ClientSocket = new TcpClient();
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                    return false;
                }
                OKtoConnect = true;
                IPaddress = IPadd;
                // Stored as text; the worker parses it back with Conversions.ToInteger when it
                // connects.
                IPport = Convert.ToString(IPportNum);
                try
                {
                    // A running worker is reused: a later call just updates the address and port
                    // and re-enables connecting. A worker that has ended is started anew.
                    if ((this.ClientSub == null || !this.ClientSub.IsAlive))
                    {
                        ClientSub = new Thread(this.TelnetClientTask);
                        ClientSub.IsBackground = true;
                        ClientSub.Start();
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                    return false;
                }
                // Resets StartTime so GetSecondsRunning counts from this call.
                Connect();
                return true;
            }


            /// <summary>
            /// Whole seconds since StartTime, rounded: 90.6 seconds gives 91.
            /// </summary>
            public int GetSecondsRunning()
            {

                DateTime now = DateAndTime.Now;
                TimeSpan t = now.Subtract(StartTime);
                return Convert.ToInt32((long)System.Math.Round(t.TotalSeconds));

            }


            /// <summary>
            /// Only clears OKtoConnect; the worker sends what is still queued and closes the socket
            /// on its next idle pass, about 300 ms later at most.
            /// </summary>
            public void Close()
            {
                try
                {
                    OKtoConnect = false;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
            }


            /// <summary>
            /// Lets the worker connect again after Close; it does not open the socket itself.
            /// </summary>
            public void Connect()
            {
                try
                {
                    OKtoConnect = true;
                    StartTime = DateAndTime.Now;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
            }


            /// <summary>
            /// Stores the target and makes the queues, but starts no thread and opens no socket;
            /// ConnectTelnet does both.
            /// </summary>
            public TelnetClient(string IPadd, int IPportNum)
            {
                IPaddress = "";
                // Default port 23, overwritten by the argument a few lines below.
                IPport = Convert.ToString(23);
                OKtoRun = true;
                OKtoConnect = true;
                ForceReconnect = false;
                ConnectionErrorText = "";
                StartTime = DateAndTime.Now;
                IPaddress = IPadd;
                IPport = Convert.ToString(IPportNum);
                InQ = new System.Collections.Queue();
                OutQ = new System.Collections.Queue();
            }


            /// <summary>
            /// Worker loop run on ClientSub. Each pass idles while connecting is disabled, then
            /// makes one connection attempt if the socket is down, then pumps data every 40 ms
            /// while connected and enabled. A failure in the pump closes the socket so that the
            /// next pass reconnects.
            /// </summary>
            public void TelnetClientTask()
            {
                try
                {
                    // Addresses shorter than four characters end the thread at once; the next
                    // ConnectTelnet starts a new one.
                    if (IPaddress.Length < 4)
                        return;
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }

                try
                {
                    // Counts uptime from when the worker actually begins.
                    StartTime = DateAndTime.Now;

                    while (OKtoRun)
                    {
                        try
                        {
                            // Idle loop while connecting is disabled: on each 300 ms pass it sends
                            // anything still queued and closes an open socket.
                            while (OKtoConnect == false & OKtoRun == true)
                            {
                                try
                                {
                                    if ((ClientSocket.Client != null))
                                    {
                                        if (ClientSocket.Connected == true)
                                        {
                                            // What was written before Close still goes out, so a
                                            // closing EXIT reaches the radio on this connection.
                                            lock (OutQ.SyncRoot)
                                            {
                                                while (OutQ.Count > 0)
                                                {
                                                    byte[] b = (byte[])OutQ.Dequeue();
                                                    ClientStream.Write(b, 0, b.Length);
                                                }
                                            }
                                            ClientSocket.Close();
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    ProjectData.SetProjectError(exc);
                                    ProjectData.ClearProjectError();
                                }

                                Thread.Sleep(300);
                            }


                            // Only one attempt per outer pass: success falls through to the pump
                            // loop below, failure sleeps and the outer loop tries again.
                            if ((OKtoConnect == true & OKtoRun == true & (ClientSocket.Client == null || ClientSocket.Connected == false)))
                            {

                                ConnectionErrorText = "";
                                try
                                {
                                    ClientSocket = new TcpClient();
                                    // Blocks until the connection succeeds or fails; a failure
                                    // throws and lands in the catch below.
                                    ClientSocket.Connect(IPaddress, Conversions.ToInteger(IPport));

                                    if (ClientSocket.Client != null)
                                    {
                                        if (ClientSocket.Connected == false)
                                        {
                                            // A socket that did not end up connected waits one
                                            // second before the next attempt, so a dead target is
                                            // not retried in a tight loop.
                                            System.Threading.Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                                catch (Exception exc)
                                {
                                    ProjectData.SetProjectError(exc);
                                    Exception ex = exc;
                                    // The message is kept so callers can show why the last
                                    // connection attempt failed.
                                    ConnectionErrorText = ex.Message;
                                    System.Threading.Thread.Sleep(1000);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            ProjectData.SetProjectError(exc);
                            Exception ex2 = exc;


                            // Case-insensitive text match on the exception message; a refused
                            // connection waits two seconds before the loop goes on.
                            if (Strings.InStr(ex2.Message.ToString(), "actively refused", Constants.vbTextCompare) > 0)
                            {
                                System.Threading.Thread.Sleep(2000);
                            }

                            ProjectData.ClearProjectError();
                        }

                        try
                        {
                        // Runs every 40 ms while connected and enabled; clearing OKtoConnect or
                        // OKtoRun, or losing the socket, ends it.
                        while (ClientSocket.Connected & OKtoRun & OKtoConnect)
                        {
                            // Fetched again on each pass, since the socket can be replaced between
                            // connections.
                            ClientStream = ClientSocket.GetStream();

                            if (ClientStream.CanWrite & ClientStream.CanRead)
                            {
                                object SyncLock = OutQ.SyncRoot;
                                lock (SyncLock)
                                {
                                    // At most one queued item is sent per pass, so ten queued
                                    // messages take about ten passes, roughly 400 ms.
                                    if (OutQ != null)
                                    {
                                        if (OutQ.Count > 0)
                                        {
                                            try
                                            {
                                                byte[] b = (byte[])OutQ.Dequeue();

                                                // A failed write drops the dequeued bytes and closes
                                                // the socket, which ends this loop and leads to a
                                                // reconnect.
                                                ClientStream.Write(b, 0, b.Length);
                                                DataOut = Encoding.UTF8.GetString(b, 0, b.Length);
                                            }
                                            catch (Exception exc)
                                            {
                                                ProjectData.SetProjectError(exc);
                                                try
                                                {
                                                    ClientSocket.Close();
                                                    Thread.Sleep(100);
                                                }
                                                catch (Exception exc2)
                                                {
                                                    ProjectData.SetProjectError(exc2);
                                                    ProjectData.ClearProjectError();
                                                }
                                                ProjectData.ClearProjectError();
                                            }
                                        }
                                    }
                                }
                            }

                            // Reads only when bytes are already waiting, so the loop never blocks
                            // on Read and keeps servicing the out queue.
                            if (ClientSocket.Connected == true && ClientSocket.Available > 0)
                            {


                                // Buffer one byte larger than the read limit; only the first k
                                // bytes are kept below.
                                byte[] ms = new byte[ClientSocket.ReceiveBufferSize + 1];
                                int k = ClientStream.Read(ms, 0, ClientSocket.ReceiveBufferSize);
                                if (k > 0)
                                {
                                    DataIn = Encoding.UTF8.GetString(ms);

                                    // Trims the buffer to the k bytes read: a read of 5 bytes
                                    // leaves a 5-byte array.
                                    ms = (byte[])Utils.CopyArray(ms, new byte[k - 1 + 1]);
                                    lock (InQ.SyncRoot)
                                    {
                                        InQ.Enqueue(ms);

                                        // Caps the queue at 20 chunks by dropping the oldest, so a
                                        // caller that stops reading loses old data instead of
                                        // letting memory grow.
                                        while (InQ.Count > 20)
                                            InQ.Dequeue();
                                    }
                                }
                            }

                            if ((ForceReconnect))
                            {
                                ForceReconnect = false;
                                // Closing the socket makes Connected false, which ends this loop,
                                // and the next outer pass opens a new connection.
                                ClientSocket.Client.Close();
                                ClientSocket.Close();
                            }
                            // Paces the pump loop; it also bounds how fast queued items go out,
                            // one per pass.
                            Thread.Sleep(40);
                        }
                        }
                        catch (Exception exc)
                        {
                            ProjectData.SetProjectError(exc);
                            try
                            {
                                // Closing the socket lets the outer loop build a new connection.
                                ClientSocket.Close();
                                Thread.Sleep(100);
                            }
                            catch (Exception exc2)
                            {
                                ProjectData.SetProjectError(exc2);
                                ProjectData.ClearProjectError();
                            }
                            ProjectData.ClearProjectError();
                        }
                    }//while
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
                return;
            }



            /// <summary>
            /// Returns the host name reported by the machine's IP global properties.
            /// </summary>
            public static string FindHostName()
            {
                // Get computer's properties.
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                string strHostName = "";

                strHostName = properties.HostName;
                return strHostName;
            }


            /// <summary>
            /// Resolves this machine's own host name through DNS and returns its IPv4 addresses as
            /// strings in resolver order; the list is empty when none resolve.
            /// </summary>
            public static System.Collections.ArrayList FindMyIPv4List()
            {
                IPHostEntry host;
                System.Collections.ArrayList ipList = new System.Collections.ArrayList();
                IPAddress localIP = null;

                host = Dns.GetHostEntry(Dns.GetHostName());

                foreach (IPAddress ip in host.AddressList)
                {
                    // IPv6 and other address families are skipped.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localIP = ip;
                        ipList.Add(localIP.ToString());
                    }
                }


                return ipList;
            }
    }
}

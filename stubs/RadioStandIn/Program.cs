// Plain stand-in of a radio modem (no device is attached here): a TCP server on 127.0.0.1 that speaks the
// command protocol the program uses (+++ / AT commands / XMODEM bootloader). Its settings table is built
// from the program's own model tables, and every reply is computed from that table and the stand-in's state.
using System;
using System.Threading;

namespace RadioStandIn
{
    public static class Program
    {
        /// <summary>Command line: --port N --model NAME [--password PW]. Runs until killed.</summary>
        public static int Main(string[] args)
        {
            int port = 2323;
            string model = "RV-M7";
            string password = null;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string next = i + 1 < args.Length ? args[i + 1] : null;
                if (next == null && (a == "--port" || a == "--model" || a == "--password"))
                    return Usage("missing value after " + a);
                switch (a)
                {
                    case "--port":
                        if (!int.TryParse(next, out port) || port < 0 || port > 65535)
                            return Usage("bad port " + next);
                        i++;
                        break;
                    case "--model": model = next; i++; break;
                    case "--password": password = next; i++; break;
                    default: return Usage("unknown argument " + a);
                }
            }
            RadioServer server;
            try
            {
                server = new RadioServer(model, port, password);
                server.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("RadioStandIn: " + ex.Message);
                return 1;
            }
            Console.WriteLine("listening on 127.0.0.1:" + server.Port + " as " + model);
            Console.Out.Flush();
            new ManualResetEvent(false).WaitOne();
            return 0;
        }

        private static int Usage(string why)
        {
            Console.Error.WriteLine("RadioStandIn: " + why);
            Console.Error.WriteLine("usage: RadioStandIn.exe --port N --model NAME [--password PW]");
            return 2;
        }
    }
}

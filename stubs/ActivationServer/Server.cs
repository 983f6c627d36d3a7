// Stand-in for the fingerprint SDK's online activation server, which can't be had here.
// It listens on 127.0.0.1 only and answers ActivationWizard's activation message
// ("a=907" + CRC + length + computer ID) in the same framing, and it always refuses: no licence is
// ever sent back. A request that is not a valid activation message is refused as a bad request.
//   mono ActivationServer.exe [port]     (port 8907 by default, where the wizard's settings point)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ActivationServer
{
    public class Server : IDisposable
    {
        public const int DefaultPort = 8907;
        public const int ErrBadRequest = 1;
        public const int ErrRefused = 2;

        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public int Requests { get; private set; }

        public Server(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }

                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.ASCII))
                    body = sr.ReadToEnd();
                Requests++;

                string reply = IsActivationMessage(body)
                    ? Reply(ErrRefused, "This computer can't be activated online. Please send the ID file to your distributor.")
                    : Reply(ErrBadRequest, "Bad activation request.");

                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                ctx.Response.ContentType = "text/plain";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        // "a=907", two CRC hex digits (the XOR of every byte after "a=", taken with the CRC digits
        // as zero bytes), four hex digits of ID length, then the ID.
        static bool IsActivationMessage(string msg)
        {
            if (msg.Length < 11 || !msg.StartsWith("a=907"))
                return false;
            int crc, len;
            if (!int.TryParse(msg.Substring(5, 2), NumberStyles.AllowHexSpecifier, null, out crc) ||
                !int.TryParse(msg.Substring(7, 4), NumberStyles.AllowHexSpecifier, null, out len))
                return false;
            if (len != msg.Length - 11)
                return false;
            int x = 0;
            for (int i = 2; i < msg.Length; i++)
                if (i != 5 && i != 6)
                    x ^= msg[i];
            return x == crc;
        }

        // The same framing back: "a=907", CRC, two hex digits of error code, length, text. The CRC is
        // the XOR of every byte after "a=", with the CRC digits taken as zero bytes.
        static string Reply(int err, string text)
        {
            string rest = err.ToString("X2") + text.Length.ToString("X4") + text;
            int crc = '9' ^ '0' ^ '7';
            foreach (char c in rest)
                crc ^= c;
            return "a=907" + crc.ToString("X2") + rest;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            using (Server server = new Server(port))
            {
                server.Start();
                Console.WriteLine("Activation server stand-in on http://127.0.0.1:{0}/ (refuses every activation); Ctrl+C stops it.", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}

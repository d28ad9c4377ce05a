// STAND-IN: not a translation service. It stands in, on 127.0.0.1 only, for the online translation
// service that Business.Common.Translator.TranslatorUtil calls (GET ...?text=&from=&to=, the answer a
// serialized <string>), since none can be reached here. It translates nothing: it answers with the
// text marked with the target language, "[to] text".
// Run alone: mono TranslatorStandIn.exe [port]   (default 5380)
using System;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace TranslatorStandIn
{
    public sealed class TranslationService : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        /// <summary>Listens on 127.0.0.1:port (port 0: a free port); Url is the address to set as TranslatorUrl.</summary>
        public TranslationService(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/Translate";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string text = context.Request.QueryString["text"] ?? "";
                string to = context.Request.QueryString["to"] ?? "";
                byte[] answer = Encoding.UTF8.GetBytes("<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">"
                    + SecurityElement.Escape("[" + to + "] " + text) + "</string>");
                context.Response.ContentType = "application/xml; charset=utf-8";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            using (TranslationService service = new TranslationService(args.Length > 0 ? int.Parse(args[0]) : 5380))
            {
                Console.WriteLine("Translation stand-in (not a translator) at " + service.Url + "; Enter stops it.");
                Console.ReadLine();
            }
        }
    }
}

// The tests' stand-in for the vendor's web service (news feed, update server, request forms): an
// HttpListener on a free localhost port that answers every request with a fixed body and keeps
// the last request it was sent.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Enterprise.Tests
{
    sealed class StandInHttpServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();

        public StandInHttpServer(string answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    Method = context.Request.HttpMethod;
                    Query = context.Request.Url.Query;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        Body = reader.ReadToEnd();
                    using (var writer = new StreamWriter(context.Response.OutputStream))
                        writer.Write(answer);
                }
            });
        }

        public string Url { get; }

        public string Method { get; private set; }

        public string Query { get; private set; }

        public string Body { get; private set; }

        public void Dispose() => _listener.Close();
    }
}

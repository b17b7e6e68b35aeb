// Stand-in for the shop backend's push token endpoint, on 127.0.0.1 at a free port:
// GET app/push/savetoken/ saves device_token, device_type and auth_key from the query string and
// answers 200; a request whose device_token is empty is refused with 400.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Stubs
{
    public class ShopBackend : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public string Address { get; }
        public List<(string Token, string Type, string AuthKey)> Saved { get; } = new List<(string, string, string)>();

        public ShopBackend()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Address);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (true)
            {
                var context = await listener.GetContextAsync();
                var query = context.Request.QueryString;
                var status = 404;
                if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/app/push/savetoken/")
                {
                    status = 400;
                    if (!string.IsNullOrEmpty(query["device_token"]))
                    {
                        lock (Saved)
                        {
                            Saved.Add((query["device_token"], query["device_type"], query["auth_key"]));
                        }
                        status = 200;
                    }
                }
                context.Response.StatusCode = status;
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}

/*
 * Runs a loopback HttpListener on a port found free at construction, serving one request at a time
 * on a background thread until Dispose closes it. Each request's body is read in full as UTF-8 and
 * recorded, then the request and body are passed to the handler, whose status and text become the
 * reply. The assembly attribute makes the tests run one after another. Classes in this assembly
 * share CacheHelper's static address and token and write registry keys, and running them in turn
 * keeps them apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beaver.Tests
{
    /// <summary>
    /// A local HTTP listener on 127.0.0.1 that answers each request with what the test's handler
    /// returns, and records the requests that reached it.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string, (int Status, string Body)> handler;

        public TestServer(Func<HttpListenerRequest, string, (int, string)> handler)
        {
            this.handler = handler;
            Url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // As a background thread, it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>Each request as "METHOD path?query", with its Authorization header and body.</summary>
        public List<(string Line, string Authorization, string Body)> Requests { get; } = new List<(string, string, string)>();

        /// <summary>
        /// Port 0 lets the system pick a free port; the probe stops at once so the listener can
        /// bind that port.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop and the
                // thread.
                try { context = listener.GetContext(); } catch { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // The request is recorded before the handler runs, in arrival order, which is the
                // order the tests index Requests by.
                lock (Requests) Requests.Add((context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery, context.Request.Headers["Authorization"], body));
                var (status, answer) = handler(context.Request, body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                // A null answer is sent as an empty body.
                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "");
                // No body is written for 204, since that status carries none.
                if (status != 204) context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

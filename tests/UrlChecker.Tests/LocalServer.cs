/*
 * Runs an HTTP listener on a free loopback port and hands each request to the handler given at
 * construction. A background loop takes the requests and runs the handler on the thread pool. Root
 * is the base URL that tests append paths to, and Answer writes a status and a UTF-8 HTML body,
 * then closes the response. Dispose closes the listener, which ends the loop.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace UrlChecker.Tests
{
    /// <summary>
    /// A small web server on 127.0.0.1 for the tests: each request is answered by the handler.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Action<HttpListenerContext> handler;
        public readonly string Root;

        public LocalServer(Action<HttpListenerContext> handler)
        {
            this.handler = handler;
            int port = FreePort();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            // The loop thread is a background thread, so a loop blocked in GetContext never keeps
            // the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the system pick a free port. The port is read back and the
            // probe is released so the listener can take it.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public static void Answer(HttpListenerContext context, int status, string body)
        {
            context.Response.StatusCode = status;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/html";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Dispose has closed the listener, and that exception
                    // ends the loop.
                    return;
                }
                // Each request runs on the pool, so a slow handler does not hold up the next
                // GetContext.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        handler(context);
                    }
                    catch (Exception)
                    {
                        // If the handler throws, the connection is aborted instead of being left
                        // open, and the exception goes no further.
                        context.Response.Abort();
                    }
                });
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

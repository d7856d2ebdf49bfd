namespace Tests.App
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    // An HTTP/1.1 server on 127.0.0.1: it reads each request head (and a Content-Length body),
    // keeps its text, answers with what the handler makes of it, and closes the connection.
    internal sealed class LocalHttpServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Url reads the one actually bound after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

        public LocalHttpServer(Func<string, byte[]> handler)
        {
            // The listener starts before the thread, so a client may connect as soon as the
            // constructor returns.
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Connections are served one at a time. The loop ends only when Dispose stops
                    // the listener and AcceptTcpClient throws one of the two exceptions caught
                    // below.
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            string request = ReadRequest(stream);
                            byte[] reply = handler(request);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + path;
        }

        public static byte[] Reply(string status, string headers, byte[] body)
        {
            // Each header in headers must end with CR LF, because it is joined straight onto
            // Content-Length.
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n" + headers + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            var reply = new byte[head.Length + body.Length];
            head.CopyTo(reply, 0);
            body.CopyTo(reply, head.Length);
            return reply;
        }

        /// <summary>
        /// Reads one byte at a time, so nothing past the body is taken. ASCII decoding gives one
        /// char per byte, so positions in text are byte positions.
        /// </summary>
        private static string ReadRequest(Stream stream)
        {
            var bytes = new MemoryStream();
            int length = -1;
            while (true)
            {
                int next = stream.ReadByte();
                if (next < 0) break;
                bytes.WriteByte((byte)next);
                string text = Encoding.ASCII.GetString(bytes.ToArray());
                int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0) continue;
                // Content-Length is looked up once, as soon as the head is complete, so text holds
                // no body bytes yet. A missing header means no body.
                if (length < 0)
                {
                    int at = text.IndexOf("\r\nContent-Length:", StringComparison.OrdinalIgnoreCase);
                    // 17 is the length of "\r\nContent-Length:". The value runs to the next CR LF
                    // and is trimmed.
                    length = at < 0 ? 0 : int.Parse(text.Substring(at + 17, text.IndexOf("\r\n", at + 2, StringComparison.Ordinal) - at - 17).Trim());
                }
                // Example: a blank line found at 100 with Content-Length 5 needs 100 + 4 + 5 = 109
                // bytes. End of stream stops the loop earlier, with whatever was read.
                if (bytes.Length >= end + 4 + length) break;
            }
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}

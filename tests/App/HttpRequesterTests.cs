namespace Tests.App
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using global::App.Text;
    using Renrorix.Net.Interfaces;
    using Xunit;

    // HttpRequester's calls that no hidden string stops, against servers on 127.0.0.1.
    public class HttpRequesterTests
    {
        private static byte[] Ok(string body)
        {
            return LocalHttpServer.Reply("200 OK", "", Encoding.ASCII.GetBytes(body));
        }

        [Fact]
        public void DownloadFileSavesTheBody()
        {
            byte[] body = Enumerable.Range(0, 256).Select(value => (byte)value).ToArray();
            string file = Path.GetTempFileName();
            using (var server = new LocalHttpServer(request => LocalHttpServer.Reply("200 OK", "Content-Type: application/octet-stream\r\n", body)))
            {
                new HttpRequester().DownloadFile(server.Url("/file.bin"), file, new RequestOptions());
            }
            Assert.Equal(body, File.ReadAllBytes(file));
            File.Delete(file);
        }

        [Fact]
        public void LoadImageReadsThePicture()
        {
            byte[] png;
            using (var bitmap = new Bitmap(3, 2))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            using (var server = new LocalHttpServer(request => LocalHttpServer.Reply("200 OK", "Content-Type: image/png\r\n", png)))
            using (Image image = new HttpRequester().LoadImage(server.Url("/picture.png"), null))
            {
                Assert.Equal(new Size(3, 2), image.Size);
            }
        }

        [Fact]
        public void CookieSetByOneCallGoesWithTheNext()
        {
            using (var server = new LocalHttpServer(request => request.StartsWith("GET /login ")
                ? LocalHttpServer.Reply("200 OK", "Set-Cookie: sid=42; path=/\r\n", new byte[0])
                : Ok(request)))
            {
                var requester = new HttpRequester();
                requester.DownloadFile(server.Url("/login"), Path.GetTempFileName(), new RequestOptions());
                string seen = new StreamReader(requester.OpenStream(server.Url("/page"), null)).ReadToEnd();
                Assert.Contains("Cookie: sid=42", seen);
            }
        }

        // HttpRequest2 through an HTTP proxy leaves the target's name to the proxy: a host this
        // machine can't resolve is still asked for. (The request itself is made of hidden strings,
        // so only the connection to the proxy is checked.)
        [Fact]
        public void HttpRequest2LeavesTheTargetHostToItsProxy()
        {
            var proxy = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            proxy.Start();
            var connected = proxy.AcceptTcpClientAsync().ContinueWith(accepted => accepted.Result.Close());
            HttpRequest2 request = HttpRequest2.CreateFromUrl("http://target.invalid/page");
            request.Proxy = new ProxyEndpoint("127.0.0.1", ((System.Net.IPEndPoint)proxy.LocalEndpoint).Port, ProxyTypes.HTTP);
            Record.Exception(() => request.Send());
            Assert.True(connected.Wait(5000));
            proxy.Stop();
        }

        [Fact]
        public void ProxyIsAskedWithItsLogin()
        {
            // The proxy asks for Basic credentials, then answers with the request line it got.
            using (var proxy = new LocalHttpServer(request => request.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:secret")))
                ? Ok(request.Substring(0, request.IndexOf('\r')))
                : LocalHttpServer.Reply("407 Proxy Authentication Required", "Proxy-Authenticate: Basic realm=\"proxy\"\r\n", new byte[0])))
            {
                var endpoint = new ProxyEndpoint("127.0.0.1", new Uri(proxy.Url("/")).Port, ProxyTypes.HTTP);
                endpoint.SetLogin("user");
                endpoint.SetPassword("secret");
                var options = new RequestOptions { Proxy = endpoint };
                string seen = new StreamReader(new HttpRequester().OpenStream("http://target.invalid/page", options)).ReadToEnd();
                Assert.Equal("GET http://target.invalid/page HTTP/1.1", seen);

                options.Proxy = new ProxyEndpoint("127.0.0.1", 1080, ProxyTypes.Socks5);
                Assert.Throws<Exception>(() => new HttpRequester().OpenStream("http://target.invalid/page", options));
            }
        }
    }
}

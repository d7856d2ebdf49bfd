namespace Tests.App
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using global::App.Text;
    using Renrorix.Net;
    using Renrorix.Net.Interfaces;
    using Xunit;
    using static Tests.Helpers;

    // Two dante servers on 127.0.0.1 for the class: one without authentication (SOCKS4 and SOCKS5),
    // one asking for user/password (SOCKS5), checked by dante against a system account that this
    // fixture makes when it is missing (the run is root, as CI is).
    public sealed class DanteFixture : IDisposable
    {
        public const string User = "socksuser", Password = "s3cret";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dante-" + Guid.NewGuid().ToString("N"));
        private readonly Process open, withPassword;
        public readonly IPEndPoint OpenEndPoint, PasswordEndPoint;

        public DanteFixture()
        {
            Directory.CreateDirectory(folder);
            // id exits non-zero when the account is missing.
            if (Run("id", User) != 0)
            {
                Run("useradd", "-M -s /usr/sbin/nologin " + User);
            }
            // The password is set on every run, so an account left by an earlier run still matches
            // Password.
            Run("sh", "-c \"echo " + User + ":" + Password + " | chpasswd\"");
            open = Start("open", "none", out OpenEndPoint);
            withPassword = Start("password", "username", out PasswordEndPoint);
        }

        private static int Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private Process Start(string name, string method, out IPEndPoint endPoint)
        {
            endPoint = new IPEndPoint(IPAddress.Loopback, FreePort());
            string config = Path.Combine(folder, name + ".conf");
            File.WriteAllText(config, "logoutput: " + Path.Combine(folder, name + ".log") + "\ninternal: 127.0.0.1 port = " + endPoint.Port
                + "\nexternal: 127.0.0.1\nclientmethod: none\nsocksmethod: " + method + "\nuser.privileged: root\nuser.unprivileged: nobody\n"
                + "client pass { from: 127.0.0.0/8 to: 0.0.0.0/0 }\nsocks pass { from: 127.0.0.0/8 to: 127.0.0.0/8 }\n");
            var process = Process.Start(new ProcessStartInfo("/usr/sbin/danted", "-f " + config + " -p " + Path.Combine(folder, name + ".pid")) { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about 5 seconds, until danted accepts a TCP
            // connection.
            for (int attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    using (var probe = new TcpClient())
                    {
                        probe.Connect(endPoint);
                        return process;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new InvalidOperationException("danted did not start: " + config);
        }

        public void Dispose()
        {
            foreach (var process in new[] { open, withPassword })
            {
                // Waits up to 5 seconds after Kill, then removes the configs, logs and pid files
                // with the folder.
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            Directory.Delete(folder, true);
        }
    }

    public class SocksTests : IClassFixture<DanteFixture>
    {
        private readonly DanteFixture dante;

        public SocksTests(DanteFixture dante)
        {
            this.dante = dante;
        }

        // An echo server for one client on 127.0.0.1.
        private static IPEndPoint Echo()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The listener is started before the thread, so the returned port accepts at once. The
            // thread serves one client, echoes until that client closes, then stops listening.
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    var buffer = new byte[256];
                    for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0;)
                    {
                        stream.Write(buffer, 0, read);
                    }
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            return (IPEndPoint)listener.LocalEndpoint;
        }

        private static ProxySocket Connect(IPEndPoint proxy, ProxyTypes type, string login, string password, IPEndPoint target)
        {
            var socket = new ProxySocket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp, login, password);
            socket.SetProxyEndPoint(proxy);
            socket.SetProxyKind(type);
            socket.ConnectThroughProxy(target);
            return socket;
        }

        [Theory]
        [InlineData(ProxyTypes.Socks4, false)]
        [InlineData(ProxyTypes.Socks5, false)]
        [InlineData(ProxyTypes.Socks5, true)]
        public void ConnectsThroughTheProxyToTheEchoServer(ProxyTypes type, bool withPassword)
        {
            IPEndPoint proxy = withPassword ? dante.PasswordEndPoint : dante.OpenEndPoint;
            // Empty login and password go to the server without authentication.
            using (ProxySocket socket = Connect(proxy, type, withPassword ? DanteFixture.User : "", withPassword ? DanteFixture.Password : "", Echo()))
            {
                socket.Send(Encoding.ASCII.GetBytes("ping"));
                var reply = new byte[4];
                // Receive may return fewer bytes than asked; the loop collects all four.
                for (int read = 0; read < 4; read += socket.Receive(reply, read, 4 - read, SocketFlags.None)) { }
                Assert.Equal("ping", Encoding.ASCII.GetString(reply));
            }
        }

        [Fact]
        public void RefusedTargetGivesTheReplyCodeOfEachVersion()
        {
            // Nothing listens on this port, so the proxy's own connection to it is refused.
            var closed = new IPEndPoint(IPAddress.Loopback, FreePort());
            // SOCKS4 answers 91 (rejected); SOCKS5 answers reply code 5 (connection refused).
            Assert.Throws<ProxyException>(() => Connect(dante.OpenEndPoint, ProxyTypes.Socks4, "", "", closed));
            // SOCKS4 is checked only for the exception type; for SOCKS5 the message must be the
            // one for reply code 5.
            var error = Assert.Throws<ProxyException>(() => Connect(dante.OpenEndPoint, ProxyTypes.Socks5, "", "", closed));
            Assert.Equal(ProxyException.GetErrorMessage(5), error.Message);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The user/password step fails before any request for the target. The echo thread
            // keeps waiting, but as a background thread it does not hold the process.
            Assert.Throws<ProxyAuthException>(() => Connect(dante.PasswordEndPoint, ProxyTypes.Socks5, DanteFixture.User, "wrong", Echo()));
        }
    }
}

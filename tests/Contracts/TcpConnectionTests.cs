namespace Tests.Contracts
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using global::Contracts;
    using MailClientCore;
    using Xunit;

    // The connection settings as a mail client hands them in.
    internal class Record : IRecord
    {
        /// <summary>
        /// Plain fields behind the getters and setters the connection reads.
        /// </summary>
        private string title; private ushort weight; private RecordState mode; private ProcessState level; private int count, rank; private string label;
        public string GetTitle() { return title; } public void SetTitle(string value) { title = value; }
        public ushort GetWeight() { return weight; } public void SetWeight(ushort value) { weight = value; }
        public RecordState GetMode() { return mode; } public void SetMode(RecordState value) { mode = value; }
        public ProcessState GetLevel() { return level; } public void SetLevel(ProcessState value) { level = value; }
        public int GetCount() { return count; } public void SetCount(int value) { count = value; }
        public int GetRank() { return rank; } public void SetRank(int value) { rank = value; }
        public string GetLabel() { return label; } public void SetLabel(string value) { label = value; }
    }

    public class TcpConnectionTests
    {
        private static Record Settings(int port, RecordState mode)
        {
            var record = new Record();
            // Title is the host name and Weight the port. Mode is Active for TLS and Inactive for
            // plain, as Session sets it.
            record.SetTitle("localhost"); record.SetWeight((ushort)port); record.SetMode(mode); record.SetRank(5000); record.SetCount(5000);
            return record;
        }

        // A line server on 127.0.0.1 for one client: greeting, then the command's first bytes, then a
        // reply line with five counted bytes and one more line; it records what it read and whether
        // the client closed.
        private static Thread Serve(TcpListener listener, X509Certificate2 certificate, StringBuilder seen)
        {
            // Not a background thread: Session joins it to learn that the session ended.
            var thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    // The TLS handshake comes before the greeting, so the client must use TLS from
                    // the start.
                    if (certificate != null)
                    {
                        var tls = new SslStream(stream);
                        tls.AuthenticateAsServer(certificate);
                        stream = tls;
                    }
                    Write(stream, "+OK ready\r\n");
                    var command = new byte[4];
                    // Reads exactly four bytes, the length of "STAT".
                    for (int read = 0; read < 4; read += stream.Read(command, read, 4 - read)) { }
                    seen.Append(Encoding.ASCII.GetString(command));
                    // "abcde" are the five counted bytes and "More" is the next line; the client
                    // reads them with ReadChunk(5) and ReadAll.
                    Write(stream, "+OK 2 320\r\nabcdeMore\r\n");
                    var rest = new byte[256];
                    // Drains until the client closes. Only then is " closed" added, so its absence
                    // means the client never closed.
                    while (stream.Read(rest, 0, rest.Length) > 0) { }
                    seen.Append(" closed");
                }
            });
            thread.Start();
            return thread;
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static string Session(X509Certificate2 certificate)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var seen = new StringBuilder();
            Thread server = Serve(listener, certificate, seen);
            var connection = new TcpConnection(Settings(((IPEndPoint)listener.LocalEndpoint).Port, certificate == null ? RecordState.Inactive : RecordState.Active));
            // Save connects and reads the greeting line, which GetKey returns without its CR LF.
            connection.Save();
            Assert.Equal(Readiness.Ready, connection.GetStatus());
            Assert.Equal("+OK ready", connection.GetKey());
            // The line terminator that Load appends is a hidden string, so the server reads the
            // command's own bytes only.
            connection.Load("STAT");
            // Reads the reply line that follows the command.
            Assert.True(connection.Exists(5000000));
            Assert.True(connection.GetLength() > 0);
            Assert.Equal("+OK 2 320", connection.GetKey());
            Assert.Equal("abcde", Encoding.ASCII.GetString(connection.ReadChunk(5)));
            Assert.Equal("More", Encoding.ASCII.GetString(connection.ReadAll()));
            // Commit ends the session and sets the status to None; the server then sees the close.
            connection.Commit();
            Assert.Equal(Readiness.None, connection.GetStatus());
            connection.Dispose();
            // Gives the server 10 seconds to finish. seen is read only after the join, never while
            // the thread still writes it.
            Assert.True(server.Join(10000));
            listener.Stop();
            return seen.ToString();
        }

        // A plain session: connect, read the greeting, send a command, read a line and counted bytes, close.
        [Fact]
        public void PlainSessionSendsAndReadsLines()
        {
            Assert.Equal("STAT closed", Session(null));
        }

        // The same session over TLS: a self-signed certificate for localhost, made with openssl and put in
        // this user's Mono trust directory for the run, so the handshake has no policy errors.
        [Fact]
        public void TlsSessionSendsAndReadsLines()
        {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            string trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config/.mono/new-certs/Trust");
            string trusted = null;
            try
            {
                // A two-day certificate whose subject and subjectAltName are localhost, the host
                // named in Settings.
                OpenSsl(directory, "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 2 -subj /CN=localhost -addext subjectAltName=DNS:localhost");
                // The PFX gets the password "test", which X509Certificate2 opens it with below,
                // and is protected with the SHA1/3DES algorithms.
                OpenSsl(directory, "pkcs12 -export -inkey key.pem -in cert.pem -out cert.pfx -passout pass:test -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
                Directory.CreateDirectory(trust);
                // The trust file is named by the subject hash plus ".0", the naming of an OpenSSL
                // hashed certificate directory.
                trusted = Path.Combine(trust, OpenSsl(directory, "x509 -hash -noout -in cert.pem").Trim() + ".0");
                File.Copy(Path.Combine(directory, "cert.pem"), trusted, true);
                Assert.Equal("STAT closed", Session(new X509Certificate2(Path.Combine(directory, "cert.pfx"), "test")));
            }
            finally
            {
                // The trust file is removed even when the session fails, so the certificate stays
                // trusted only for this run. trusted is still null if the run failed before the
                // trust file was named.
                if (trusted != null) File.Delete(trusted);
                Directory.Delete(directory, true);
            }
        }

        private static string OpenSsl(string directory, string arguments)
        {
            var start = new ProcessStartInfo("openssl", arguments) { WorkingDirectory = directory, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                // Output and error are read before waiting; the hash comes on standard output.
                string output = process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                // Any openssl failure fails the test here.
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        // Error paths: a refused connection leaves the status None, and a peer that closes before
        // the counted bytes arrive makes the read throw and sets the status to None.
        [Fact]
        public void FailuresLeaveTheConnectionNotReady()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The server sends two bytes and closes, fewer than the five ReadChunk asks for.
            var thread = new Thread(() => { using (TcpClient client = listener.AcceptTcpClient()) { Write(client.GetStream(), "ab"); } });
            thread.Start();
            var connection = new TcpConnection(Settings(port, RecordState.Inactive));
            connection.Save();
            Assert.Throws<EndOfStreamException>(() => connection.ReadChunk(5));
            Assert.Equal(Readiness.None, connection.GetStatus());
            // The join makes sure the server is done before the listener stops. After that nothing
            // listens on the port, so the second connection is refused.
            thread.Join(10000);
            listener.Stop();
            var refused = new TcpConnection(Settings(port, RecordState.Inactive));
            Assert.ThrowsAny<SocketException>(() => refused.Save());
            Assert.Equal(Readiness.None, refused.GetStatus());
            // Commit on a connection that never connected does not throw.
            refused.Commit();
        }
    }
}

namespace Tests.Updater
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;
    using static Tests.Helpers;

    // The Updater form as its Main starts it, against a small HTTP server on 127.0.0.1.
    public class UpdaterTests
    {
        private static HttpListener Serve(byte[] body, out string prefix)
        {
            // HttpListener requires the prefix to end with a slash.
            prefix = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose stops the listener, and the thread then ends.
                    try { context = listener.GetContext(); } catch { return; }
                    if (context.Request.Url.AbsolutePath == "/setup.bin")
                    {
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    // Closing the response sends it on both paths, the 404 included.
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static Form Run(string url, string file, string until)
        {
            var form = new global::Updater.Updater(new[] { "-n", "no-such-app", "-u", url, "-f", file });
            form.Show();
            // The form signals that it has finished by changing this button's caption.
            PumpUntil(() => form.Controls["button1"].Text == until);
            return form;
        }

        [Fact]
        public void DownloadsTheFileIntoTempAndWaitsForOk()
        {
            var temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"))).FullName;
            // The download goes to the directory named by the temp variable, which is
            // process-wide; TestSettings runs the tests one at a time for this reason.
            Environment.SetEnvironmentVariable("temp", temp);
            var body = new byte[200000];
            // A fixed seed gives the same body on every run.
            new Random(1).NextBytes(body);
            string prefix;
            using (Serve(body, out prefix))
            {
                var form = Run(prefix + "setup.bin", "setup.bin", "OK");
                Assert.Equal("OK", form.Controls["button1"].Text);
                Assert.Equal(100, ((ProgressBar)form.Controls["progressBar"]).Value);
                Assert.Equal(body, File.ReadAllBytes(Path.Combine(temp, "setup.bin")));
                form.Close();
            }
        }

        [Fact]
        public void NotFoundShowsTheErrorAndCloses()
        {
            // Reset because the other test points the variable at its own directory.
            Environment.SetEnvironmentVariable("temp", Path.GetTempPath());
            string prefix;
            using (Serve(new byte[0], out prefix))
            {
                // The caption the button shows after an error.
                var form = Run(prefix + "missing.bin", "missing.bin", "Закрыть");
                Assert.Equal("Закрыть", form.Controls["button1"].Text);
                Assert.Contains("404", form.Controls["label"].Text);
                ((Button)form.Controls["button1"]).PerformClick();
                // Clicking the button after an error closes and disposes the form.
                Assert.True(form.IsDisposed);
            }
        }
    }
}

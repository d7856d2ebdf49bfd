// Stand-in for the outside Tyc and PR services, whose servers can't be had. A plain HTTP server
// on 127.0.0.1: GET /tyc?url=<site> and GET /pr?url=<site> answer the site's figure as text, from a
// table file of "host tyc pr" lines (a site not in the table has 0). E.AddressResolver and
// d.PageRankService ask it at the address in the RANK_SERVICE_URL environment variable.
// Run alone: mcs -out:rank-service.exe stubs/RankService.cs && mono rank-service.exe http://127.0.0.1:8099/ figures.txt
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class RankService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string[]> figures = new Dictionary<string, string[]>();

        public RankService(string prefix, string tablePath)
        {
            foreach (string line in File.ReadAllLines(tablePath))
            {
                string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 3)
                {
                    figures[Host(fields[0])] = fields;
                }
            }
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            new RankService(args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        private static string Host(string site)
        {
            Uri uri;
            string host = Uri.TryCreate(site.Contains("://") ? site : "http://" + site, UriKind.Absolute, out uri) ? uri.Authority : site;
            host = host.ToLowerInvariant();
            return host.StartsWith("www.") ? host.Substring(4) : host;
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
                catch (HttpListenerException)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath.Trim('/');
                string site = context.Request.QueryString["url"];
                int column = path == "tyc" ? 1 : path == "pr" ? 2 : 0;
                if (column == 0 || site == null)
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                string[] row;
                byte[] body = Encoding.ASCII.GetBytes(figures.TryGetValue(Host(site), out row) ? row[column] : "0");
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

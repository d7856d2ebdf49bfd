using System;
using System.IO;

namespace d
{
    /// <summary>
    /// Asks the rank service for a site's figures. The service's address is the RANK_SERVICE_URL
    /// setting (environment variable); it answers GET {address}/{figure}?url={site} with a number.
    /// </summary>
    public static class PageRankService
    {
        /// <summary>
        /// The site's PR figure.
        /// </summary>
        public static int a(string url)
        {
            return Ask("pr", url);
        }

        internal static int Ask(string figure, string url)
        {
            string service = Environment.GetEnvironmentVariable("RANK_SERVICE_URL");
            if (string.IsNullOrEmpty(service))
            {
                throw new InvalidOperationException("RANK_SERVICE_URL is not set");
            }
            using (StreamReader answer = new StreamReader(new App.Text.HttpRequester().OpenStream(service.TrimEnd('/') + "/" + figure + "?url=" + Uri.EscapeDataString(url), null)))
            {
                return int.Parse(answer.ReadToEnd().Trim());
            }
        }
    }
}

namespace E
{
    /// <summary>
    /// Fetches a page's HTML through the project's own HTTP client.
    /// </summary>
    public class PageFetcher
    {
        private readonly App.Text.HttpWebClient client = new App.Text.HttpWebClient();

        public string A(string url)
        {
            return client.GetString(url);
        }
    }
}

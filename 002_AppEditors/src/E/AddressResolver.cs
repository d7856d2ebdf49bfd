namespace E
{
    /// <summary>
    /// The site's Tyc figure, asked of the rank service (see d.PageRankService).
    /// </summary>
    public static class AddressResolver
    {
        public static int A(string url)
        {
            return d.PageRankService.Ask("tyc", url);
        }
    }
}

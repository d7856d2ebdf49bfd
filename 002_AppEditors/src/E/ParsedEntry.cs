namespace E
{
    /// <summary>A link found in a text</summary>
    public class ParsedEntry
    {
        private readonly string link;

        public ParsedEntry(string link)
        {
            this.link = link;
        }

        /// <summary>Menu text</summary>
        public string A()
        {
            return link;
        }

        /// <summary>The link</summary>
        public object B()
        {
            return link;
        }
    }
}

using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace E
{
    /// <summary>Finds the links (http, https, ftp and www. addresses) in a text, each once</summary>
    public class TextEntryParser
    {
        private static readonly Regex linkPattern = new Regex(@"\b(?:(?:https?|ftp)://|www\.)[^\s""'<>()]+", RegexOptions.IgnoreCase);
        private readonly string text;

        public TextEntryParser(string text)
        {
            this.text = text ?? string.Empty;
        }

        public IEnumerable<ParsedEntry> A()
        {
            List<string> seen = new List<string>();
            foreach (Match m in linkPattern.Matches(text))
            {
                string link = m.Value.TrimEnd('.', ',', ';', ':', '!', '?');
                if (!seen.Contains(link))
                {
                    seen.Add(link);
                    yield return new ParsedEntry(link);
                }
            }
        }
    }
}

namespace Renrorix.Bookmark.Actions
{
    /// <summary>What is known of a bookmark site: engine, category, language, follow, power and its figures</summary>
    public class ActionProperties
    {
        public CMSType CMSType { get; set; }

        public ActionCategory Category { get; set; }

        public ActionLanguage Language { get; set; }

        public ActionPower Follow { get; set; }

        public ActionPower Power { get; set; }

        public int Tyc { get; set; }

        public int PR { get; set; }
    }
}

namespace Renrorix.Bookmark.Actions
{
    /// <summary>Language of a bookmark site</summary>
    public enum ActionLanguage
    {
        /// <summary>
        /// Unknown is last, so the default value is Russian.
        /// </summary>
        Russian,
        English,
        Japanese,
        German,
        Italian,
        French,
        Spanish,
        Chinese,
        Unknown
    }
}

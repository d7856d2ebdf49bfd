namespace Renrorix.Bookmark.Actions
{
    /// <summary>Category of a bookmark site, after its engine</summary>
    public enum ActionCategory
    {
        Unknown,
        Wordpress,
        DLE
    }
}

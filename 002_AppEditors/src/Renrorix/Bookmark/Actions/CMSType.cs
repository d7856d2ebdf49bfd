namespace Renrorix.Bookmark.Actions
{
    /// <summary>Engine a bookmark site runs on</summary>
    public enum CMSType
    {
        DLE,
        Wordpress
    }
}

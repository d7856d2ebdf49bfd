namespace Renrorix.Bookmark.Actions
{
    /// <summary>Whether a site's links are followed</summary>
    public enum ActionPower
    {
        Follow,
        FollowNoindex
    }
}

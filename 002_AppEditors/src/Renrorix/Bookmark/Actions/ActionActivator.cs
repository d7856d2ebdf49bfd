using Renrorix.Core.Actions;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>A bookmark site's activator: its pages, what is known of it and the steps that post to it</summary>
    public class ActionActivator : BaseActivator
    {
        private ActionProperties properties = new ActionProperties();

        public ActionProperties Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        public string RegisterPage { get; set; }

        /// <summary>The site's categories, null when they are not known</summary>
        public CategoryActivator CategoryActivator { get; set; }
    }
}

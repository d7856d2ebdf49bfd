using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;

namespace Renrorix.Bookmark.Actions
{
    /// <summary>A bookmark site's activator: its pages, what is known of it and the steps that post to it</summary>
    public class ActionActivator : BaseActivator
    {
        private ActionProperties properties = new ActionProperties();
        private StepList steps = new StepList();

        public ActionProperties Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        public string RegisterPage { get; set; }

        /// <summary>The site's categories, null when they are not known</summary>
        public CategoryActivator CategoryActivator { get; set; }

        public StepList Steps
        {
            get { return steps; }
            set { steps = value; }
        }

        public override Descriptor Descriptor
        {
            get
            {
                return new Descriptor(GetType().FullName, new StepContainer { Name = "Steps", ShowAccounts = true, Poster = this, Steps = steps, Activator = this });
            }
        }
    }
}

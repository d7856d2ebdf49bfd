using Renrorix.Bookmark.Actions;
using Renrorix.Bookmark.Actions.Steps;
using Renrorix.Core.Actions.Steps;

namespace Registration
{
    /// <summary>Builds the steps of a new bookmark site's activator from its pages</summary>
    public class SiteActionBuilder
    {
        private readonly ActionActivator activator;

        private SiteActionBuilder(ActionActivator activator)
        {
            this.activator = activator;
        }

        public static SiteActionBuilder Create(ActionActivator activator)
        {
            return new SiteActionBuilder(activator);
        }

        /// <summary>The steps start over with opening the home page</summary>
        public void RebuildSteps()
        {
            activator.Steps = new StepList();
            activator.Steps.Add(new OpenPageStep { Url = activator.HomePage });
        }

        /// <summary>Opening the register page goes first</summary>
        public void RebuildRegisterSteps()
        {
            activator.Steps.Insert(0, new OpenPageStep { Url = activator.RegisterPage });
        }
    }
}

using Renrorix.Core.Actions.Steps;

namespace Renrorix.Core.Actions
{
    /// <summary>
    /// Steps shown in one editor tab. The tab is kept per type of Poster, the object the steps
    /// belong to.
    /// </summary>
    public class StepContainer
    {
        public string Name { get; set; }

        public bool ShowRss { get; set; }

        public bool ShowAccounts { get; set; }

        public object Poster { get; set; }

        public StepList Steps { get; set; }

        /// <summary>The activator the steps belong to</summary>
        public BaseActivator Activator { get; set; }
    }
}

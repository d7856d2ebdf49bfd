using System.Collections.Specialized;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;

namespace Renrorix.Email.Actions
{
    /// <summary>
    /// E-mail activator: a register page, the mail domains to register at (one session each) with
    /// their priorities, the mail server settings and the steps every session runs.
    /// </summary>
    public class EmailActivator : BaseActivator
    {
        private NameValueList domains = new NameValueList();
        private StringCollection priorities = new StringCollection();
        private StepList steps = new StepList();

        public string RegisterPage { get; set; }

        public NameValueList Domains
        {
            get { return this.domains; }
            set { this.domains = value ?? new NameValueList(); }
        }

        public StringCollection Priorities
        {
            get { return this.priorities; }
            set { this.priorities = value ?? new StringCollection(); }
        }

        public StepList Steps
        {
            get { return this.steps; }
            set { this.steps = value ?? new StepList(); }
        }

        public string Server { get; set; }

        public int Port { get; set; }

        public bool UseSSL { get; set; }

        public bool UseFullNameAsLogin { get; set; }

        public bool Disabled { get; set; }

        public string DisabledReason { get; set; }

        /// <summary>Position of the domain in Priorities, -1 when it is not listed</summary>
        public int GetPriority(string name)
        {
            return this.priorities.IndexOf(name);
        }
    }
}

using System.Collections.Specialized;
using b;
using Indexing;
using Renrorix.Core.Actions;

namespace Renrorix.Email.Actions
{
    /// <summary>
    /// E-mail activator: a register page, the mail domains to register at (one session each) with
    /// their priorities, the mail server settings and the steps every session runs.
    /// </summary>
    public class EmailActivator : BaseActivator
    {
        public string RegisterPage { get; set; }

        public NameValueList Domains { get; set; } = new NameValueList();

        public StringCollection Priorities { get; set; } = new StringCollection();

        public string Server { get; set; }

        public int Port { get; set; }

        public bool UseSSL { get; set; }

        public bool UseFullNameAsLogin { get; set; }

        public bool Disabled { get; set; }

        public string DisabledReason { get; set; }

        /// <summary>Position of the domain in Priorities, -1 when it is not listed</summary>
        public int GetPriority(string name)
        {
            return this.Priorities.IndexOf(name);
        }

        /// <summary>
        /// Runs the activator: one session per domain with an identity of its own, each saved in
        /// turn. A disabled activator makes none.
        /// </summary>
        public void Run()
        {
            foreach (NameValue entry in this.Domains)
            {
                EmailOptions2 options = new EmailOptions2(this, entry);
                if (options.GetDisabled())
                {
                    break;
                }
                EmailActivatorSession session = new EmailActivatorSession(options, new IdentityGenerator(options.GetUserName()));
                LogWriter.LogInfoFormat("{0}: {1}", options, session.Save());
            }
        }
    }
}

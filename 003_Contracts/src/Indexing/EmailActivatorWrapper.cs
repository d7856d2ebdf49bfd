/*
 * Exposes an EmailActivator's settings for editing by forwarding each property and get/set pair to
 * the activator held by the base wrapper, with no copies or checks of its own. Resourced
 * attributes attach a name, description and category resource key to each property, and the two
 * collections get a ListEditor as their UITypeEditor. Server and UseFullNameAsLogin are offered as
 * get and set methods rather than properties.
 */
namespace Indexing
{
    using Renrorix.Core.Wrappers;
    using Renrorix.Core.Actions;
    using Renrorix.Email.Actions;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing.Design;

    public class EmailActivatorWrapper : BaseActivatorWrapper
    {
        public EmailActivatorWrapper(BaseActivator activator) : base(activator)
        {
        }

        /// <summary>
        /// Casts on every access; if the base holds an activator of another type, this throws
        /// InvalidCastException.
        /// </summary>
        [Hide]
        private EmailActivator CurrentActivator
        {
            get
            {
                return (EmailActivator)this.m_activator;
            }
        }

        [Resourced("strSitePage", "strSitePageDescription", "strLinks")]
        public string HomePage
        {
            get
            {
                return this.CurrentActivator.HomePage;
            }
            set
            {
                this.CurrentActivator.HomePage = value;
            }
        }

        [Resourced("strRegistrationPage", "strRegistrationPageDescription", "strLinks")]
        public string RegisterPage
        {
            get
            {
                return this.CurrentActivator.RegisterPage;
            }
            set
            {
                this.CurrentActivator.RegisterPage = value;
            }
        }

        /// <summary>
        /// The setter hands the given list to the activator as is; nothing here copies or checks
        /// it.
        /// </summary>
        [ResourcedCollection("strParameters")]
        [Editor(typeof(ListEditor), typeof(UITypeEditor))]
        public NameValueList Domains
        {
            get
            {
                return this.CurrentActivator.Domains;
            }
            set
            {
                this.CurrentActivator.Domains = value;
            }
        }

        /// <summary>
        /// Same forwarding as Domains, for a StringCollection.
        /// </summary>
        [ResourcedCollection("strVariables")]
        [Editor(typeof(ListEditor), typeof(UITypeEditor))]
        public StringCollection Priorities
        {
            get
            {
                return this.CurrentActivator.Priorities;
            }
            set
            {
                this.CurrentActivator.Priorities = value;
            }
        }

        /// <summary>
        /// Plain methods rather than properties, so a PropertyGrid, which lists properties only,
        /// shows neither this setting nor Server.
        /// </summary>
        public bool GetUseFullNameAsLogin()
        {
            return this.CurrentActivator.UseFullNameAsLogin;
        }

        public void SetUseFullNameAsLogin(bool value)
        {
            this.CurrentActivator.UseFullNameAsLogin = value;
        }

        public string GetServer()
        {
            return this.CurrentActivator.Server;
        }

        public void SetServer(string value)
        {
            this.CurrentActivator.Server = value;
        }

        /// <summary>
        /// Writes straight to the activator; DisabledReason is stored separately, and neither
        /// setter changes the other.
        /// </summary>
        [Resourced("strDisabled", "strDisabled", "strAdvanced")]
        public bool Disabled
        {
            get
            {
                return this.CurrentActivator.Disabled;
            }
            set
            {
                this.CurrentActivator.Disabled = value;
            }
        }

        [Resourced("strDisabledReason", "strDisabledReason", "strAdvanced")]
        public string DisabledReason
        {
            get
            {
                return this.CurrentActivator.DisabledReason;
            }
            set
            {
                this.CurrentActivator.DisabledReason = value;
            }
        }


    }
}

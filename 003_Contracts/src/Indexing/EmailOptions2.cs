/*
 * Holds a read-only snapshot of one EmailActivator entry: the NameValue's name and value, the
 * activator's key, home page, disabled flag, port, SSL and login settings, and a priority found by
 * the entry name. Every setter is private and only the constructor calls them, so later changes to
 * the activator do not reach these values; the activator itself stays reachable through
 * GetActivator. EmailActivatorSession reads the key, home page and activator when it is
 * initialized, and the value when it saves.
 */
namespace Indexing
{
    using Localization;
    using Renrorix.Core.Options;
    using Renrorix.Email.Actions;
    using Renrorix.Core.Enums;
    using Renrorix.Core.Actions;

    public class EmailOptions2 : IEmailOptions
    {
        private EmailActivator activator;
        private string key;
        private string homePage;
        private string userName;
        private string value;
        private int priority;
        private int port;
        private bool useSsl;
        private string server;
        private bool useFullNameAsLogin;
        private bool disabled;

        /// <summary>
        /// The entry supplies only the user name and the value; every other field comes from the
        /// activator as it is now.
        /// </summary>
        public EmailOptions2(EmailActivator activator, NameValue entry)
        {
            this.SetActivator(activator);
            this.SetKey(activator.Key);
            this.SetHomePage(activator.HomePage);
            this.SetDisabled(activator.Disabled);
            this.SetUserName(entry.Name);
            this.SetValue(entry.Value);
            // The priority is looked up by the entry's name once, here, and never refreshed.
            this.SetPriority(activator.GetPriority(entry.Name));
            // A null or empty activator server becomes a StringTable prefix followed by the user
            // name, so entry name n gives prefix plus n. Otherwise every entry built from this
            // activator gets the same server.
            if (string.IsNullOrEmpty(activator.Server))
            {
                this.SetServer(StringTable.GetString2() + this.GetUserName());
            }
            else
            {
                this.SetServer(activator.Server);
            }
            this.SetUseFullNameAsLogin(activator.UseFullNameAsLogin);
            this.SetPort(activator.Port);
            this.SetUseSsl(activator.UseSSL);
        }

        public EmailActivator GetActivator()
        {
            return this.activator;
        }

        private void SetActivator(EmailActivator activator)
        {
            this.activator = activator;
        }

        public string GetKey()
        {
            return this.key;
        }

        private void SetKey(string key)
        {
            this.key = key;
        }

        public string GetHomePage()
        {
            return this.homePage;
        }

        private void SetHomePage(string homePage)
        {
            this.homePage = homePage;
        }

        public string GetUserName()
        {
            return this.userName;
        }

        private void SetUserName(string userName)
        {
            this.userName = userName;
        }

        public string GetValue()
        {
            return this.value;
        }

        private void SetValue(string value)
        {
            this.value = value;
        }

        public int GetPriority()
        {
            return this.priority;
        }

        private void SetPriority(int priority)
        {
            this.priority = priority;
        }

        public int Port
        {
            get
            {
                return this.port;
            }
        }

        private void SetPort(int port)
        {
            this.port = port;
        }

        public bool UseSSL
        {
            get
            {
                return this.useSsl;
            }
        }

        private void SetUseSsl(bool useSsl)
        {
            this.useSsl = useSsl;
        }

        public string Server
        {
            get
            {
                return this.server;
            }
        }

        private void SetServer(string server)
        {
            this.server = server;
        }

        public bool UseFullNameAsLogin
        {
            get
            {
                return this.useFullNameAsLogin;
            }
        }

        private void SetUseFullNameAsLogin(bool useFullNameAsLogin)
        {
            this.useFullNameAsLogin = useFullNameAsLogin;
        }

        public bool GetDisabled()
        {
            return this.disabled;
        }

        private void SetDisabled(bool disabled)
        {
            this.disabled = disabled;
        }

        /// <summary>
        /// Passes the user name as argument 0 and the key as argument 1 to a StringTable format
        /// string.
        /// </summary>
        public override string ToString()
        {
            return string.Format(StringTable.GetString247(), this.GetUserName(), this.GetKey());
        }


    }
}

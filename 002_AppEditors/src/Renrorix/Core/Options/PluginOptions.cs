using System.Collections.Generic;
using System.Xml.Serialization;

namespace Renrorix.Core.Options
{
    /// <summary>The accounts and mail accounts the editors offer, read from the options file</summary>
    public class PluginOptions
    {
        private List<PlainCreds> credentials = new List<PlainCreds>();
        private List<PlainEmail> emails = new List<PlainEmail>();

        public List<PlainCreds> Credentials
        {
            get { return credentials; }
            // Setting null here makes EmailsDictionary throw on its next read.
            set { credentials = value; }
        }

        public List<PlainEmail> Emails
        {
            get { return emails; }
            set { emails = value; }
        }

        /// <summary>Mail accounts by lower-cased address</summary>
        [XmlIgnore]
        public Dictionary<string, PlainEmail> EmailsDictionary
        {
            // Built anew on each read, so changes to the returned dictionary are not kept.
            get
            {
                Dictionary<string, PlainEmail> ret = new Dictionary<string, PlainEmail>();
                foreach (PlainEmail email in emails)
                {
                    // Indexer, not Add: two addresses differing only in case leave the later
                    // entry, without throwing. A null Email throws here.
                    ret[email.Email.ToLower()] = email;
                }
                return ret;
            }
        }
    }
}

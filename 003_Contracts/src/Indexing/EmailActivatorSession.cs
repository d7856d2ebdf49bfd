/*
 * Runs an email activator as an ActivatorBase session, built either from an EmailOptions2 plus an
 * IdentityGenerator or directly from an EmailActivator. The step list is read lazily from the
 * activator, found through the field or through the options, and gets a ReadMetaStep at the front
 * and a WriteMetaStep at the end. Save passes identity and option values to base.B under five
 * StringTable keys, then defers to the base save. The description texts join base.c() with the
 * session's own free-text description.
 */
namespace Indexing
{
    using a;
    using b;
    using B;
    using Localization;
    using Renrorix.Core.Wrappers;
    using Renrorix.Core.Actions.Steps;
    using Renrorix.Core.Actions;
    using Renrorix.Email.Actions;
    using Renrorix.Core.Enums;
    using Renrorix.Core.Options;
    using System;
    using System.Windows.Forms;
    using Renrorix.Core.Logging;

    public class EmailActivatorSession : ActivatorBase
    {
        private EmailOptions2 options;
        private IdentityGenerator identity;
        private StepList steps;
        private string description;
        /// <summary>
        /// Set only by the activator constructor; when it is null, GetEmailActivator falls back to
        /// the options.
        /// </summary>
        private readonly EmailActivator activator;

        public EmailActivatorSession(EmailOptions2 options, IdentityGenerator identity)
        {
            this.Initialize(options, identity);
        }

        /// <summary>
        /// Builds a session with no options or identity; base.B is called with the same five keys
        /// Save uses, each given an empty string. Save reads both identity and options, so
        /// Initialize must run before a session built this way is saved.
        /// </summary>
        public EmailActivatorSession(EmailActivator activator)
        {
            this.activator = activator;
            base.dK = activator.HomePage;
            base.dk = activator.Key;
            base.B(StringTable.GetString241(), string.Empty);
            base.B(StringTable.GetString242(), string.Empty);
            base.B(StringTable.GetString243(), string.Empty);
            base.B(StringTable.GetString244(), string.Empty);
            base.B(StringTable.GetString245(), string.Empty);
            base.A(true);
        }

        /// <summary>
        /// Can be called again to rebind a session; it does not clear the cached step list, so call
        /// ResetSteps if the new options point to a different activator.
        /// </summary>
        public void Initialize(EmailOptions2 options, IdentityGenerator identity)
        {
            this.options = options;
            this.identity = identity;
            base.dK = options.GetHomePage();
            base.dk = options.GetKey();
        }

        /// <summary>
        /// Drops the cached list so the next read of Steps rebuilds it from the activator.
        /// </summary>
        public void ResetSteps()
        {
            this.steps = null;
        }

        [Hide]
        public override string[] SummaryParts
        {
            get
            {
                return new string[] { base.g(), this.description, this.dj.ToString() };
            }
        }

        [Hide]
        protected override StepList Steps
        {
            get
            {
                // Built once and cached. The Contains checks compare fresh step instances against
                // the list, so whether they spot an existing read or write step depends on how the
                // list compares steps.
                if (this.steps == null)
                {
                    EmailActivator emailActivator = this.GetEmailActivator();
                    this.steps = emailActivator.Steps;
                    ReadMetaStep readStep = new ReadMetaStep();
                    if (!this.steps.Contains(readStep))
                    {
                        this.steps.Insert(0, readStep);
                    }
                    WriteMetaStep writeStep = new WriteMetaStep();
                    if (!this.steps.Contains(writeStep))
                    {
                        this.steps.Add(writeStep);
                    }
                }
                return this.steps;
            }
        }

        public override void Changed()
        {
            this.GetEmailActivator().Changed = true;
        }

        public override ActivationResult Save()
        {
            base.B(StringTable.GetString241(), this.identity.Domain());
            base.B(StringTable.GetString242(), this.identity.Suffix());
            base.B(StringTable.GetString243(), this.identity.FirstName());
            base.B(StringTable.GetString244(), this.identity.LastName());
            base.B(StringTable.GetString245(), this.options.GetValue());
            return base.Save();
        }

        [Hide]
        public override string Description
        {
            get
            {
                string text = base.c();
                // A null or empty description leaves the base text unchanged; otherwise it follows
                // on a new line.
                if (!string.IsNullOrEmpty(this.description))
                {
                    text = text + Environment.NewLine + this.description;
                }
                return text;
            }
            set
            {
                this.description = value;
            }
        }

        [Hide]
        public override string FullDescription
        {
            get
            {
                string text = base.c();
                if (!string.IsNullOrEmpty(this.description))
                {
                    // Same result as Description, but joined with a StringTable separator instead
                    // of a newline.
                    text = text + StringTable.GetString246() + this.description;
                }
                return text;
            }
        }

        public override void Validate()
        {
        }

        private EmailActivator GetEmailActivator()
        {
            // The field wins over the options; with neither set, reading options.GetActivator
            // throws NullReferenceException.
            return (this.activator ?? this.options.GetActivator());
        }

        public override void Configure(IWin32Window owner, ConfigurationArgs args)
        {
        }

        [Hide]
        internal EmailOptions2 Options
        {
            get
            {
                return this.options;
            }
        }


    }
}

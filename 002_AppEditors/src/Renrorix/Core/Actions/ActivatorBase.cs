using System.Windows.Forms;
using a;
using Renrorix.Core.Actions.Steps;
using Renrorix.Core.Enums;

namespace Renrorix.Core.Actions
{
    /// <summary>
    /// One activation of an activator: the home page (dK) and key (dk) it works on, its named
    /// fields, and the result of its last run (dj). Save runs the steps once each, in order, on a
    /// new run model that knows this activation.
    /// </summary>
    public abstract class ActivatorBase
    {
        protected string dK;
        protected string dk;
        protected ActivationResult dj;
        private readonly NameValueList fields = new NameValueList();

        /// <summary>Named fields the meta steps hand to and take back from the run model</summary>
        internal NameValueList Fields
        {
            get { return this.fields; }
        }

        /// <summary>Sets a field, adding it when it is new</summary>
        protected void B(string name, string value)
        {
            NameValue field = this.fields.Find(f => f.Name == name);
            if (field == null)
            {
                this.fields.Add(new NameValue { Name = name, Value = value });
            }
            else
            {
                field.Value = value;
            }
        }

        /// <summary>Tells the owner of this activation that it changed</summary>
        protected void A(bool changed)
        {
            if (changed)
            {
                this.Changed();
            }
        }

        /// <summary>Title: the key</summary>
        protected string g()
        {
            return this.dk;
        }

        /// <summary>Base description: the home page</summary>
        protected string c()
        {
            return this.dK;
        }

        public abstract string[] SummaryParts { get; }

        protected abstract StepList Steps { get; }

        public abstract string Description { get; set; }

        public abstract string FullDescription { get; }

        public abstract void Changed();

        public abstract void Validate();

        public abstract void Configure(IWin32Window owner, ConfigurationArgs args);

        /// <summary>
        /// Runs the steps; a step that fails or throws ends the run as Failed.
        /// </summary>
        public virtual ActivationResult Save()
        {
            RunModel model = new RunModel(this);
            this.dj = ActivationResult.Success;
            foreach (Step step in this.Steps)
            {
                ActionResponse response;
                try
                {
                    response = step.Run(model);
                }
                catch (System.Exception exception)
                {
                    response = new ActionResponse(ActionResponseStatus.OTHER_ERROR, exception.Message);
                }
                if (response.B() != ActionResponseStatus.OK)
                {
                    this.dj = ActivationResult.Failed;
                    break;
                }
            }
            return this.dj;
        }

        /// <summary>Run model of one Save, through which the meta steps reach the fields</summary>
        internal class RunModel : DocumentModel
        {
            public RunModel(ActivatorBase activation)
            {
                this.Activation = activation;
            }

            public ActivatorBase Activation { get; private set; }
        }
    }
}

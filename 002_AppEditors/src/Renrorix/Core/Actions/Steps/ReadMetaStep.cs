using a;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>First step of an activation: puts its fields into the run model as properties</summary>
    public class ReadMetaStep : Step
    {
        public override ActionResponse Run(DocumentModel model)
        {
            ActivatorBase.RunModel run = model as ActivatorBase.RunModel;
            if (run != null)
            {
                foreach (NameValue field in run.Activation.Fields)
                {
                    model.SetProperty(field.Name, field.Value);
                }
            }
            return new ActionResponse(ActionResponseStatus.OK, string.Empty);
        }

        /// <summary>Every read step is the same step, so a list holds at most one</summary>
        public override bool Equals(object obj)
        {
            return obj is ReadMetaStep;
        }

        public override int GetHashCode()
        {
            return typeof(ReadMetaStep).GetHashCode();
        }
    }
}

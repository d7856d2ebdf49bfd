using a;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>First step of an activation: puts its fields into the run model as properties</summary>
    public class ReadMetaStep : MetaStep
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
    }
}

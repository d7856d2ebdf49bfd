using a;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>Last step of an activation: takes its fields back from the run model's properties</summary>
    public class WriteMetaStep : MetaStep
    {
        public override ActionResponse Run(DocumentModel model)
        {
            ActivatorBase.RunModel run = model as ActivatorBase.RunModel;
            if (run != null)
            {
                foreach (NameValue field in run.Activation.Fields)
                {
                    field.Value = model.GetProperty(field.Name);
                }
            }
            return new ActionResponse(ActionResponseStatus.OK, string.Empty);
        }
    }
}

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>Sets a property of the run model, for the steps after it to read.</summary>
    public class SetPropertyStep : Step
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public override ActionResponse Run(a.DocumentModel model)
        {
            if (string.IsNullOrEmpty(Name))
            {
                return new ActionResponse(ActionResponseStatus.CLIENT_SIDE_ASSERT_FAILED, "The step names no property to set.");
            }

            model.SetProperty(Name, Value);
            return new ActionResponse(ActionResponseStatus.OK, null);
        }
    }
}

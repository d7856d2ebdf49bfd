namespace Renrorix.Core.Actions
{
    /// <summary>A run result that ends a run without a message</summary>
    public class ActionReport
    {
    }
}

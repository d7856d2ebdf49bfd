namespace Renrorix.Core.Enums
{
    /// <summary>Outcome of an activation's last run</summary>
    public enum ActivationResult
    {
        None,
        Success,
        Failed
    }
}

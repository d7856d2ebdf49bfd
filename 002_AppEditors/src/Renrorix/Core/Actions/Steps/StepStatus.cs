namespace Renrorix.Core.Actions.Steps
{
    /// <summary>Where a step stands in a run; the order matches the image keys of the step list</summary>
    public enum StepStatus
    {
        CURRENT,
        ERROR,
        WARNING,
        TO_BE_VERIFIED,
        RUNNING,
        FINISHED,
        PENDING
    }
}

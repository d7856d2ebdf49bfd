namespace Renrorix.Core.Actions
{
    /// <summary>Outcome of a step's run</summary>
    public enum ActionResponseStatus
    {
        /// <summary>
        /// Every status but OK, WARNING included, ends the run in Save.
        /// </summary>
        OK,
        CLIENT_SIDE_ASSERT_FAILED,
        BAD_ACTIVATOR,
        OTHER_ERROR,
        SERVER_ASSERT_FAILED,
        WARNING,
        SERVER_SIDE_ASSERT_FAILED
    }
}

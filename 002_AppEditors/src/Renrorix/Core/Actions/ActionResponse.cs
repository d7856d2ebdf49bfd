namespace Renrorix.Core.Actions
{
    /// <summary>What a step's run gives back: a status and the message that goes with it</summary>
    public class ActionResponse
    {
        private readonly ActionResponseStatus status;
        private readonly string message;

        public ActionResponse(ActionResponseStatus status, string message)
        {
            this.status = status;
            this.message = message;
        }

        /// <summary>Status</summary>
        public ActionResponseStatus B()
        {
            return status;
        }

        /// <summary>Error report</summary>
        public object a()
        {
            return message;
        }

        /// <summary>Warning or verification report</summary>
        public object b()
        {
            return message;
        }
    }
}

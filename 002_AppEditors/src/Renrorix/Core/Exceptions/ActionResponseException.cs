using System;
using Renrorix.Core.Actions;

namespace Renrorix.Core.Exceptions
{
    /// <summary>Thrown by a step to end its run with the response it carries</summary>
    public class ActionResponseException : Exception
    {
        private readonly ActionResponse response;

        public ActionResponse A()
        {
            return response;
        }
    }
}

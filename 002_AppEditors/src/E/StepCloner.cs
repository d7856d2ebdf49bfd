using System;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;

namespace E
{
    /// <summary>Copies of steps, and the status test of the step runner</summary>
    public static class StepCloner
    {
        /// <summary>A copy of the step that shares nothing with it</summary>
        public static Step A(Step step)
        {
            return ActivatorFile.Copy(step);
        }

        /// <summary>True when the status is one of the given ones</summary>
        public static bool A(StepStatus status, object[] statuses)
        {
            return Array.IndexOf(statuses, status) >= 0;
        }
    }
}

using System;
using System.Collections.Generic;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>
    /// One action of an activator. It runs against the run model and answers with a response;
    /// its status tells where a run stands and where the next one resumes.
    /// </summary>
    public abstract class Step
    {
        private StepStatus stepStatus = StepStatus.PENDING;

        public StepStatus StepStatus
        {
            get { return stepStatus; }
            set { stepStatus = value; }
        }

        public abstract ActionResponse Run(a.DocumentModel model);

        /// <summary>The core step types offered for insertion</summary>
        public static IEnumerable<Type> AvailableSteps
        {
            get { return new Type[] { typeof(WaitStep), typeof(SetPropertyStep) }; }
        }
    }
}

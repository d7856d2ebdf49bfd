using System.Threading;

namespace Renrorix.Core.Actions.Steps
{
    /// <summary>Pauses the run for a number of seconds.</summary>
    public class WaitStep : Step
    {
        private int seconds = 1;

        public int Seconds
        {
            get { return seconds; }
            set { seconds = value; }
        }

        public override ActionResponse Run(a.DocumentModel model)
        {
            // 3 seconds sleeps 3000 ms. A negative product makes Thread.Sleep throw, which Save
            // turns into a failed run.
            Thread.Sleep(seconds * 1000);
            return new ActionResponse(ActionResponseStatus.OK, null);
        }
    }
}

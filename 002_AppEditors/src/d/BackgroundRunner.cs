using System.ComponentModel;

namespace d
{
    /// <summary>
    /// Runs work on a new background worker each call; the completion handler is raised on the
    /// thread that called A when that thread has a message loop.
    /// </summary>
    public class BackgroundRunner
    {
        public void A(DoWorkEventHandler doWork, RunWorkerCompletedEventHandler completed, object argument)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += doWork;
            worker.RunWorkerCompleted += completed;
            worker.RunWorkerAsync(argument);
        }
    }
}

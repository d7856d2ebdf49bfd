/*
 * Edits and runs an ordered list of steps for a document. List edits (add, remove, copy, paste,
 * clone, move) change the StepList and go through OnChanged, which sets Changed on the current
 * activator and rebuilds the displayed items. Run packs the list and a DocumentModel into an
 * argument array for a BackgroundWorker, whose DoWork runs steps one by one from a chosen start
 * index, setting each step's status and reporting progress so the items are rebuilt.
 * HandleResponse maps a step's response to a status and decides whether the run stops; its output
 * becomes the worker result, which the completion handler forwards to ResultReceived or shows in a
 * message box. Running and RunningChanged track whether a worker is active, and StartWorker waits
 * for a busy worker to finish cancelling before it starts another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrorix.Core.Actions.Steps;
using Renrorix.Core.Exceptions;
using Renrorix.Core.Actions;
using F;
using B;
using E;
using a;
using App.Text;
using Renrorix.Bookmark.Actions;

namespace App.Editors
{
    public class StepController : IBookmarkProvider
    {
        private readonly System.Windows.Forms.IWin32Window owner;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ImageList imageList;

        private StepList stepList = null;
        /// <summary>
        /// Items are rebuilt only when a different list reference is assigned, so setting the same
        /// list again or editing it in place does not refresh; a null list shows an empty item
        /// array.
        /// </summary>
        [DefaultValue(null)]
        public StepList Steps
        {
            get { return stepList; }
            set
            {
                if (stepList != value)
                {
                    stepList = value;
                    RefreshItems();
                }
            }
        }

        private bool running = false;

        /// <summary>
        /// Holds the worker of the latest run, because StartWorker replaces it; Stop reaches only
        /// this most recent one.
        /// </summary>
        private BackgroundWorker worker = null;

        /// <summary>
        /// Backing delegate for ResultReceived; it is raised only from the completion handler, and
        /// only for a StepEventArgs result.
        /// </summary>
        private event StepActionHandler resultHandler = null;

        internal BaseActivator CurrentActivator
        {
            get { return currentActivator; }
            set { currentActivator = value; }
        }

        /// <summary>
        /// OnChanged sets Changed on this after every list edit and skips it when it is null.
        /// </summary>
        private BaseActivator currentActivator = null;

        private event EventHandler runningChangedHandler = null;

        public StepController(System.Windows.Forms.IWin32Window owner)
            : base()
        {
            InitializeComponent();

            // Used as the parent window of the error message box shown when a run completes.
            this.owner = owner;
        }

        public bool Running
        {
            get { return running; }
            // RunningChanged is raised on every assignment, even when the value does not change,
            // for example when StartWorker sets true while it is already true.
            protected set
            {
                running = value;
                if (runningChangedHandler != null)
                    runningChangedHandler(this, EventArgs.Empty);
            }
        }

        public event StepActionHandler ResultReceived
        {
            add { this.resultHandler += value; }
            remove { this.resultHandler -= value; }
        }

        public event EventHandler RunningChanged
        {
            add { this.runningChangedHandler += value; }
            remove { this.runningChangedHandler -= value; }
        }

        public override ImageList a()
        {
            return imageList;
        }

        public override ListOperator A()
        {
            return null;
        }

        private void StartWorker(object argument, System.ComponentModel.DoWorkEventHandler initProc)
        {
            // A busy worker is asked to cancel, and the new one starts only once it has completed,
            // so two runs never work on the same steps.
            if (worker != null && worker.IsBusy)
            {
                worker.CancelAsync();
                // This restart handler is added after Worker_RunWorkerCompleted, so the old run's
                // completion handler runs first and clears Running on cancel, and then the new
                // start sets it true again.
                worker.RunWorkerCompleted += delegate { StartWorker(argument, initProc); };
                return;
            }
            
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // initProc does the work on the worker thread; Run passes the static Worker_DoWork
            // here.
            worker.DoWork += initProc;
            worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            Running = true;
            worker.RunWorkerAsync(argument);
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RefreshItems();
        }

        /// <summary>
        /// Runs on the worker thread. It uses only the steps and activator passed in e.Argument and
        /// reaches the UI only through ReportProgress.
        /// </summary>
        private static void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arguments = (object[])e.Argument;

            StepList steps = (StepList)arguments[0];
            DocumentModel activator = (DocumentModel)arguments[1];

            BackgroundWorker worker = (BackgroundWorker)sender;

            if (steps == null || steps.Count == 0)
            {
                return;
            }

            // The run starts at the first step for which StepCloner.A returns true with the given
            // status set, or at step 0 when no step does.
            int index = 0;
            for (int i = 0; i < steps.Count; i++)
            {
                if (StepCloner.A(steps[i].StepStatus, new Object[] { StepStatus.CURRENT, StepStatus.ERROR, StepStatus.WARNING, StepStatus.TO_BE_VERIFIED }))
                {
                    index = i;
                    break;
                }
            }

            object errorReportParams = null;

            for (int i = index; i < steps.Count; i++)
            {
                // Cancellation is checked only between steps, so a step already inside Run
                // completes first. e.Cancel makes the completion handler take its Cancelled
                // branch.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    steps[i].StepStatus = StepStatus.RUNNING;
                    // ReportProgress raises Worker_ProgressChanged, which rebuilds the items so
                    // the RUNNING status shows.
                    worker.ReportProgress(0);

                    ActionResponse rsp = steps[i].Run(activator);

                    // A true result stops the run and keeps the status that HandleResponse set.
                    // Otherwise the step is marked FINISHED and the loop moves on.
                    if (HandleResponse(rsp, steps[i], activator, out errorReportParams))
                    {
                        e.Result = errorReportParams;
                        break;
                    }

                    steps[i].StepStatus = StepStatus.FINISHED;
                    worker.ReportProgress(0);
                }
                catch (ActionResponseException exp)
                {
                    // The return value is ignored here because any exception ends the run.
                    HandleResponse(exp.A(), steps[i], activator, out errorReportParams);
                    e.Result = errorReportParams;
                    break;
                }
                catch (Exception exp)
                {
                    // Any other exception becomes an OTHER_ERROR response carrying its message,
                    // which HandleResponse marks as ERROR.
                    HandleResponse(new ActionResponse(ActionResponseStatus.OTHER_ERROR, exp.Message), steps[i], activator, out errorReportParams);
                    e.Result = errorReportParams;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true for the error group, WARNING and SERVER_SIDE_ASSERT_FAILED, setting the
        /// step to ERROR, WARNING or TO_BE_VERIFIED. Any other status leaves the step unchanged and
        /// errorReportParams null, and returns false so the run continues.
        /// </summary>
        private static bool HandleResponse(ActionResponse rsp, Step step, DocumentModel activator, out object errorReportParams)
        {
            errorReportParams = null;

            switch (rsp.B())
            {
                case ActionResponseStatus.CLIENT_SIDE_ASSERT_FAILED:
                case ActionResponseStatus.BAD_ACTIVATOR:
                case ActionResponseStatus.OTHER_ERROR:
                case ActionResponseStatus.SERVER_ASSERT_FAILED:
                    step.StepStatus = StepStatus.ERROR;
                    // Only the error group also passes rsp.a() to the activator; the other two
                    // cases take rsp.b() as their output instead.
                    activator.A(rsp.a());
                    errorReportParams = rsp.a();
                    return true;
                case ActionResponseStatus.WARNING:
                    step.StepStatus = StepStatus.WARNING;
                    errorReportParams = rsp.b();
                    return true;
                case ActionResponseStatus.SERVER_SIDE_ASSERT_FAILED:
                    step.StepStatus = StepStatus.TO_BE_VERIFIED;
                    errorReportParams = rsp.b();
                    return true;
            }

            return false;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The items are rebuilt first so that the final step statuses show whatever the
            // outcome.
            RefreshItems();

            if (e.Cancelled)
            {
                Running = false;
                return;
            }

            // For StepEventArgs and ActionReport results the method returns before Running is
            // cleared, so Running stays true until Stop or a later run sets it.
            if (e.Result is StepEventArgs)
            {
                if (resultHandler != null)
                {
                    resultHandler(this, (StepEventArgs)e.Result);
                }

                return;
            }

            if (e.Result is ActionReport)
            {
                return;
            }

            Running = false;
            // A string result is shown as it is and an Exception by its Message. Any other result
            // ends without a message, including null from a run where every step finished.
            if (e.Result is Exception || e.Result is string)
            {
                string message = e.Result as string ?? ((Exception)e.Result).Message;
                MessageBox.Show(owner, message, AppInfo.A().a(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Run(DocumentModel activator)
        {
            // The current stepList reference is captured now, so a list assigned to Steps
            // afterwards does not affect this run, even if StartWorker defers the start.
            object[] args = new object[] { stepList, activator };

            StartWorker(args, Worker_DoWork);
        }

        public void Stop()
        {
            if (worker != null && worker.IsBusy)
            {
                worker.CancelAsync();
            }

            // Running is cleared at once without waiting for the worker. If the worker sees the
            // cancellation, its completion handler clears Running again.
            Running = false;
        }

        public void SetActiveStep(Step activeStep)
        {
            // A null step, or a missing or empty list, returns without rebuilding the items.
            if (activeStep == null || stepList == null || stepList.Count == 0)
                return;

            for (int i = 0; i < stepList.Count; i++)
            {
                if (StepCloner.A(stepList[i].StepStatus, new object[] { StepStatus.CURRENT, StepStatus.WARNING, StepStatus.ERROR, StepStatus.TO_BE_VERIFIED}))
                    stepList[i].StepStatus = StepStatus.PENDING;

                // This check follows the reset in the same pass, so the active step ends CURRENT
                // even if it was just reset to PENDING. If activeStep is not in the list, only the
                // resets happen.
                if (stepList[i] == activeStep)
                    stepList[i].StepStatus = StepStatus.CURRENT;
            }

            RefreshItems();
        }

        public void SelectActivator(KeyValuePair<String, ActionActivator> actionActivator)
        {
        }

        /// <summary>
        /// Steps that are no longer in the list are skipped, and OnChanged runs even when nothing
        /// was removed.
        /// </summary>
        public void RemoveItems(List<ListItem> items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                int ind = stepList.IndexOf((Step)items[i].b());
                if (ind >= 0)
                {
                    stepList.RemoveAt(ind);
                }
            }

            OnChanged();
        }

        /// <summary>
        /// Puts the selected step references, not copies, into a new StepList and hands it to the
        /// ActivatorRegistry instance. The controller's own list is unchanged.
        /// </summary>
        public void CopyItems(List<ListItem> items)
        {
            StepList copiedSteps = new StepList();

            foreach (ListItem item in items)
            {
                copiedSteps.Add((Step)item.b());
            }

            ActivatorRegistry.GetInstance().SetSteps(copiedSteps);
        }

        /// <summary>
        /// Appends whatever CloneSteps returns through AddSteps, so pasted steps go to the end of
        /// the list.
        /// </summary>
        public void Paste()
        {
            AddSteps(ActivatorRegistry.GetInstance().CloneSteps());
        }

        /// <summary>
        /// The return value tells whether any items were given, and OnChanged runs even for an
        /// empty list.
        /// </summary>
        public bool CloneSteps(List<ListItem> items)
        {
            // Clones go to the end of the list, as pasted steps do.
            foreach (ListItem item in items)
            {
                stepList.Add(StepCloner.A((Step)item.b()));
            }

            OnChanged();

            return items.Count > 0;
        }

        /// <summary>
        /// Appends the steps in enumeration order and refreshes once at the end rather than once
        /// per step. stepList must be non-null here.
        /// </summary>
        public void AddSteps(StepList steps)
        {
            foreach (Step step in steps)
            {
                stepList.Add(step);
            }

            OnChanged();
        }

        private void OnChanged()
        {
            if (CurrentActivator != null)
            {
                CurrentActivator.Changed = true;
            }

            RefreshItems();
        }

        /// <summary>
        /// Rebuilds the whole item array from scratch, with one StepItem per step in list order.
        /// </summary>
        public void RefreshItems()
        {
            if (stepList == null)
            {
                base.A(false, new ListItem[0]);
                return;
            }

            ListItem[] steps = new ListItem[stepList.Count];
            int ind = 0;

            foreach (var step in stepList)
            {
                StepItem stepTreeItem = new StepItem(step);
                steps[ind++] = stepTreeItem;
            }

            base.A(false, steps);
        }

        /// <summary>
        /// type must have a public parameterless constructor and derive from Step. Otherwise
        /// GetConstructor returns null and the Invoke call fails, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void AddStep(System.Type type)
        {
            System.Reflection.ConstructorInfo constructorInfo = type.GetConstructor(new Type[0]);
            Step step = (Step)constructorInfo.Invoke(new object[0]);

            this.AddStep(step);
        }

        public void AddStep(Step step)
        {
            stepList.Add(step);

            OnChanged();
        }

        /// <summary>
        /// Items are handled front to back, so adjacent selections given in list order keep their
        /// order: steps at 2 and 3 move to 1 and then 2. A step already at index 0, or one not in
        /// the list, returns false.
        /// </summary>
        public bool MoveUp(List<ListItem> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int ind = stepList.IndexOf((Step)items[i].b());

                if (ind <= 0)
                {
                    return false;
                }

                Step step = stepList[ind];
                stepList.RemoveAt(ind);
                stepList.Insert(ind - 1, step);
            }

            OnChanged();

            return true;
        }

        /// <summary>
        /// Items are handled back to front for the same reason: in a list of four, the step at 2
        /// moves to 3 first, then the step at 1 moves to 2. The last step, or one not in the list,
        /// returns false.
        /// </summary>
        public bool MoveDown(List<ListItem> items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                int ind = stepList.IndexOf((Step)items[i].b());

                if (ind < 0 || ind >= stepList.Count - 1)
                {
                    return false;
                }

                Step step = stepList[ind];
                stepList.RemoveAt(ind);
                stepList.Insert(ind + 1, step);
            }

            OnChanged();

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns imageList, so disposing it also releases the images.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the image list from this class's resources and sets key names for seven of its
        /// images, taking the names from Strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepController));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Strings.Text111())));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, Strings.Text113());
            this.imageList.Images.SetKeyName(1, Strings.Text114());
            this.imageList.Images.SetKeyName(2, Strings.Text115());
            this.imageList.Images.SetKeyName(3, Strings.Text116());
            this.imageList.Images.SetKeyName(4, Strings.Text117());
            this.imageList.Images.SetKeyName(5, Strings.Text118());
            this.imageList.Images.SetKeyName(6, Strings.Text119());
        }
    }
}

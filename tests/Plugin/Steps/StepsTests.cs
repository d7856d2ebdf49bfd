using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Editors;
using App.Text;
using a;
using F;
using Renrorix.Bookmark.Actions;
using Renrorix.Bookmark.Actions.Steps;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;
using Xunit;
using static Tests.Helpers;

namespace Tests.Plugin.Steps
{
    /// <summary>A step that answers a given response (or throws) and counts its runs.</summary>
    public class ResponseStep : Step
    {
        public ActionResponseStatus Status = ActionResponseStatus.OK;
        public string Message;
        public bool Throws;
        public int Runs;

        /// <summary>
        /// Runs is counted before the throw, so a step that throws still counts as run.
        /// </summary>
        public override ActionResponse Run(DocumentModel model)
        {
            Runs++;
            if (Throws) throw new InvalidOperationException(Message);
            return new ActionResponse(Status, Message);
        }
    }

    /// <summary>
    /// Runs the UI on the test's thread: pumps messages, runs what the step runner's worker posts
    /// back (Mono's WinForms context would post it to whichever thread first made one) and answers
    /// message boxes with Yes, keeping their text.
    /// </summary>
    public sealed class Ui : SynchronizationContext, IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<KeyValuePair<SendOrPostCallback, object>> posted = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        /// <summary>
        /// Read while the field initialisers run, before the constructor installs this context, so
        /// Dispose puts back whatever the test thread had.
        /// </summary>
        private readonly SynchronizationContext previous = Current;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Ui()
        {
            SetSynchronizationContext(this);
            timer.Tick += delegate
            {
                // Copied to an array first, because answering a box closes it and so changes
                // OpenForms during the loop.
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    // Only forms with a non-public msgbox_text field are treated as message boxes;
                    // any other form is left alone.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // An answered box keeps its DialogResult until it closes, so this check stops
                    // a later tick from recording its text twice.
                    if (text == null || !form.Visible || form.DialogResult != DialogResult.None) continue;
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Only Post is overridden. Posted callbacks wait in the queue and run only inside Until,
        /// on the test thread, one per pass.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            // The worker thread posts while Until dequeues on the test thread, hence the lock.
            lock (posted) posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
        }

        public void Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails the test after 15 seconds instead of hanging. The check sits inside the
                // loop, so a condition that is already true never reaches it.
                Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
                Application.DoEvents();
                KeyValuePair<SendOrPostCallback, object>? next = null;
                // The callback is dequeued under the lock but run outside it, so the worker can
                // keep posting while a callback runs.
                lock (posted) if (posted.Count > 0) next = posted.Dequeue();
                if (next.HasValue) next.Value.Key(next.Value.Value);
                else Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            // Restores the context captured at construction. Nested Ui objects must be disposed in
            // reverse order.
            SetSynchronizationContext(previous);
        }
    }

    public class StepsEditorTests
    {
        /// <summary>Opens the activator's steps in an editor tab, as the plug-in does, and gives its steps editor</summary>
        private static StepsEditor OpenTab(ActionEditorForm tab, ActionActivator activator)
        {
            // Only the descriptor's first container is opened.
            tab.SetContainer(new List<StepContainer>(activator.Descriptor.Containers)[0]);
            return Field<StepsEditor>(tab, "stepsEditor");
        }

        private static ActionEditorForm ShowTab(Form form)
        {
            ActionEditorForm tab = new ActionEditorForm { Dock = DockStyle.Fill };
            form.Controls.Add(tab);
            form.Show();
            return tab;
        }

        private static void Select(ActivatorTreeView tree, int index)
        {
            // Cleared first, so that selecting the already selected node still counts as a change
            // of selection.
            tree.SelectedNode = null;
            tree.SelectedNode = tree.Nodes[index];
        }

        private static object NodeValue(ActivatorTreeView tree, int index)
        {
            return ((ListItem)tree.Nodes[index].Tag).GetValue();
        }

        [Fact]
        public void EditingTheStepsShowsInTheTreeAndMarksTheActivatorChanged()
        {
            using (Ui ui = new Ui())
            using (Form form = new Form())
            {
                ActionActivator activator = new ActionActivator();
                StepList steps = activator.Steps;
                StepsEditor editor = OpenTab(ShowTab(form), activator);
                ActivatorTreeView tree = Field<ActivatorTreeView>(editor, "activatorTree");

                // Insert: one step of each kind the menu offers, template steps from its submenu.
                ToolStripDropDownButton insert = Field<ToolStripDropDownButton>(editor, "insertButton");
                // The items are collected while the drop-down is open and clicked only after it is
                // hidden.
                insert.ShowDropDown();
                List<Type> offered = new List<Type>();
                List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();
                foreach (ToolStripMenuItem item in insert.DropDownItems)
                {
                    items.Add(item);
                    foreach (ToolStripMenuItem sub in item.DropDownItems) items.Add(sub);
                }
                insert.HideDropDown();
                foreach (ToolStripMenuItem item in items)
                {
                    // Only items tagged with a step type insert a step; submenu headers have no
                    // such tag and are skipped.
                    if (item.Tag is Type) { offered.Add((Type)item.Tag); item.PerformClick(); }
                }
                // Every template step type and every plain step type must be offered exactly once.
                Assert.Equal(new List<Type>(BookmarkTemplateStep.AvailableSteps).Count + new List<Type>(Step.AvailableSteps).Count, offered.Count);
                Assert.Equal(offered, new List<Step>(steps).ConvertAll(s => s.GetType()));
                Assert.Equal(steps.Count, tree.Nodes.Count);
                Assert.True(activator.Changed);

                // Clone the first step: a copy is added at the end and selected.
                int count = steps.Count;
                Select(tree, 0);
                Field<ToolStripItem>(editor, "cloneButton").PerformClick();
                // The clone is appended, so with count steps before it, it sits at index count.
                Step clone = steps[count];
                Assert.NotSame(steps[0], clone);
                Assert.Equal(steps[0].GetType(), clone.GetType());
                Assert.Same(clone, tree.GetSelectedItems()[0].GetValue());

                // Move the clone up one place.
                Field<ToolStripItem>(editor, "moveUpButton").PerformClick();
                // Moving up from the end swaps it with the step that was last before it.
                Assert.Same(clone, steps[count - 1]);
                Assert.Same(clone, NodeValue(tree, count - 1));

                // Delete asks first, then removes the clone.
                Field<ToolStripItem>(editor, "deleteButton").PerformClick();
                // One confirmation box, answered Yes by Ui.
                Assert.Single(ui.Messages);
                Assert.Equal(count, steps.Count);
                Assert.DoesNotContain(clone, steps);

                // Remove takes the selected step without asking.
                Step first = steps[0];
                Select(tree, 0);
                Field<ToolStripItem>(editor, "removeButton").PerformClick();
                // Still one message, because remove asked nothing.
                Assert.Single(ui.Messages);
                Assert.Equal(count - 1, steps.Count);
                Assert.Same(steps[0], NodeValue(tree, 0));
                Assert.NotSame(first, steps[0]);

                // Copy (Ctrl+C in the tree) then paste (the copy button) adds a copy at the end.
                Select(tree, 0);
                // OnKeyDown is protected, so it is invoked through reflection to deliver Ctrl+C as
                // a key press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                ToolStripItem paste = Field<ToolStripItem>(editor, "copyButton");
                Assert.True(paste.Enabled);
                paste.PerformClick();
                // The remove left count - 1 steps; the paste brings the total back to count, with
                // the copy last.
                Assert.Equal(count, steps.Count);
                Assert.Equal(steps[0].GetType(), steps[count - 1].GetType());
                Assert.NotSame(steps[0], steps[count - 1]);
                Assert.Equal(count, tree.Nodes.Count);
            }
        }

        [Fact]
        public void RunShowsEachStatusStopsAtAFailureResumesThereAndStopEndsARun()
        {
            using (Ui ui = new Ui())
            using (Form form = new Form())
            {
                ActionEditorForm tab = ShowTab(form);
                DocumentModel model = Field<DocumentModel>(tab, "model");
                ActionActivator activator = new ActionActivator();
                StepList steps = activator.Steps;
                SetPropertyStep set = new SetPropertyStep { Name = "a", Value = "1" };
                // With no Name this step fails, giving the ERROR status and the message checked
                // below.
                SetPropertyStep failing = new SetPropertyStep();
                WaitStep wait = new WaitStep { Seconds = 0 };
                steps.Add(set);
                steps.Add(failing);
                steps.Add(wait);
                StepsEditor editor = OpenTab(tab, activator);
                ActivatorTreeView tree = Field<ActivatorTreeView>(editor, "activatorTree");
                StepController controller = Field<StepController>(editor, "controller");
                ToolStripItem run = Field<ToolStripItem>(editor, "runButton");
                ToolStripItem stop = Field<ToolStripItem>(editor, "stopButton");

                run.PerformClick();
                Assert.True(stop.Enabled);
                Assert.False(run.Enabled);
                ui.Until(() => !controller.Running);
                // The run halts at the failure, so the wait step stays PENDING.
                Assert.Equal(new[] { StepStatus.FINISHED, StepStatus.ERROR, StepStatus.PENDING }, new[] { set.StepStatus, failing.StepStatus, wait.StepStatus });
                // Each node's image index is its step's status as an int.
                for (int i = 0; i < steps.Count; i++) Assert.Equal((int)steps[i].StepStatus, tree.Nodes[i].ImageIndex);
                Assert.Equal(new[] { "The step names no property to set." }, ui.Messages);
                Assert.Equal("1", model.GetProperty("a"));
                Assert.True(run.Enabled);
                Assert.False(stop.Enabled);

                // Mended, the next run resumes at the failed step: the first step does not run again.
                model.SetProperty("a", "kept");
                failing.Name = "b";
                run.PerformClick();
                ui.Until(() => !controller.Running);
                Assert.Equal("kept", model.GetProperty("a"));
                Assert.Equal(StepStatus.FINISHED, failing.StepStatus);
                Assert.Equal(StepStatus.FINISHED, wait.StepStatus);

                // Stop ends a run: the running step finishes, the next one does not start.
                WaitStep slow = new WaitStep { Seconds = 1 };
                WaitStep next = new WaitStep { Seconds = 0 };
                // Reuses the tab, along with the run, stop and controller references taken above.
                OpenTab(tab, new ActionActivator { Steps = new StepList { slow, next } });
                run.PerformClick();
                // Stop is pressed only once the slow step is running, so it lands in the middle of
                // a step.
                ui.Until(() => slow.StepStatus == StepStatus.RUNNING);
                stop.PerformClick();
                // Running drops at once; the worker itself ends later, which IsBusy waits for
                // below.
                Assert.False(controller.Running);
                Assert.True(run.Enabled);
                ui.Until(() => slow.StepStatus == StepStatus.FINISHED);
                // Waiting for the worker to end keeps the PENDING check from racing a step that is
                // about to start.
                ui.Until(() => false == IsBusy(controller));
                Assert.Equal(StepStatus.PENDING, next.StepStatus);
            }
        }

        private static bool IsBusy(StepController controller)
        {
            System.ComponentModel.BackgroundWorker worker = Field<System.ComponentModel.BackgroundWorker>(controller, "worker");
            return worker.IsBusy;
        }

        private static void RunSteps(Ui ui, params Step[] steps)
        {
            StepController controller = new StepController(null);
            StepList list = new StepList();
            foreach (Step step in steps) list.Add(step);
            controller.Steps = list;
            controller.Run(new DocumentModel());
            ui.Until(() => !controller.Running);
        }

        /// <summary>
        /// Each non-OK response, and a throw, stops the run: the step after it never runs, and the
        /// message reaches a box.
        /// </summary>
        [Theory]
        [InlineData(ActionResponseStatus.WARNING, false, StepStatus.WARNING)]
        [InlineData(ActionResponseStatus.SERVER_SIDE_ASSERT_FAILED, false, StepStatus.TO_BE_VERIFIED)]
        [InlineData(ActionResponseStatus.OK, true, StepStatus.ERROR)]
        public void RunnerMapsEachResponseToAStepStatus(ActionResponseStatus status, bool throws, StepStatus expected)
        {
            using (Ui ui = new Ui())
            {
                ResponseStep step = new ResponseStep { Status = status, Throws = throws, Message = "why" };
                ResponseStep after = new ResponseStep();
                RunSteps(ui, step, after);
                Assert.Equal(expected, step.StepStatus);
                Assert.Equal(0, after.Runs);
                Assert.Equal(new[] { "why" }, ui.Messages);
            }
        }

        [Fact]
        public void RunStartsFromTheTopWhenNoStepIsLeftUnfinished()
        {
            using (Ui ui = new Ui())
            {
                ResponseStep done = new ResponseStep { StepStatus = StepStatus.FINISHED };
                ResponseStep pending = new ResponseStep();
                RunSteps(ui, done, pending);
                // Both steps run once. With no failed step to resume at, the run starts from the
                // top, even over a FINISHED step.
                Assert.Equal(new[] { 1, 1 }, new[] { done.Runs, pending.Runs });
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using a;
using App.Editors;
using Indexing;
using Localization;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;
using Renrorix.Core.Enums;
using Renrorix.Email.Actions;
using Xunit;
using static Tests.Helpers;

namespace Tests.Plugin.Email
{
    /// <summary>Records the session's five fields as the run model holds them, then changes the value.</summary>
    public class RecordingStep : Step
    {
        /// <summary>
        /// One entry per call, that is per session, failing calls included.
        /// </summary>
        public readonly List<string[]> Seen = new List<string[]>();
        public bool Throws;

        public override ActionResponse Run(DocumentModel model)
        {
            // Index 0 and index 4 are later compared with a domain's name and value.
            Seen.Add(new[] { StringTable.GetString241(), StringTable.GetString242(), StringTable.GetString243(), StringTable.GetString244(), StringTable.GetString245() }.Select(model.GetProperty).ToArray());
            // Throws only after recording, so a failing call is still counted.
            if (Throws) throw new InvalidOperationException("step failed");
            model.SetProperty(StringTable.GetString245(), "done");
            return new ActionResponse(ActionResponseStatus.OK, null);
        }
    }

    public class EmailActivatorTests
    {
        /// <summary>
        /// Two domains with values, then the given step as the only step.
        /// </summary>
        private static EmailActivator TwoDomains(Step step)
        {
            EmailActivator activator = new EmailActivator { HomePage = "http://mail.example/", Key = "mail.example" };
            activator.Domains.Add(new NameValue { Name = "a.example", Value = "one" });
            activator.Domains.Add(new NameValue { Name = "b.example", Value = "two" });
            activator.Steps.Add(step);
            return activator;
        }

        [Fact]
        public void MainTabShowsEditsAndRunsTheActivatorAndAnEditMarksItChanged()
        {
            EmailActivator activator = TwoDomains(new SetPropertyStep { Name = "login" });
            using (Form form = new Form())
            {
                ActivatorEditorPanel panel = new ActivatorEditorPanel();
                form.Controls.Add(panel);
                form.Show();
                panel.OnActivatorSet(activator);
                PropertyGrid grid = Find<PropertyGrid>(panel);
                // The grid's one sibling holds the email-only controls.
                Control emailControls = grid.Parent.Controls.Cast<Control>().Single(c => c != grid);
                EmailActivatorWrapper wrapper = Assert.IsType<EmailActivatorWrapper>(grid.SelectedObject);

                PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(wrapper);
                // The wrapper exposes only these six properties; sorted, since grid order is not
                // tested.
                Assert.Equal(new[] { "Disabled", "DisabledReason", "Domains", "HomePage", "Priorities", "RegisterPage" }, shown.Cast<PropertyDescriptor>().Select(p => p.Name).OrderBy(n => n));
                // The same list instance is handed through, so grid edits land in the activator.
                Assert.Same(activator.Domains, shown["Domains"].GetValue(wrapper));
                Assert.False(activator.Changed);

                shown["RegisterPage"].SetValue(wrapper, "http://mail.example/join");
                // Setting through the descriptor does not raise the grid's event; the event is
                // what marks the activator changed.
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, null) });
                Assert.True(activator.Changed);
                // Reset so each check sees only its own edit.
                activator.Changed = false;
                // Find returns the first TextBox and the first CheckBox, depth-first.
                Find<TextBox>(emailControls).Text = "pop.mail.example";
                Find<CheckBox>(emailControls).Checked = true;
                Assert.Equal("http://mail.example/join", activator.RegisterPage);
                Assert.Equal("pop.mail.example", activator.Server);
                Assert.True(activator.UseFullNameAsLogin);
                Assert.True(activator.Changed);

                // Priorities opens System.Design's string collection editor; its edit in place marks the activator changed.
                activator.Changed = false;
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem priorities = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.Label == "Priorities");
                ServiceContainer services = new ServiceContainer();
                // The collection editor shows its dialog through this service, so the grid's own
                // is supplied.
                services.AddService(typeof(IWindowsFormsEditorService), Field<IWindowsFormsEditorService>(grid, "property_grid_view"));
                WhenShown<Form>(dialog =>
                {
                    Find<TextBox>(dialog).Text = "b.example";
                    dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
                ((UITypeEditor)priorities.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).EditValue((ITypeDescriptorContext)priorities, services, priorities.Value);
                // The typed line replaces the list.
                Assert.Equal(new[] { "b.example" }, activator.Priorities.Cast<string>());
                Assert.True(activator.Changed);

                activator.Path = Path.GetTempFileName();
                activator.Save();
                EmailActivator read = ActivatorFile.Read<EmailActivator>(new FileInfo(activator.Path));
                File.Delete(activator.Path);
                // Save clears Changed.
                Assert.False(activator.Changed);
                Assert.Equal("pop.mail.example", read.Server);
                Assert.Equal(new[] { "a.example|one", "b.example|two" }, read.Domains.Select(d => d.Name + "|" + d.Value));
                Assert.Equal(new[] { "b.example" }, read.Priorities.Cast<string>());
                Assert.Equal("login", Assert.IsType<SetPropertyStep>(read.Steps.Single()).Name);

                Find<Button>(emailControls).PerformClick();
                // The button wraps the existing steps between a ReadMetaStep and a WriteMetaStep.
                Assert.Equal(new[] { typeof(ReadMetaStep), typeof(SetPropertyStep), typeof(WriteMetaStep) }, activator.Steps.Select(s => s.GetType()));
            }
        }

        /// <summary>
        /// Depth-first, first match; null when nothing matches.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Runs the activator and gives the results its sessions logged</summary>
        private static string[] Run(EmailActivator activator)
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            // Trace listeners are process-wide, so the listener is held only around the run.
            Trace.Listeners.Add(listener);
            activator.Run();
            Trace.Listeners.Remove(listener);
            listener.Flush();
            // Keeps the last word of each non-empty line: "x y Success" gives "Success".
            return log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(l.LastIndexOf(' ') + 1)).ToArray();
        }

        [Fact]
        public void RunMakesOneSavedSessionPerDomainWithItsIdentityBetweenTheMetaSteps()
        {
            RecordingStep step = new RecordingStep();
            EmailActivator activator = TwoDomains(step);

            // One result per domain.
            Assert.Equal(new[] { "Success", "Success" }, Run(activator));

            Assert.Equal(new[] { "a.example|one", "b.example|two" }, step.Seen.Select(f => f[0] + "|" + f[4]));
            // Run wraps the steps the same way the button does.
            Assert.Equal(new[] { typeof(ReadMetaStep), typeof(RecordingStep), typeof(WriteMetaStep) }, activator.Steps.Select(s => s.GetType()));
            foreach (string[] fields in step.Seen)
            {
                // The second field parses as a number of at least 100, and none of the five is
                // empty.
                Assert.True(int.Parse(fields[1]) >= 100);
                Assert.DoesNotContain(fields, string.IsNullOrEmpty);
            }
        }

        [Fact]
        public void AFailingStepEndsTheSessionAndADisabledActivatorMakesNone()
        {
            RecordingStep step = new RecordingStep { Throws = true };
            RecordingStep after = new RecordingStep();
            EmailActivator activator = TwoDomains(step);
            activator.Steps.Add(after);

            // A throw fails only its own session: the next domain still runs, and the step after
            // the failing one never does.
            Assert.Equal(new[] { "Failed", "Failed" }, Run(activator));
            Assert.Equal(2, step.Seen.Count);
            Assert.Empty(after.Seen);

            activator.Disabled = true;
            // A disabled activator logs nothing and never calls its steps.
            Assert.Empty(Run(activator));
            Assert.Equal(2, step.Seen.Count);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using a;
using App.Editors;
using Indexing;
using Localization;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;
using Renrorix.Core.Enums;
using Renrorix.Email.Actions;
using Xunit;

namespace Tests.Plugin.Email
{
    /// <summary>Records the domain and value fields it finds in the run model, then changes the value.</summary>
    public class RecordingStep : Step
    {
        public readonly List<string> Seen = new List<string>();
        public bool Throws;

        public override ActionResponse Run(DocumentModel model)
        {
            Seen.Add(model.GetProperty(StringTable.GetString241()) + "|" + model.GetProperty(StringTable.GetString245()));
            if (Throws) throw new InvalidOperationException("step failed");
            model.SetProperty(StringTable.GetString245(), "done");
            return new ActionResponse(ActionResponseStatus.OK, null);
        }
    }

    public class EmailActivatorTests
    {
        private static EmailActivator TwoDomains(Step step)
        {
            EmailActivator activator = new EmailActivator { HomePage = "http://mail.example/", Key = "mail.example" };
            activator.Domains.Add(new NameValue { Name = "a.example", Value = "one" });
            activator.Domains.Add(new NameValue { Name = "b.example", Value = "two" });
            activator.Steps.Add(step);
            return activator;
        }

        private static string Field(EmailActivatorSession session, string name)
        {
            return session.Fields.Single(f => f.Name == name).Value;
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
                Control emailControls = grid.Parent.Controls.Cast<Control>().Single(c => c != grid);
                EmailActivatorWrapper wrapper = Assert.IsType<EmailActivatorWrapper>(grid.SelectedObject);

                PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(wrapper);
                Assert.Equal(new[] { "Disabled", "DisabledReason", "Domains", "HomePage", "Priorities", "RegisterPage" }, shown.Cast<PropertyDescriptor>().Select(p => p.Name).OrderBy(n => n));
                Assert.Same(activator.Domains, shown["Domains"].GetValue(wrapper));
                Assert.False(activator.Changed);

                shown["RegisterPage"].SetValue(wrapper, "http://mail.example/join");
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(grid.SelectedGridItem, null) });
                Assert.True(activator.Changed);
                activator.Changed = false;
                Find<TextBox>(emailControls).Text = "pop.mail.example";
                Find<CheckBox>(emailControls).Checked = true;
                Assert.Equal("http://mail.example/join", activator.RegisterPage);
                Assert.Equal("pop.mail.example", activator.Server);
                Assert.True(activator.UseFullNameAsLogin);
                Assert.True(activator.Changed);

                activator.Priorities.Add("b.example");
                activator.Path = System.IO.Path.GetTempFileName();
                activator.Save();
                EmailActivator read = ActivatorFile.Read<EmailActivator>(new System.IO.FileInfo(activator.Path));
                System.IO.File.Delete(activator.Path);
                Assert.False(activator.Changed);
                Assert.Equal("pop.mail.example", read.Server);
                Assert.Equal(new[] { "a.example|one", "b.example|two" }, read.Domains.Select(d => d.Name + "|" + d.Value));
                Assert.Equal(0, read.GetPriority("b.example"));
                Assert.Equal("login", Assert.IsType<SetPropertyStep>(read.Steps.Single()).Name);

                Find<Button>(emailControls).PerformClick();
                Assert.Equal(new[] { typeof(ReadMetaStep), typeof(SetPropertyStep), typeof(WriteMetaStep) }, activator.Steps.Select(s => s.GetType()));
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void RunMakesOneSavedSessionPerDomainWithItsIdentityBetweenTheMetaSteps()
        {
            RecordingStep step = new RecordingStep();
            EmailActivator activator = TwoDomains(step);

            List<EmailActivatorSession> sessions = activator.Run();

            Assert.Equal(new[] { "a.example", "b.example" }, sessions.Select(s => s.Options.GetUserName()));
            Assert.Equal(new[] { "a.example|one", "b.example|two" }, step.Seen);
            Assert.Equal(new[] { typeof(ReadMetaStep), typeof(RecordingStep), typeof(WriteMetaStep) }, activator.Steps.Select(s => s.GetType()));
            foreach (EmailActivatorSession session in sessions)
            {
                Assert.Equal(5, session.Fields.Count);
                Assert.Equal(session.Options.GetUserName(), Field(session, StringTable.GetString241()));
                Assert.True(int.Parse(Field(session, StringTable.GetString242())) >= 100);
                Assert.False(string.IsNullOrEmpty(Field(session, StringTable.GetString243())));
                Assert.False(string.IsNullOrEmpty(Field(session, StringTable.GetString244())));
                Assert.Equal("done", Field(session, StringTable.GetString245()));
                Assert.Equal(ActivationResult.Success.ToString(), session.SummaryParts[2]);
            }
        }

        [Fact]
        public void AFailingStepEndsTheSessionBeforeTheWriteStepAndADisabledActivatorMakesNone()
        {
            RecordingStep step = new RecordingStep { Throws = true };
            EmailActivator activator = TwoDomains(step);

            List<EmailActivatorSession> sessions = activator.Run();

            Assert.Equal(2, step.Seen.Count);
            Assert.Equal("one", Field(sessions[0], StringTable.GetString245()));
            Assert.Equal(ActivationResult.Failed.ToString(), sessions[0].SummaryParts[2]);

            activator.Disabled = true;
            Assert.Empty(activator.Run());
            Assert.Equal(2, step.Seen.Count);
        }
    }
}

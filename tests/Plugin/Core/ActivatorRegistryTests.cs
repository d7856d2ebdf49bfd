using System;
using System.Collections.Generic;
using System.IO;
using App.Editors;
using Renrorix.Bookmark.Actions;
using Renrorix.Core.Actions;
using Renrorix.Core.Actions.Steps;
using Renrorix.Email.Actions;
using Xunit;

namespace Tests.Plugin.Core
{
    /// <summary>
    /// The process-wide registry over activator files in a scratch data folder (PLUGIN_DATA_DIR).
    /// Tests that use the registry or that setting share this collection, so they do not run at once.
    /// </summary>
    [Collection("ActivatorRegistry")]
    public class ActivatorRegistryTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N"));
        private readonly ActivatorRegistry registry = ActivatorRegistry.GetInstance();

        public ActivatorRegistryTests()
        {
            // Set before the registry is used, so its files go to this test's folder.
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", folder);
            // The registry is process-wide; clearing it here and in Dispose keeps other tests'
            // entries out.
            registry.ClearActivators();
        }

        public void Dispose()
        {
            registry.ClearActivators();
            Environment.SetEnvironmentVariable("PLUGIN_DATA_DIR", null);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private string BookmarkFile(string key)
        {
            return Path.Combine(folder, "Bookmarks", key + Strings.Text110());
        }

        [Fact]
        public void ActivatorsAreCreatedCopiedRemovedChangedSavedAndReadBack()
        {
            registry.CreateBookmark("http://www.example.com/");
            registry.CreateBookmark("http://example.com");
            registry.CreateEmail("http://mail.example.org/");
            Dictionary<string, BaseActivator> activators = registry.GetActivators();
            string second = "example.com" + Strings.Text241() + "0";
            Assert.Equal(new[] { "example.com", second, "mail.example.org" }, activators.Keys);
            Assert.True(File.Exists(BookmarkFile("example.com")));
            Assert.True(File.Exists(Path.Combine(folder, "Email", "mail.example.org" + Strings.Text240())));

            ActionActivator first = (ActionActivator)activators["example.com"];
            first.Steps.Add(new SetPropertyStep { Name = "login", Value = "one" });
            // The copy gets its own step objects, so editing one activator's steps leaves the
            // other's alone.
            registry.AddBookmark(first, "http://copy.example.net/");
            ActionActivator copy = (ActionActivator)activators["copy.example.net"];
            Assert.NotSame(first.Steps[0], copy.Steps[0]);
            Assert.Equal("one", ((SetPropertyStep)copy.Steps[0]).Value);
            Assert.Equal("http://copy.example.net/", copy.HomePage);

            // Removal drops both the entry and its file.
            registry.RemoveActivator(activators[second]);
            Assert.False(File.Exists(BookmarkFile(second)));
            Assert.False(activators.ContainsKey(second));

            first.RegisterPage = "http://example.com/register";
            first.Changed = true;
            registry.SaveAll();
            Assert.False(first.Changed);
            copy.RegisterPage = "http://copy.example.net/unsaved";
            copy.Changed = true;
            // MarkAllSaved clears Changed without writing: after the reload, copy's RegisterPage
            // is still null.
            registry.MarkAllSaved();
            Assert.False(copy.Changed);

            // Clearing drops the entries; GetActivators then reads the files back in no set order,
            // hence the sorted set.
            registry.ClearActivators();
            Dictionary<string, BaseActivator> read = registry.GetActivators();
            Assert.Equal(new[] { "copy.example.net", "example.com", "mail.example.org" }, new SortedSet<string>(read.Keys));
            Assert.Equal("http://mail.example.org/", Assert.IsType<EmailActivator>(read["mail.example.org"]).HomePage);
            // The key is taken again after the reload, so the next key gets suffix 0.
            Assert.Equal("mail.example.org" + Strings.Text241() + "0", registry.MakeUniqueKey("http://mail.example.org/"));
            ActionActivator readFirst = (ActionActivator)read["example.com"];
            Assert.Equal("http://example.com/register", readFirst.RegisterPage);
            Assert.Equal("one", ((SetPropertyStep)readFirst.Steps[0]).Value);
            // The read path is compared with backslashes turned into '/'.
            Assert.Equal(BookmarkFile("example.com"), readFirst.Path.Replace('\\', '/'));
            Assert.Null(((ActionActivator)read["copy.example.net"]).RegisterPage);
        }

        [Fact]
        public void UniqueKeyCountsPastEveryTakenKey()
        {
            registry.CreateBookmark("http://site.example/");
            registry.CreateBookmark("http://www.site.example");
            Assert.True(registry.HasKey("https://site.example/"));
            // Both bookmarks map to site.example, so suffix 0 is already taken and the next one is
            // 1. HasKey ignores the https scheme.
            Assert.Equal("site.example" + Strings.Text241() + "1", registry.MakeUniqueKey("site.example"));
        }

        [Fact]
        public void RemoveOfAMissingFileStillDropsTheEntry()
        {
            registry.CreateBookmark("http://gone.example/");
            BaseActivator gone = registry.GetActivators()["gone.example"];
            // The file is deleted outside the registry, and RemoveActivator must still not throw.
            File.Delete(gone.Path);
            registry.RemoveActivator(gone);
            Assert.False(registry.GetActivators().ContainsKey("gone.example"));
        }

        [Fact]
        public void ClonedStepsAreIndependentOfTheStoredList()
        {
            StepList steps = new StepList();
            steps.Add(new SetPropertyStep { Name = "login", Value = "stored" });
            registry.SetSteps(steps);
            ((SetPropertyStep)registry.CloneSteps()[0]).Value = "edited";
            registry.CloneSteps().Add(new WaitStep());
            // Neither the edit nor the added step reached the stored list, because each CloneSteps
            // call returns new steps.
            StepList again = registry.CloneSteps();
            Assert.Single(again);
            Assert.Equal("stored", ((SetPropertyStep)again[0]).Value);
            // A null stored list clones to null.
            registry.SetSteps(null);
            Assert.Null(registry.CloneSteps());
        }
    }
}

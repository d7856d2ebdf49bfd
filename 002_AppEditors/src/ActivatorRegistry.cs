/*
 * Keeps one process-wide registry of activators keyed by string. The registry is filled lazily,
 * under a lock, from two registration sources, then grows as new bookmark or email activators are
 * created. Each creation method picks a free key with MakeUniqueKey, builds a file path from a
 * folder, the key and a suffix, calls Save, and only then adds the entry to the dictionary.
 * Removal deletes the file and then the entry. Separately, the registry holds one step list that
 * can be set, checked and cloned step by step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Renrorix.Core.Actions;
using Renrorix.Core.Interfaces;
using SP = Renrorix.Core.Interfaces.AddTab;
using Renrorix.Core.Actions.Steps;
using Renrorix.Bookmark;
using Renrorix.Bookmark.Actions;
using App.Text;

namespace App.Editors
{
    public class ActivatorRegistry
    {
        /// <summary>
        /// Set by SetSteps and read by CloneSteps and HasSteps; null means no steps have been set.
        /// </summary>
        private StepList _steps;

        /// <summary>
        /// Null until the first GetActivators call, and null again after ClearActivators;
        /// HasActivators reports which of these states it is in.
        /// </summary>
        private Dictionary<string, BaseActivator> _activators = null;

        /// <summary>
        /// The single instance handed out by GetInstance; the private constructor keeps other code
        /// from creating more.
        /// </summary>
        private static ActivatorRegistry _current = null;

        private readonly object m_syncRoot = new object();

        private ActivatorRegistry() { }

        /// <summary>
        /// Reports whether the dictionary has been built without building it, so callers can avoid
        /// triggering a load.
        /// </summary>
        internal bool HasActivators()
        {
            return (this._activators != null);
        }

        internal Dictionary<string, BaseActivator> GetActivators()
        {
            lock (m_syncRoot)
            {
                // Entries from both sources go into one dictionary, so keys must differ across the
                // two sources, because Add throws on a duplicate key.
                if (this._activators == null)
                {
                    this._activators = new Dictionary<string, BaseActivator>();
                    foreach (KeyValuePair<string, ActionActivator> activa in global::Registration.ActivatorRegistry.A().c())
                    {
                        this._activators.Add(activa.Key, activa.Value);
                    }
                    foreach (KeyValuePair<string, Renrorix.Email.Actions.EmailActivator> activa in global::Registration.ActivatorRegistry.A().EmailActivators())
                    {
                        this._activators.Add(activa.Key, activa.Value);
                    }
                }
                return this._activators;
            }
        }

        internal void ClearActivators()
        {
            lock (m_syncRoot)
            {
                // After this, the next GetActivators call rebuilds the dictionary from the two
                // registration sources.
                this._activators = null;
            }
        }

        public static ActivatorRegistry GetInstance()
        {
            if (_current == null)
            {
                _current = new ActivatorRegistry();
            }
            return _current;
        }

        public void CreateBookmark(string homePage)
        {
            ActionActivator a = new ActionActivator();
            this.NewActivator(ref a, homePage);
        }

        public void CreateEmail(string homePage)
        {
            Renrorix.Email.Actions.EmailActivator a = new Renrorix.Email.Actions.EmailActivator();
            // Email activators use the folder from AppShell.D() and the Strings.Text240 suffix,
            // while NewActivator uses another folder and Strings.Text110. The trailing backslash
            // is trimmed so that exactly one separator joins folder and key.
            a.Folder = global::f.AppShell.D().FullName;
            a.HomePage = homePage;
            a.Key = this.MakeUniqueKey(homePage);
            a.Path = global::f.AppShell.D().FullName.TrimEnd(new char[] { '\\' }) + '\\' + a.Key + Strings.Text240();
            // Save runs before the entry is added, so if it throws, nothing is registered.
            a.Save();
            this.GetActivators().Add(a.Key, a);
        }

        /// <summary>
        /// Starts from the value KeyNormalizer.a returns for homePage, then appends Strings.Text241
        /// plus a counter starting at 0 until the key is free. For example, if base and base+sep+0
        /// are both taken, it returns base+sep+1. It calls GetActivators, so the dictionary is
        /// loaded if needed.
        /// </summary>
        public string MakeUniqueKey(string homePage)
        {
            string bmName = global::h.KeyNormalizer.a(homePage);
            string ret = bmName;
            int i = 0;
            while (this.GetActivators().ContainsKey(ret))
            {
                ret = bmName + Strings.Text241() + i;
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Checks only the unsuffixed key, so a suffixed key made by MakeUniqueKey is not found
        /// here.
        /// </summary>
        public bool HasKey(string homePage)
        {
            string bmName = global::h.KeyNormalizer.a(homePage);
            return this.GetActivators().ContainsKey(bmName);
        }

        /// <summary>
        /// Only ActionActivator arguments are handled, and any other BaseActivator is ignored. The
        /// object registered is the one returned by KeyNormalizer.A, not k itself.
        /// </summary>
        public void AddBookmark(BaseActivator k, string homePage)
        {
            if (k is ActionActivator)
            {
                ActionActivator newAct = global::h.KeyNormalizer.A((ActionActivator)k);
                this.NewActivator(ref newAct, homePage);
            }
        }

        /// <summary>
        /// The key must be chosen before Path is built, because Path embeds it.
        /// </summary>
        private void NewActivator(ref ActionActivator a, string homePage)
        {
            a.Folder = global::Registration.ActivatorRegistry.F().FullName;
            a.HomePage = homePage;
            a.Key = this.MakeUniqueKey(homePage);
            a.Path = global::Registration.ActivatorRegistry.F().FullName.TrimEnd(new char[] { '\\' }) + '\\' + a.Key + Strings.Text110();
            a.Properties.Language = global::h.KeyNormalizer.A(homePage);

            a.Save();
            this.GetActivators().Add(a.Key, a);
        }

        /// <summary>
        /// The dictionary entry is removed even when the file is already gone; the lookup uses
        /// k.Key as it is at the time of the call.
        /// </summary>
        public void RemoveActivator(BaseActivator k)
        {
            FileInfo fi = new FileInfo(k.Path);
            if (fi.Exists)
            {
                fi.Delete();
            }
            if (this.GetActivators().ContainsKey(k.Key))
            {
                this.GetActivators().Remove(k.Key);
            }
        }

        public void SaveAll()
        {
            foreach (KeyValuePair<string, BaseActivator> o in this.GetActivators())
            {
                o.Value.Save();
            }
        }

        /// <summary>
        /// Clears every Changed flag without writing anything; the plugin uses this when the user
        /// declines to save.
        /// </summary>
        public void MarkAllSaved()
        {
            foreach (KeyValuePair<string, BaseActivator> o in this.GetActivators())
            {
                o.Value.Changed = false;
            }
        }

        public void SetSteps(StepList steps)
        {
            this._steps = steps;
        }

        /// <summary>
        /// Returns null when no list was set. Otherwise it returns a new StepList holding
        /// StepCloner.A's result for each step, in the original order.
        /// </summary>
        public StepList CloneSteps()
        {
            if (this._steps == null)
            {
                return null;
            }
            StepList ret = new StepList();
            foreach (Step step in this._steps)
            {
                ret.Add(global::E.StepCloner.A(step));
            }
            return ret;
        }

        public bool HasSteps()
        {
            return !(this._steps == null);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using Renrorix.Bookmark.Actions;
using Renrorix.Core.Actions;
using Renrorix.Core.Options;
using Renrorix.Email.Actions;

namespace Registration
{
    /// <summary>
    /// The stored data of the plug-in: the bookmark and e-mail activator files, the category unions and the
    /// options. All lie under the data folder, the PLUGIN_DATA_DIR setting (environment variable),
    /// by default the user's application data folder.
    /// </summary>
    public class ActivatorRegistry
    {
        private static readonly ActivatorRegistry instance = new ActivatorRegistry();

        private CategoryUnionList unions;

        private ActivatorRegistry() { }

        public static ActivatorRegistry A()
        {
            return instance;
        }

        public static ActivatorRegistry GetInstance()
        {
            return instance;
        }

        /// <summary>The folder of that name under the data folder, made when missing</summary>
        internal static DirectoryInfo DataFolder(string name)
        {
            string root = Environment.GetEnvironmentVariable("PLUGIN_DATA_DIR");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Renrorix");
            }
            return Directory.CreateDirectory(Path.Combine(root, name));
        }

        /// <summary>Folder of the bookmark activators</summary>
        public static DirectoryInfo F()
        {
            return DataFolder("Bookmarks");
        }

        /// <summary>The bookmark activators stored in their folder, by key (the file name less its extension)</summary>
        public IEnumerable<KeyValuePair<string, ActionActivator>> c()
        {
            return Read<ActionActivator>(F(), App.Text.Strings.Text110());
        }

        /// <summary>The e-mail activators stored in their folder, by key</summary>
        public IEnumerable<KeyValuePair<string, EmailActivator>> EmailActivators()
        {
            return Read<EmailActivator>(f.AppShell.D(), App.Text.Strings.Text240());
        }

        private static IEnumerable<KeyValuePair<string, T>> Read<T>(DirectoryInfo folder, string extension) where T : BaseActivator
        {
            foreach (FileInfo file in folder.GetFiles("*" + extension))
            {
                T activator = ActivatorFile.Read<T>(file);
                activator.Path = file.FullName;
                activator.Folder = file.DirectoryName;
                activator.Key = file.Name.Substring(0, file.Name.Length - extension.Length);
                yield return new KeyValuePair<string, T>(activator.Key, activator);
            }
        }

        /// <summary>The category unions, read from their folder on the first call, in the order of their file names</summary>
        public CategoryUnionList D()
        {
            // The category editor reads them on a worker and on the window's thread at once.
            lock (this)
            {
                if (unions == null)
                {
                    unions = new CategoryUnionList();
                    FileInfo[] files = DataFolder("Categories").GetFiles("*.xml");
                    // Paging through the unions needs the same order on every read.
                    Array.Sort(files, (x, y) => string.CompareOrdinal(x.Name, y.Name));
                    foreach (FileInfo file in files)
                    {
                        CategoryUnion union = ActivatorFile.Read<CategoryUnion>(file);
                        union.Path = file.FullName;
                        unions.Add(union);
                    }
                }
                return unions;
            }
        }

        /// <summary>Forgets the unions read so far, so that the next call to D() reads them from their files again</summary>
        public void ReloadUnions()
        {
            lock (this)
            {
                unions = null;
            }
        }

        /// <summary>Adds and saves a new category union named by the text</summary>
        public CategoryUnion a(string text)
        {
            // The unions are read before the new file is written, so it is listed once.
            CategoryUnionList list = D();
            CategoryUnion union = new CategoryUnion();
            union.Name = text;
            union.Path = Path.Combine(DataFolder("Categories").FullName, text + ".xml");
            union.Save();
            list.Add(union);
            return union;
        }

        /// <summary>The options file's accounts and mail accounts; none while there is no file</summary>
        public PluginOptions GetOptions()
        {
            FileInfo file = new FileInfo(Path.Combine(DataFolder(string.Empty).FullName, "Options.xml"));
            return file.Exists ? ActivatorFile.Read<PluginOptions>(file) : new PluginOptions();
        }
    }
}

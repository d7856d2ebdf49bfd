using System.IO;
using Renrorix.Bookmark.Actions;
using Renrorix.Core.Actions;

namespace h
{
    /// <summary>What an activator takes from its home page: its key and language; and copies of activators</summary>
    public static class KeyNormalizer
    {
        /// <summary>The key: the home page's host and path without scheme, "www." and trailing slash, fit for a file name</summary>
        public static string a(string homePage)
        {
            string key = homePage.Trim().ToLower();
            int scheme = key.IndexOf("://");
            if (scheme >= 0)
            {
                key = key.Substring(scheme + 3);
            }
            if (key.StartsWith("www."))
            {
                key = key.Substring(4);
            }
            key = key.TrimEnd('/');
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                key = key.Replace(c, '_');
            }
            return key.Replace('\\', '_').Replace('/', '_');
        }

        /// <summary>A copy sharing nothing with the original, not yet in a folder</summary>
        public static ActionActivator A(ActionActivator activator)
        {
            return ActivatorFile.Copy(activator);
        }

        /// <summary>The language that the home page's zone (its last two characters) tells</summary>
        public static ActionLanguage A(string homePage)
        {
            string zone = homePage.TrimEnd('/');
            zone = zone.Substring(System.Math.Max(0, zone.Length - 2));
            if (zone == App.Text.Strings.Text124() || zone == App.Text.Strings.Text125() || zone == App.Text.Strings.Text126() || zone == App.Text.Strings.Text127())
                return ActionLanguage.English;
            if (zone == App.Text.Strings.Text128()) return ActionLanguage.Japanese;
            if (zone == App.Text.Strings.Text129()) return ActionLanguage.German;
            if (zone == App.Text.Strings.Text130()) return ActionLanguage.Italian;
            if (zone == App.Text.Strings.Text131()) return ActionLanguage.French;
            if (zone == App.Text.Strings.Text132()) return ActionLanguage.Spanish;
            if (zone == App.Text.Strings.Text133()) return ActionLanguage.Chinese;
            return ActionLanguage.Unknown;
        }
    }
}

/*
 * Gives lazy access to one ResourceManager built over this assembly under a StringTable base name,
 * plus an optional culture override. GetResourceString reads one resource, whose name also comes
 * from the StringTable, through that manager in the chosen culture.
 */
namespace Indexing
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using Localization;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal StringResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on the first read and reused afterwards, so the base name and assembly
                // are fixed from then on.
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp0 = new ResourceManager(StringTable.GetString248(), typeof(StringResources).Assembly);
                    resourceMan = temp0;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                // Null by default; ResourceManager.GetString then falls back to the current UI
                // culture.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string GetResourceString()
        {
            // If no resource has that name, GetString returns null rather than throwing.
            return ResourceManager.GetString(StringTable.GetString249(), resourceCulture);
        }
    }
}

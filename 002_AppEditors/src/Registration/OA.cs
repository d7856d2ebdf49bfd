/*
 * Defines a four-member enum, a shared static string-to-int map, and a yes-or-no test on a string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Registration
{
    public enum CodeKind
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3
    }

    class CodeRegistry
    {
        /// <summary>
        /// Starts null because it has no initializer, so it must be assigned before lookups.
        /// </summary>
        internal static Dictionary<string, int> CodeValues;
    }
}

namespace App.Editors
{
    public delegate bool TextFilter(string text);
}

/*
 * Static checks that compare a content type's A() value with fixed table strings, plus a lookup
 * for the boundary. IsMissingBoundary and GetBoundary both accept a null mode. When a mode is
 * given, its values are checked first.
 */
using Localization;
using MailClientCore;
using Contracts;

namespace Contracts
{
    internal static class ContentRules
    {
        public static bool IsBase64(ContentTypeInfo contentType)
        {
            return contentType.A() == StringTable.GetString175();
        }

        public static bool IsQuotedPrintable(ContentTypeInfo contentType)
        {
            return contentType.A() == StringTable.GetString176();
        }

        /// <summary>
        /// With a mode, the result is true only if the content type matches, the mode's A() differs
        /// from one table string, and either no boundary is found or the mode's A() equals another.
        /// Without a mode, only the content type and the boundary are checked.
        /// </summary>
        public static bool IsMissingBoundary(ContentTypeInfo contentType, AuthenticationMode mode)
        {
            if (!object.ReferenceEquals(null, mode))
            {
                bool result =
                    contentType.A() == StringTable.GetString82()
                    && mode.A() != StringTable.GetString79()
                    && (string.IsNullOrEmpty(GetBoundary(contentType, mode))
                        || mode.A() == StringTable.GetString177());
                return result;
            }
            else
            {
                bool result = contentType.A() == StringTable.GetString82() && string.IsNullOrEmpty(GetBoundary(contentType, mode));
                return result;
            }
        }

        /// <summary>
        /// The mode's dictionary wins over the content type's parameters. When neither has the key,
        /// the result falls back to a table string.
        /// </summary>
        public static string GetBoundary(ContentTypeInfo contentType, AuthenticationMode mode)
        {
            if (!object.ReferenceEquals(null, mode) && mode.a().ContainsKey(StringTable.GetString178()))
            {
                return mode.a()[StringTable.GetString178()];
            }
            else if (contentType.B().ContainsKey(StringTable.GetString178()))
            {
                return contentType.B()[StringTable.GetString178()];
            }
            else
            {
                return StringTable.GetString27();
            }
        }
    }
}

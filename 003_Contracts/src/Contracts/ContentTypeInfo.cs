using System.Collections.Generic;

namespace Contracts
{
    /// <summary>
    /// A Content-Type value: media type, subtype and parameters with lower-case names.
    /// </summary>
    public class ContentTypeInfo
    {
        public string MediaType { get; }
        protected string SubType { get; }
        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public string A() { return MediaType; }

        public string a() { return SubType; }

        public Dictionary<string, string> B() { return Parameters; }

        public ContentTypeInfo(string mediaType, string subType)
        {
            MediaType = mediaType;
            SubType = subType;
        }

        public ContentTypeInfo() : this(string.Empty, string.Empty)
        {
        }
    }

    /// <summary>
    /// A Content-Disposition value: the disposition type and its parameters.
    /// </summary>
    public class AuthenticationMode
    {
        public string DispositionType { get; set; }
        public Dictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        public string A() { return DispositionType; }

        public Dictionary<string, string> a() { return Parameters; }
    }

    /// <summary>
    /// The status line a protocol command gets back.
    /// </summary>
    public class StatusLine
    {
    }
}

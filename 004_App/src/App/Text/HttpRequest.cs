/*
 * Models HTTP request text in several parts. AuthParameters holds AuthParameter name/value pairs
 * tied to an optional domain and joins the ones that apply into one value. HeaderCollection keeps
 * mutable HttpHeader pairs in insertion order, allows duplicate names, and does case-insensitive
 * lookups that act on the first match. HttpRequest adds the request line: Parse splits request
 * text into method, target, version and header lines for ParseHeaderLines, while ToBytes and
 * FormatText write it back out. TryReadLine separately scans raw bytes for an empty line.
 */
namespace App.Text
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using App.Strings;
    public class AuthParameter
    {
        private static readonly Regex ParameterRegex = new Regex(StringTable.CachedString3619());
        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        private string parameterValue;
        public string Value
        {
            get
            {
                return this.parameterValue;
            }

            set
            {
                this.parameterValue = value;
            }
        }

        private string domain;
        public string Domain
        {
            get
            {
                return this.domain;
            }

            set
            {
                this.domain = value;
            }
        }

        public AuthParameter()
        {
        }

        /// <summary>
        /// Reads three named groups of ParameterRegex. If the text does not match, each group's
        /// Value is an empty string, so Name, Value and Domain become empty, not null.
        /// </summary>
        public AuthParameter(string text)
        {
            Match match = ParameterRegex.Match(text);
            this.Name = match.Groups[StringTable.CachedString3616()].Value;
            this.Value = match.Groups[StringTable.CachedString3617()].Value;
            this.Domain = match.Groups[StringTable.CachedString3618()].Value;
        }

        public AuthParameter(string name, string value, string domain)
        {
            this.Name = name;
            this.Value = value;
            this.Domain = domain;
        }
    }
}
namespace App.Text
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using App.Strings;
    /// <summary>
    /// Entries are keyed by Name plus Domain: Add overwrites the Value of a matching entry instead
    /// of adding a duplicate. GetValue and Contains look at Name alone and return the first entry
    /// in insertion order. IncludeAll makes BuildHeaderValue ignore domains.
    /// </summary>
    public class AuthParameters : IEnumerable<AuthParameter>, IEnumerable
    {
        protected List<AuthParameter> parameters;
        private bool includeAll;
        public bool IncludeAll
        {
            get
            {
                return this.includeAll;
            }

            set
            {
                this.includeAll = value;
            }
        }

        public string GetValue(string name)
        {
            foreach (AuthParameter parameter in this.parameters)
            {
                if (parameter.Name == name)
                {
                    return parameter.Value;
                }
            }

            return null;
        }

        public bool Contains(string name)
        {
            foreach (AuthParameter parameter in this.parameters)
            {
                if (parameter.Name == name)
                {
                    return true;
                }
            }

            return false;
        }

        public AuthParameters()
        {
            this.parameters = new List<AuthParameter>();
        }

        /// <summary>
        /// On a match only Value is copied over, so the passed object is not stored and later
        /// changes to it do not reach the list. Names and domains are compared with ==, which is
        /// case-sensitive.
        /// </summary>
        public void Add(AuthParameter parameter)
        {
            bool found = false;
            foreach (AuthParameter existing in this.parameters)
            {
                if (existing.Name == parameter.Name && existing.Domain == parameter.Domain)
                {
                    existing.Value = parameter.Value;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                this.parameters.Add(parameter);
            }
        }

        public void AddParsed(string text)
        {
            this.Add(new AuthParameter(text));
        }

        public void AddParameter(string name, string value, string domain)
        {
            this.Add(new AuthParameter(name, value, domain));
        }

        internal bool HasParameters
        {
            get
            {
                return this.parameters.Count > 0;
            }
        }

        /// <summary>
        /// For each entry that applies, appends name, a table separator, value and a table suffix.
        /// An entry applies when IncludeAll is set, its Domain is empty, or target contains the
        /// Domain as a substring. Once the text passes two characters, its last two characters are
        /// removed. With no applying entries the result is empty. target is only read when the
        /// first two tests fail, so it may be null if they always pass.
        /// </summary>
        internal string BuildHeaderValue(string target)
        {
            StringBuilder builder = new StringBuilder();
            foreach (AuthParameter parameter in this.parameters)
            {
                if (this.IncludeAll || string.IsNullOrEmpty(parameter.Domain) || target.Contains(parameter.Domain))
                {
                    builder.Append(parameter.Name).Append(StringTable.CachedString960()).Append(parameter.Value).Append(StringTable.CachedString3620());
                }
            }

            if (builder.Length > 2)
            {
                builder.Remove(builder.Length - 2, 2);
            }

            return builder.ToString();
        }

        public IEnumerator<AuthParameter> GetEnumerator()
        {
            return this.parameters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
namespace App.Text
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using App.Strings;
    public class HttpHeader : ICloneable
    {
        private string name;
        private string headerValue;
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public string Value
        {
            get
            {
                return this.headerValue;
            }

            set
            {
                this.headerValue = value;
            }
        }

        public HttpHeader(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// MemberwiseClone copies both string fields. Strings are immutable, so renaming or
        /// revaluing the copy leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format(StringTable.CachedString3621(), this.Name, this.Value);
        }

        /// <summary>
        /// Headers are equal when their names match exactly with ==, ignoring values. Unlike
        /// HeaderCollection lookups, this comparison is case-sensitive. A null header or null Name
        /// throws.
        /// </summary>
        public class HttpHeaderComparer : IEqualityComparer<HttpHeader>
        {
            public bool Equals(HttpHeader x, HttpHeader y)
            {
                return x.Name == y.Name;
            }

            public int GetHashCode(HttpHeader header)
            {
                return header.Name.GetHashCode();
            }

            public HttpHeaderComparer()
            {
            }
        }
    }
}
namespace App.Text
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using App.Strings;
    public class HeaderCollection : IEnumerable<HttpHeader>, IEnumerable
    {
        /// <summary>
        /// Default version from the string table. HttpRequest.Parse replaces it with the request
        /// line's last word.
        /// </summary>
        public string ProtocolVersion = StringTable.CachedString3625();
        protected List<HttpHeader> headers = new List<HttpHeader>();
        public HttpHeader this[int index]
        {
            get
            {
                return this.headers[index];
            }

            set
            {
                this.headers[index] = value;
            }
        }

        /// <summary>
        /// Get returns the value of the first header whose name matches ignoring case, or an empty
        /// string when none does, so a missing header looks like an empty one. Set updates only
        /// that first match, leaving later duplicates alone, or appends a new header if there is no
        /// match.
        /// </summary>
        public string this[string name]
        {
            get
            {
                for (int i = 0; i < this.headers.Count; ++i)
                {
                    if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return this.headers[i].Value;
                    }
                }

                return string.Empty;
            }

            set
            {
                for (int i = 0; i < this.headers.Count; ++i)
                {
                    if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        this.headers[i].Value = value;
                        return;
                    }
                }

                this.AddHeader(name, value);
            }
        }

        /// <summary>
        /// Looks for an empty line from position up to length by finding a 10 and checking the byte
        /// after it. 10,10 returns true with RequestFlags.Secure and position on the second 10.
        /// 10,13,10 returns true with position on the last 10, and sets RequestFlags.Redirects when
        /// the byte before the first 10 is not 13. Example: for 13,10,13,10 from 0, the scan stops
        /// at position 2 and sees 13. It then moves to 3 and finds 10. Byte 0 is 13, so flags stay
        /// None.
        /// </summary>
        internal static bool TryReadLine(byte[] data, ref int position, long length, out RequestFlags flags)
        {
            flags = RequestFlags.None;
            while (true)
            {
                bool foundLineFeed = false;
                while (position < length - 1L)
                {
                    position = position + 1;
                    if (10 == data[position - 1])
                    {
                        foundLineFeed = true;
                        break;
                    }
                }

                if (!foundLineFeed)
                {
                    return false;
                }

                if (13 == data[position] || 10 == data[position])
                {
                    break;
                }

                // The byte after a 10 that is neither 13 nor 10 is skipped before scanning
                // resumes. It is not a 10 itself, so no line feed is missed.
                position = position + 1;
            }

            if (10 == data[position])
            {
                flags = RequestFlags.Secure;
                return true;
            }

            position = position + 1;
            if (position < length && 10 == data[position])
            {
                if (13 != data[position - 3])
                {
                    flags = RequestFlags.Redirects;
                }

                return true;
            }

            // Reached when a 10,13 is not followed by 10 within length, including when the data
            // ends there. position moves back four bytes, clamped at 0, so a later call with more
            // data rescans the possible empty line.
            if (position > 3)
            {
                position = position - 4;
            }
            else
            {
                position = 0;
            }

            return false;
        }

        /// <summary>
        /// Splits each line at its first ':'. The name keeps any surrounding spaces, while the
        /// value is trimmed. A line with no colon, or one starting with ':', is not added. Instead
        /// it is appended to errors with its index counted from startIndex, and false is returned,
        /// though later lines are still parsed. Example: with startIndex 1, a bad lines[3] is
        /// reported as 2.
        /// </summary>
        internal static bool ParseHeaderLines(HeaderCollection collection, string[] lines, int startIndex, ref string errors)
        {
            bool success = true;
            for (int i = startIndex; i < lines.Length; ++i)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                {
                    collection.AddHeader(lines[i].Substring(0, colon), lines[i].Substring(colon + 1).Trim());
                }
                else
                {
                    errors = errors + string.Format(StringTable.CachedString3622(), i - startIndex, lines[i]);
                    success = false;
                }
            }

            return success;
        }

        public HttpHeader AddHeader(string name, string value)
        {
            HttpHeader header = new HttpHeader(name, value);
            this.headers.Add(header);
            return header;
        }

        /// <summary>
        /// Stores the passed instance itself, so later changes to it show in the collection.
        /// Duplicate names are allowed.
        /// </summary>
        public HttpHeader AddHeader(HttpHeader header)
        {
            this.headers.Add(header);
            return header;
        }

        /// <summary>
        /// Measures whatever the runtime ToString returns. For an HttpRequest, that is the request
        /// line plus headers from FormatText(true, false).
        /// </summary>
        public int GetTextLength()
        {
            return this.ToString().Length;
        }

        public int GetCount()
        {
            return this.headers.Count;
        }

        public bool Contains(string name)
        {
            for (int i = 0; i < this.headers.Count; ++i)
            {
                if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The name must match ignoring case, while the value only has to contain the given text
        /// somewhere, also ignoring case. An empty value matches any header with that name, and a
        /// header with a null Value throws.
        /// </summary>
        public bool ContainsValue(string name, string value)
        {
            for (int i = 0; i < this.headers.Count; ++i)
            {
                if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase) && this.headers[i].Value.IndexOf(value, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike ContainsValue, the whole value must be equal, ignoring case.
        /// </summary>
        public bool HasHeaderValue(string name, string value)
        {
            for (int i = 0; i < this.headers.Count; ++i)
            {
                if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase) && string.Equals(this.headers[i].Value, value, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        public IEnumerator<HttpHeader> GetEnumerator()
        {
            return this.headers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Builds a new Regex from prefix plus a table pattern and returns one named group of the
        /// first match in the header's value. prefix is pattern text, not escaped, so regex
        /// metacharacters in it change the match. Returns null when the header is missing or empty,
        /// or when nothing matches.
        /// </summary>
        public string ExtractHeaderGroup(string name, string prefix)
        {
            string result = null;
            string headerValue = this[name];
            if (!string.IsNullOrEmpty(headerValue))
            {
                Match match = new Regex(prefix + StringTable.CachedString3623()).Match(headerValue);
                if (match.Success && match.Groups[StringTable.CachedString3624()] != null)
                {
                    result = match.Groups[StringTable.CachedString3624()].Value;
                }
            }

            return result;
        }

        /// <summary>
        /// HttpHeader does not override Equals, so only this exact instance is removed, not other
        /// headers with the same name and value.
        /// </summary>
        public void Remove(HttpHeader header)
        {
            this.headers.Remove(header);
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift indexes that are still to be visited.
        /// </summary>
        public void RemoveAll(string name)
        {
            for (int i = this.headers.Count - 1; i >= 0; --i)
            {
                if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    this.headers.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Renames every header matching name, ignoring case, and keeps each one's value and
        /// position.
        /// </summary>
        public bool UpdateHeaders(string name, string newName)
        {
            bool updated = false;
            for (int i = 0; i < this.headers.Count; ++i)
            {
                if (string.Equals(this.headers[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    this.headers[i].Name = newName;
                    updated = true;
                }
            }

            return updated;
        }
    }
}
namespace App.Text
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using App.Strings;
    public class HttpRequest : HeaderCollection, ICloneable
    {
        /// <summary>
        /// target and targetBytes are kept in step by the Target and TargetBytes setters, each
        /// rebuilding the other as ASCII. ToBytes writes targetBytes, not target.
        /// </summary>
        private string target;
        private byte[] targetBytes;
        private string method;
        private string host;
        private string port;
        public string Method
        {
            get
            {
                return this.method;
            }

            set
            {
                this.method = value;
            }
        }

        /// <summary>
        /// The setter clones the incoming array and maps null to empty. Bytes above 127 survive in
        /// targetBytes but become '?' in target. The getter returns the stored array itself.
        /// </summary>
        public byte[] TargetBytes
        {
            get
            {
                return this.targetBytes;
            }

            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                this.targetBytes = (byte[])value.Clone();
                this.target = Encoding.ASCII.GetString(this.targetBytes);
            }
        }

        public string Target
        {
            get
            {
                return this.target;
            }

            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }

                this.target = value;
                // Characters outside ASCII become '?' in targetBytes.
                this.targetBytes = Encoding.ASCII.GetBytes(this.target);
            }
        }

        public string Host
        {
            get
            {
                return this.host;
            }

            set
            {
                this.host = value;
            }
        }

        public string Port
        {
            get
            {
                return this.port;
            }

            private set
            {
                this.port = value;
            }
        }

        public void SetHeader(string name, string value)
        {
            this[name] = value;
        }

        /// <summary>
        /// Takes the text before the first occurrence of a table terminator, swaps one table string
        /// for another and splits on '\n'. The first word of line one, uppercased, becomes Method,
        /// and the last word, uppercased, becomes ProtocolVersion. For each of three table
        /// prefixes, a match sets Host to a table value. It also cuts Target to start at the first
        /// '/' found from offset 7, 8 or 6, or uses a table default when there is none. Header
        /// errors are ignored. Null is returned when line one has no space before a version.
        /// </summary>
        public static HttpRequest Parse(string text)
        {
            HttpRequest request = new HttpRequest();
            // If the terminator is absent, IndexOf gives -1 and Substring throws
            // ArgumentOutOfRangeException, which TryParse catches.
            string headerText = text.Substring(0, text.IndexOf(StringTable.CachedString3626(), StringComparison.Ordinal)).Replace(StringTable.CachedString3580(), StringTable.CachedString3627());
            string[] lines = headerText.Split('\n');
            if (lines.Length >= 1)
            {
                int index = lines[0].IndexOf(' ');
                if (index > 0)
                {
                    request.Method = lines[0].Substring(0, index).ToUpper();
                    lines[0] = lines[0].Substring(index).Trim();
                }

                // Everything between method and last space is the target, spaces included.
                // Example: for 'M /a b V', Method is 'M', the rest trims to '/a b V', the last
                // space is at 4, Target is '/a b' and ProtocolVersion is 'V'.
                index = lines[0].LastIndexOf(' ');
                if (index > 0)
                {
                    request.Target = lines[0].Substring(0, index);
                    request.ProtocolVersion = lines[0].Substring(index).Trim().ToUpper();
                    if (request.Target.StartsWith(StringTable.CachedString3628(), StringComparison.OrdinalIgnoreCase))
                    {
                        request.Host = StringTable.CachedString3629();
                        index = request.Target.IndexOf('/', 7);
                        request.Target = (index == -1) ? StringTable.CachedString2793() : request.Target.Substring(index);
                    }
                    else if (request.Target.StartsWith(StringTable.CachedString3630(), StringComparison.OrdinalIgnoreCase))
                    {
                        request.Host = StringTable.CachedString3631();
                        index = request.Target.IndexOf('/', 8);
                        request.Target = (index == -1) ? StringTable.CachedString2793() : request.Target.Substring(index);
                    }
                    else if (request.Target.StartsWith(StringTable.CachedString3632(), StringComparison.OrdinalIgnoreCase))
                    {
                        request.Host = StringTable.CachedString3633();
                        index = request.Target.IndexOf('/', 6);
                        request.Target = (index == -1) ? StringTable.CachedString2793() : request.Target.Substring(index);
                    }

                    string errors = string.Empty;
                    HeaderCollection.ParseHeaderLines(request, lines, 1, ref errors);
                    return request;
                }
            }

            return null;
        }

        /// <summary>
        /// Host starts at a table default and Method, Target and TargetBytes start empty, so a new
        /// request formats without null method or target. Port is left null.
        /// </summary>
        public HttpRequest()
        {
            this.Host = StringTable.CachedString3629();
            this.Method = string.Empty;
            this.TargetBytes = new byte[0];
            this.Target = string.Empty;
        }

        /// <summary>
        /// Any exception from Parse is swallowed and reported as false, leaving this instance
        /// unchanged. On success, the existing headers are replaced, not merged, by the parsed
        /// request's list, taken by reference.
        /// </summary>
        public bool TryParse(string text)
        {
            HttpRequest parsed = null;
            try
            {
                parsed = Parse(text);
            }
            catch
            {
            }

            if (parsed != null)
            {
                this.Method = parsed.Method;
                this.TargetBytes = parsed.TargetBytes;
                this.Target = parsed.Target;
                this.Host = parsed.Host;
                this.ProtocolVersion = parsed.ProtocolVersion;
                this.Port = parsed.Port;
                this.headers = parsed.headers;
                return true;
            }

            return false;
        }

        /// <summary>
        /// MemberwiseClone alone would share the header list, so a new list of cloned headers is
        /// built. The targetBytes array is still shared with the original.
        /// </summary>
        public object Clone()
        {
            HttpRequest copy = (HttpRequest)this.MemberwiseClone();
            copy.headers = new List<HttpHeader>(this.headers.Count);
            foreach (HttpHeader header in this.headers)
            {
                copy.headers.Add((HttpHeader)header.Clone());
            }

            return copy;
        }

        /// <summary>
        /// Without the request line, the result is the ASCII of FormatText alone. With it, writes
        /// method, a space, the raw targetBytes, a space, the version and bytes 13,10, then the
        /// headers. When absoluteTarget is set and Method differs from a table value, Host, a table
        /// separator, Port and one header's value go before the target. A null Port or missing
        /// header adds nothing, since the indexer gives an empty string.
        /// </summary>
        public byte[] ToBytes(bool includeRequestLine, bool appendTerminator, bool absoluteTarget)
        {
            if (!includeRequestLine)
            {
                return Encoding.ASCII.GetBytes(this.FormatText(false, appendTerminator));
            }

            byte[] methodBytes = Encoding.ASCII.GetBytes(this.Method);
            byte[] versionBytes = Encoding.ASCII.GetBytes(this.ProtocolVersion);
            byte[] headerBytes = Encoding.ASCII.GetBytes(this.FormatText(false, appendTerminator));
            MemoryStream stream = new MemoryStream(512);
            stream.Write(methodBytes, 0, methodBytes.Length);
            stream.WriteByte((byte)32);
            if (absoluteTarget && !string.Equals(StringTable.CachedString3634(), this.Method, StringComparison.OrdinalIgnoreCase))
            {
                byte[] prefix = Encoding.ASCII.GetBytes(this.Host + StringTable.CachedString3635() + this.Port + this[StringTable.CachedString3636()]);
                stream.Write(prefix, 0, prefix.Length);
            }

            stream.Write(this.targetBytes, 0, this.TargetBytes.Length);
            stream.WriteByte((byte)32);
            stream.Write(versionBytes, 0, versionBytes.Length);
            stream.WriteByte((byte)13);
            stream.WriteByte((byte)10);
            stream.Write(headerBytes, 0, headerBytes.Length);
            return stream.ToArray();
        }

        /// <summary>
        /// Includes the request line but no final terminator. GetTextLength measures this text.
        /// </summary>
        public override string ToString()
        {
            return this.FormatText(true, false);
        }

        /// <summary>
        /// Writes headers in list order, duplicates kept, each as name, table separator, value and
        /// the table line end. appendTerminator adds one more of that same line end after the last
        /// header.
        /// </summary>
        public string FormatText(bool includeRequestLine, bool appendTerminator)
        {
            StringBuilder builder = new StringBuilder(512);
            if (includeRequestLine)
            {
                builder.AppendFormat(StringTable.CachedString3637(), this.Method, this.Target, this.ProtocolVersion);
            }

            for (int i = 0; i < this.headers.Count; ++i)
            {
                builder.Append(this.headers[i].Name + StringTable.CachedString3638() + this.headers[i].Value + StringTable.CachedString3580());
            }

            if (appendTerminator)
            {
                builder.Append(StringTable.CachedString3580());
            }

            return builder.ToString();
        }
    }
}

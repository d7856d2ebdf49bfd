using System.Collections.Generic;
using System.Text;

namespace Contracts
{
    /// <summary>
    /// Compares a line with the delimiters of a multipart boundary.
    /// </summary>
    public static class ResponseMatcher
    {
        /// <summary>
        /// On for "--boundary", Automatic for the closing "--boundary--", Off for any other line or
        /// a null boundary. Whitespace after the delimiter is allowed.
        /// </summary>
        public static Toggle MatchResponseCode(byte[] line, string boundary)
        {
            if (boundary == null)
            {
                return Toggle.Off;
            }
            string text = Encoding.ASCII.GetString(line).TrimEnd(' ', '\t');
            if (text == "--" + boundary)
            {
                return Toggle.On;
            }
            return text == "--" + boundary + "--" ? Toggle.Automatic : Toggle.Off;
        }
    }

    public static class ResponseTextReader
    {
        /// <summary>
        /// Reads the header block up to its blank line (or the end) and returns its lines joined
        /// by CR LF; the reader is left at the first content line.
        /// </summary>
        public static string ReadAllLines(IChecksummed reader)
        {
            StringBuilder text = new StringBuilder();
            byte[] line;
            while ((line = reader.ToBytes()) != null && !reader.IsEnabled() && line.Length > 0)
            {
                text.Append(Encoding.ASCII.GetString(line)).Append("\r\n");
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// The lines of an embedded message as they stand, up to the enclosing boundary.
    /// </summary>
    public class SingleLineResponseReader : IPartSource
    {
        public SingleLineResponseReader(IChecksummed sourceReader, string boundary)
            : base(sourceReader, boundary)
        {
        }

        public override byte[] ToBytes()
        {
            byte[] line = SourceReader.ToBytes();
            Toggle match = SourceReader.IsEnabled() ? Toggle.Automatic : ResponseMatcher.MatchResponseCode(line, EncodingName);
            if (match != Toggle.Off)
            {
                endReached = true;
                FinalFlag = match == Toggle.Automatic;
                return null;
            }
            return line;
        }
    }

    /// <summary>
    /// The lines of a quoted-printable embedded message, decoded, with soft line breaks joined.
    /// </summary>
    public class MultilineResponseReader : SingleLineResponseReader
    {
        public MultilineResponseReader(IChecksummed sourceReader, string boundary)
            : base(sourceReader, boundary)
        {
        }

        public override byte[] ToBytes()
        {
            List<byte> decoded = new List<byte>();
            byte[] line;
            while ((line = base.ToBytes()) != null)
            {
                decoded.AddRange(MimeDecoder.DecodeQuotedPrintable(line));
                // A trailing '=' is a soft line break: it is dropped and the next line joins this one.
                if (line.Length == 0 || line[line.Length - 1] != '=')
                {
                    return decoded.ToArray();
                }
                decoded.RemoveAt(decoded.Count - 1);
            }
            return decoded.Count > 0 ? decoded.ToArray() : null;
        }
    }

    public static class DictionaryHelper
    {
        /// <summary>
        /// Adds the pair unless the key is there already, so the first value stays.
        /// </summary>
        public static bool TryAdd(IDictionary<string, string> dictionary, string key, string value)
        {
            if (dictionary.ContainsKey(key))
            {
                return false;
            }
            dictionary.Add(key, value);
            return true;
        }
    }

    /// <summary>
    /// Collects written bytes and gives them as text in the charset it was made with.
    /// </summary>
    public class TextAccumulator : IWritable
    {
        private readonly Encoding encoding;
        private readonly List<byte> data = new List<byte>();

        public TextAccumulator(string charset)
        {
            encoding = Encoding.GetEncoding(charset);
        }

        public string Text
        {
            get
            {
                return encoding.GetString(data.ToArray());
            }
        }

        public void Open()
        {
            data.Clear();
        }

        public void Flush()
        {
        }

        public void Write(byte[] bytes)
        {
            data.AddRange(bytes);
        }
    }
}

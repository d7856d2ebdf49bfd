using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Contracts
{
    /// <summary>
    /// The MIME decodings: quoted-printable, base64 and RFC 2047 encoded words, and the shape of a
    /// header line.
    /// </summary>
    public static class MimeDecoder
    {
        /// <summary>
        /// A header line: group 1 is the field name, group 2 the value.
        /// </summary>
        public static readonly Regex ControlCharRegex = new Regex(@"^([!-9;-~]+):[ \t]*(.*)$", RegexOptions.Compiled);

        private static readonly Regex EncodedWord = new Regex(@"=\?([^?]+)\?([BbQq])\?([^?]*)\?=(?:\s+(?==\?))?", RegexOptions.Compiled);

        /// <summary>
        /// Turns each =XX into its byte; an '=' not followed by two hex digits is kept as it is.
        /// </summary>
        public static byte[] DecodeQuotedPrintable(byte[] data)
        {
            List<byte> result = new List<byte>(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                int high, low;
                if (data[i] == '=' && i + 2 < data.Length && (high = HexValue(data[i + 1])) >= 0 && (low = HexValue(data[i + 2])) >= 0)
                {
                    result.Add((byte)(high * 16 + low));
                    i += 2;
                }
                else
                {
                    result.Add(data[i]);
                }
            }
            return result.ToArray();
        }

        private static int HexValue(byte value)
        {
            return Uri.IsHexDigit((char)value) ? Uri.FromHex((char)value) : -1;
        }

        /// <summary>
        /// Decodes one line of base64; a line that is not base64 throws FormatException.
        /// </summary>
        public static byte[] DecodeBase64(byte[] data)
        {
            return Convert.FromBase64String(Encoding.ASCII.GetString(data).Trim());
        }

        /// <summary>
        /// Replaces every =?charset?B|Q?text?= with its text; the space between two encoded words
        /// goes with them.
        /// </summary>
        public static string DecodeEncodedWords(string text)
        {
            return EncodedWord.Replace(text, delegate (Match word)
            {
                byte[] data = char.ToUpperInvariant(word.Groups[2].Value[0]) == 'B'
                    ? Convert.FromBase64String(word.Groups[3].Value)
                    : DecodeQuotedPrintable(Encoding.ASCII.GetBytes(word.Groups[3].Value.Replace('_', ' ')));
                return Encoding.GetEncoding(word.Groups[1].Value).GetString(data);
            });
        }
    }
}

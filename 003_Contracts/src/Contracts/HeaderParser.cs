/*
 * Turns a header block into a MailData and offers one regex-based parser per header field.
 * ParseHeaders rewrites the whole text with one pattern and splits it into lines, skipping lines
 * that MimeDecoder.ControlCharRegex does not match. It lower-cases group 1 as the field name and
 * sends the whole line, name included, to the parser chosen for that name; names not in its table
 * go into State. Every public method that takes a value parameter throws ArgumentNullException on
 * null, and when its pattern does not match it returns null, an empty list or a default instead of
 * throwing. All patterns are read from StringTable once, as static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Indexing;
using Localization;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Parses the header fields of a MIME entity.
    /// </summary>
    public class HeaderParser
    {
        protected const string MimeVersionMessage = "MIME version is not 1.0";

        /// <summary>
        /// Shared options: case-insensitive and compiled. Among the static patterns,
        /// HeaderValueRegex alone is built without them, so it is case-sensitive.
        /// </summary>
        public static readonly RegexOptions RegexFlags = RegexOptions.IgnoreCase | RegexOptions.Compiled;

        /// <summary>
        /// The parsers below read fixed group numbers (mostly 1 and 2, and 3 for the date offset),
        /// so a pattern changed in StringTable must keep its groups in the same order.
        /// </summary>
        private static readonly Regex MimeVersionRegex = new Regex(StringTable.GetString143(), RegexFlags);
        private static readonly Regex HeaderValueRegex = new Regex(StringTable.GetString144());
        private static readonly Regex ContentTypeRegex = new Regex(StringTable.GetString145(), RegexFlags);
        private static readonly Regex ParameterRegex = new Regex(StringTable.GetString146(), RegexFlags);
        private static readonly Regex ContentEncodingRegex = new Regex(StringTable.GetString147(), RegexFlags);
        private static readonly Regex SubjectRegex = new Regex(StringTable.GetString148(), RegexFlags);
        private static readonly Regex FileNameRegex = new Regex(StringTable.GetString149(), RegexFlags);
        private static readonly Regex ReferencesRegex = new Regex(StringTable.GetString150(), RegexFlags);
        private static readonly Regex MessageIdItemRegex = new Regex(StringTable.GetString151(), RegexFlags);
        private static readonly Regex BareAddressRegex = new Regex(StringTable.GetString152(), RegexFlags);
        private static readonly Regex AngleAddressRegex = new Regex(StringTable.GetString153(), RegexFlags);
        private static readonly Regex NameAddressRegex = new Regex(StringTable.GetString154(), RegexFlags);
        private static readonly Regex AddressItemRegex = new Regex(StringTable.GetString155(), RegexFlags);
        private static readonly Regex FromRegex = new Regex(StringTable.GetString156(), RegexFlags);
        private static readonly Regex FromFallbackRegex = new Regex(StringTable.GetString157(), RegexFlags);
        private static readonly Regex RecipientsRegex = new Regex(StringTable.GetString158(), RegexFlags);
        private static readonly Regex ToRegex = new Regex(StringTable.GetString159(), RegexFlags);
        private static readonly Regex BccRegex = new Regex(StringTable.GetString160(), RegexFlags);
        private static readonly Regex SenderRegex = new Regex(StringTable.GetString161(), RegexFlags);
        private static readonly Regex CcRegex = new Regex(StringTable.GetString162(), RegexFlags);
        private static readonly Regex DateRegex = new Regex(StringTable.GetString163(), RegexFlags);
        private static readonly Regex MessageIdRegex = new Regex(StringTable.GetString164(), RegexFlags);
        private static readonly Regex InReplyToRegex = new Regex(StringTable.GetString165(), RegexFlags);
        private static readonly Regex DispositionRegex = new Regex(StringTable.GetString166(), RegexFlags);
        private static readonly Regex CharsetRegex = new Regex(StringTable.GetString167(), RegexFlags);
        private static readonly Regex DispositionParametersRegex = new Regex(StringTable.GetString168(), RegexFlags);
        private static readonly Regex BoundaryRegex = new Regex(StringTable.GetString169(), RegexFlags);
        private static readonly Regex ExtraHeaderRegex = new Regex(StringTable.GetString170(), RegexFlags);
        private static readonly Regex EncodedWordRegex = new Regex(StringTable.GetString171(), RegexFlags);
        /// <summary>
        /// ParseParameters replaces a parameter value with group 1 of this pattern when it matches.
        /// </summary>
        public static readonly Regex ParameterValueRegex = new Regex(StringTable.GetString172(), RegexFlags);

        public MailData ParseHeaders(string text)
        {
            MailData result = new MailData();
            // Every match in the whole text is replaced by StringTable.GetString105() before the
            // split, so the line loop only ever sees the rewritten text.
            Regex unfoldRegex = new Regex(StringTable.GetString110(), RegexOptions.Compiled);
            StringReader lines = new StringReader(unfoldRegex.Replace(text, StringTable.GetString105()));
            // Preset so that a block with no content-type line still yields a non-null
            // ContentTypeInfo in Options.
            result.Options = new ContentTypeInfo();
            string line;
            while ((line = lines.ReadLine()) != null)
            {
                // Lines this pattern rejects are dropped without error. Group 1 is the field name;
                // group 2, used only for State, is the value.
                Match match = MimeDecoder.ControlCharRegex.Match(line);
                if (!match.Success)
                {
                    continue;
                }
                // Names are lower-cased with the invariant culture before being compared with the
                // table of known names.
                string name = match.Groups[1].Value.ToLowerInvariant();
                // The first equal name wins. Several names share one parser, so ParseDate fills
                // both SentDate and ReceivedDate and ParseFromAddress fills both ContentHeader and
                // ReceivedHeader. A field seen twice is overwritten by the later line.
                if (name == StringTable.GetString111())
                {
                    Version version = ParseMimeVersion(line);
                    // Any version other than 1.0 aborts the whole parse with an exception; a line
                    // the version pattern does not match counts as 1.0 and passes.
                    if (version.Major != 1 || version.Minor != 0)
                    {
                        throw new Exception(StringTable.GetString135());
                    }
                }
                else if (name == StringTable.GetString112())
                {
                    result.SentDate = ParseDate(line);
                }
                else if (name == StringTable.GetString98())
                {
                    result.ContentHeader = ParseFromAddress(line);
                }
                else if (name == StringTable.GetString113())
                {
                    result.MimeHeader = ParseSenderAddress(line);
                }
                else if (name == StringTable.GetString114())
                {
                    result.Body = ParseCcList(line);
                }
                else if (name == StringTable.GetString99())
                {
                    result.Attachment = ParseRecipients(line);
                }
                else if (name == StringTable.GetString115())
                {
                    result.Preamble = ParseToList(line);
                }
                else if (name == StringTable.GetString116())
                {
                    result.Epilogue = ParseBccList(line);
                }
                else if (name == StringTable.GetString117())
                {
                    result.Subject = ParseMessageId(line);
                }
                else if (name == StringTable.GetString118())
                {
                    result.FileName = ParseInReplyTo(line);
                }
                else if (name == StringTable.GetString119())
                {
                    result.Comments = ParseDisposition(line);
                }
                else if (name == StringTable.GetString100())
                {
                    result.Boundary = ParseUnstructured(line);
                }
                else if (name == StringTable.GetString120())
                {
                    result.ContentId = ParseFileName(line);
                }
                else if (name == StringTable.GetString121())
                {
                    result.Recipients = ParseReferences(line);
                }
                else if (name == StringTable.GetString122())
                {
                    result.Authentication = ParseParameters(line);
                }
                else if (name == StringTable.GetString123())
                {
                    result.Host = ParseCharset(line);
                }
                else if (name == StringTable.GetString124())
                {
                    result.ReceivedDate = ParseDate(line);
                }
                else if (name == StringTable.GetString125())
                {
                    result.ReceivedHeader = ParseFromAddress(line);
                }
                else if (name == StringTable.GetString126())
                {
                    result.TrailerHeader = ParseSenderAddress(line);
                }
                else if (name == StringTable.GetString127())
                {
                    result.Footer = ParseRecipients(line);
                }
                else if (name == StringTable.GetString128())
                {
                    result.Footnote = ParseToList(line);
                }
                else if (name == StringTable.GetString129())
                {
                    result.Annotation = ParseBccList(line);
                }
                else if (name == StringTable.GetString130())
                {
                    result.Version = ParseMessageId(line);
                }
                else if (name == StringTable.GetString131())
                {
                    result.Header = ParsePrefixedAddress(line);
                }
                else if (name == StringTable.GetString132())
                {
                    // Unlike the fields above, only the first non-empty value is kept. The value
                    // is the line after its first nine characters, trimmed; a line shorter than
                    // nine characters throws ArgumentOutOfRangeException.
                    if (string.IsNullOrEmpty(result.Keywords))
                    {
                        result.Keywords = line.Substring(9).Trim();
                    }
                }
                else if (name == StringTable.GetString133())
                {
                    // Replaces the preset Options only when such a line exists.
                    result.Options = ParseContentType(line);
                }
                else if (name == StringTable.GetString134())
                {
                    result.TransferEncoding = ParseContentEncoding(line);
                }
                else
                {
                    // Unknown fields keep the name in its original case, not the lower-cased form
                    // used for matching.
                    DictionaryHelper.TryAdd(result.State, match.Groups[1].Value, match.Groups[2].Value);
                }
            }
            return result;
        }

        /// <summary>
        /// ParseContentType and ParseContentEncoding use this to return their defaults before
        /// running their longer patterns.
        /// </summary>
        private static bool HasHeaderValue(string value)
        {
            return HeaderValueRegex.IsMatch(value);
        }

        /// <summary>
        /// True for exactly the lines ParseHeaders keeps rather than skips.
        /// </summary>
        public bool IsHeaderLine(string line)
        {
            return MimeDecoder.ControlCharRegex.IsMatch(line);
        }

        /// <summary>
        /// Gives a default ContentTypeInfo with one parameter, StringTable.GetString107() set to
        /// StringTable.GetString108(), when the line has no value or ContentTypeRegex fails. On a
        /// match, the two constructor arguments come from groups 1 and 2, and parameters are
        /// scanned only within the matched text, not the whole line.
        /// </summary>
        public ContentTypeInfo ParseContentType(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            ContentTypeInfo contentType;
            if (!HasHeaderValue(value))
            {
                contentType = new ContentTypeInfo();
                contentType.Parameters.Add(StringTable.GetString107(), StringTable.GetString108());
                return contentType;
            }
            Match match = ContentTypeRegex.Match(value);
            if (match.Success && match.Groups.Count > 2)
            {
                contentType = new ContentTypeInfo(match.Groups[1].Value, match.Groups[2].Value);
                MatchCollection parameters = ParameterRegex.Matches(match.Value);
                for (int i = 0; i < parameters.Count; i++)
                {
                    // Parameter names are lower-cased with the current culture, while field names
                    // in ParseHeaders use the invariant culture.
                    DictionaryHelper.TryAdd(contentType.Parameters, parameters[i].Groups[1].Value.ToLower(),
                        parameters[i].Groups[2].Value);
                }
                // When the media type equals StringTable.GetString82() and no parameter named by
                // StringTable.GetString107() was given, that parameter gets the same default as in
                // the no-match case.
                if (contentType.MediaType == StringTable.GetString82()
                    && !contentType.Parameters.ContainsKey(StringTable.GetString107()))
                {
                    contentType.Parameters.Add(StringTable.GetString107(), StringTable.GetString108());
                }
            }
            else
            {
                contentType = new ContentTypeInfo();
                contentType.Parameters.Add(StringTable.GetString107(), StringTable.GetString108());
            }
            return contentType;
        }

        /// <summary>
        /// Returns Priority.Low when the line has no value or ContentEncodingRegex fails; the first
        /// known encoding name also maps to Low.
        /// </summary>
        public Priority ParseContentEncoding(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            if (!HasHeaderValue(value))
            {
                return Priority.Low;
            }
            Match match = ContentEncodingRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                string name = match.Groups[1].Value.ToLowerInvariant();
                return ParseEncodingName(name);
            }
            return Priority.Low;
        }

        /// <summary>
        /// Maps five names to Priority values, compared after lower-casing; an unknown name gives
        /// Low. BodyParser and PartParser branch on the result: Urgent and Critical select their
        /// two decoding paths, and every other value selects the plain one. A null name throws
        /// NullReferenceException from ToLowerInvariant.
        /// </summary>
        public static Priority ParseEncodingName(string name)
        {
            string lowered = name.ToLowerInvariant();
            if (lowered == StringTable.GetString136())
            {
                return Priority.Low;
            }
            if (lowered == StringTable.GetString137())
            {
                return Priority.Normal;
            }
            if (lowered == StringTable.GetString138())
            {
                return Priority.Urgent;
            }
            if (lowered == StringTable.GetString139())
            {
                return Priority.Critical;
            }
            if (lowered == StringTable.GetString140())
            {
                return Priority.High;
            }
            return Priority.Low;
        }

        /// <summary>
        /// Defaults to 1.0 when the pattern fails. Text in group 1 that Version cannot parse makes
        /// the Version constructor throw.
        /// </summary>
        public Version ParseMimeVersion(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString141());
            }
            Version version = new Version(1, 0);
            Match match = MimeVersionRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                version = new Version(match.Groups[1].Value);
            }
            return version;
        }

        /// <summary>
        /// Tries three patterns in order. NameAddressRegex and then AngleAddressRegex each give the
        /// display name in group 1 and the address in group 2. BareAddressRegex gives only the
        /// address in group 1 and leaves the display name at StringTable.GetString27(). Returns
        /// null when none matches.
        /// </summary>
        public HeaderCollection ParseAddress(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            string displayName = StringTable.GetString27();
            string address;
            Match match = NameAddressRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                displayName = match.Groups[1].Value;
                address = match.Groups[2].Value;
            }
            else
            {
                match = AngleAddressRegex.Match(value);
                if (match.Success && match.Groups.Count > 1)
                {
                    displayName = match.Groups[1].Value;
                    address = match.Groups[2].Value;
                }
                else
                {
                    match = BareAddressRegex.Match(value);
                    if (!match.Success || match.Groups.Count <= 1)
                    {
                        return null;
                    }
                    address = match.Groups[1].Value;
                }
            }
            // Encoded words are decoded only in the display name; the address is passed on as
            // captured.
            if (EncodedWordRegex.IsMatch(displayName))
            {
                displayName = MimeDecoder.DecodeEncodedWords(displayName);
            }
            // If HeaderCollection rejects the values and throws, the address is reported as null,
            // which the list parsers then drop.
            try
            {
                return new HeaderCollection(address, displayName.Trim());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// If RecipientsRegex fails, the whole line, field name included, is scanned for addresses.
        /// Each AddressItemRegex match passes group 1 to ParseAddress; null results are skipped,
        /// and an empty list is returned when nothing parses. ParseToList and ParseBccList follow
        /// the same steps with their own patterns.
        /// </summary>
        public AddressList ParseRecipients(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            AddressList addresses = new AddressList();
            Match match = RecipientsRegex.Match(value);
            string source = match.Success && match.Groups.Count > 0 ? match.Groups[0].Value : value;
            foreach (Match item in AddressItemRegex.Matches(source))
            {
                HeaderCollection address = ParseAddress(item.Groups[1].Value);
                if (address != null)
                {
                    addresses.Add(address);
                }
            }
            return addresses;
        }

        /// <summary>
        /// Tries FromRegex first, which must yield more than two groups, and passes only group 1
        /// on; then it tries FromFallbackRegex. Returns null when neither matches or ParseAddress
        /// returns null.
        /// </summary>
        public HeaderCollection ParseFromAddress(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = FromRegex.Match(value);
            if (match.Success && match.Groups.Count > 2)
            {
                return ParseAddress(match.Groups[1].Value);
            }
            match = FromFallbackRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return ParseAddress(match.Groups[1].Value);
            }
            return null;
        }

        /// <summary>
        /// Group 1 goes to ParseAddress; null when SenderRegex fails.
        /// </summary>
        public HeaderCollection ParseSenderAddress(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = SenderRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return ParseAddress(match.Groups[1].Value);
            }
            return null;
        }

        /// <summary>
        /// Unlike ParseRecipients, a failed CcRegex match gives an empty list instead of scanning
        /// the whole line.
        /// </summary>
        public AddressList ParseCcList(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            AddressList addresses = new AddressList();
            Match match = CcRegex.Match(value);
            if (match.Success && match.Groups.Count > 0)
            {
                foreach (Match item in AddressItemRegex.Matches(match.Groups[0].Value))
                {
                    HeaderCollection address = ParseAddress(item.Groups[1].Value);
                    if (address != null)
                    {
                        addresses.Add(address);
                    }
                }
            }
            return addresses;
        }

        public DateTime ParseDate(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = DateRegex.Match(value);
            // Stays DateTime.MinValue when the pattern or TryParse fails; TryParse reads the text
            // with the current culture.
            DateTime date = DateTime.MinValue;
            bool parsed = false;
            if (match.Success && match.Groups.Count > 2)
            {
                parsed = DateTime.TryParse(match.Groups[2].Value, out date);
            }
            short offset;
            // A signed hhmm zone offset is taken off the parsed local time to give UTC, e.g. "+0530":
            // 530/100 = 5.3, so 5 hours and 530-500 = 30 minutes; "-0130" gives -1 hour and -30
            // minutes.
            if (parsed && match.Groups.Count > 3 && short.TryParse(match.Groups[3].Value, out offset))
            {
                float hours = offset / 100f;
                date = DateTime.SpecifyKind(date - new TimeSpan((int)hours, offset - (int)hours * 100, 0), DateTimeKind.Utc);
            }
            // A date with a zone offset is UTC already; one without follows the Kind set by
            // TryParse.
            return date.ToUniversalTime();
        }

        /// <summary>
        /// Group 1 of MessageIdRegex, or null when the pattern fails; ParseInReplyTo and
        /// ParseDisposition work the same way with their own patterns.
        /// </summary>
        public string ParseMessageId(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString142());
            }
            Match match = MessageIdRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        public string ParseInReplyTo(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString142());
            }
            Match match = InReplyToRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        public string ParseDisposition(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString142());
            }
            Match match = DispositionRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        public string ParseUnstructured(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString142());
            }
            // The builder starts with StringTable.GetString27(), which is returned alone when
            // SubjectRegex fails. With encoded words, the decoded text is appended after it;
            // without them, it is replaced by the raw group 1.
            StringBuilder text = new StringBuilder(StringTable.GetString27());
            Match match = SubjectRegex.Match(value);
            // Without encoded words the raw text is kept; with them, each word is decoded in place
            // and the text around them is kept.
            if (match.Success && match.Groups.Count > 0)
            {
                MatchCollection words = EncodedWordRegex.Matches(match.Groups[1].Value);
                if (words.Count == 0)
                {
                    text = new StringBuilder(match.Groups[1].Value);
                }
                else
                {
                    text.Append(MimeDecoder.DecodeEncodedWords(match.Groups[1].Value));
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Removes the first 13 characters when the line is longer than 13 and keeps it whole
        /// otherwise, then parses the rest as one address; e.g. a 20-character line leaves its last
        /// 7 characters for ParseAddress.
        /// </summary>
        public HeaderCollection ParsePrefixedAddress(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString141());
            }
            if (value.Length > 13)
            {
                value = value.Remove(0, 13);
            }
            return ParseAddress(value);
        }

        public AddressList ParseToList(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            AddressList addresses = new AddressList();
            Match match = ToRegex.Match(value);
            string source = match.Success && match.Groups.Count > 0 ? match.Groups[0].Value : value;
            foreach (Match item in AddressItemRegex.Matches(source))
            {
                HeaderCollection address = ParseAddress(item.Groups[1].Value);
                if (address != null)
                {
                    addresses.Add(address);
                }
            }
            return addresses;
        }

        public AddressList ParseBccList(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            AddressList addresses = new AddressList();
            Match match = BccRegex.Match(value);
            string source = match.Success && match.Groups.Count > 0 ? match.Groups[0].Value : value;
            foreach (Match item in AddressItemRegex.Matches(source))
            {
                HeaderCollection address = ParseAddress(item.Groups[1].Value);
                if (address != null)
                {
                    addresses.Add(address);
                }
            }
            return addresses;
        }

        /// <summary>
        /// Null when FileNameRegex fails; group 1 is decoded only when it contains an encoded word
        /// and is returned as captured otherwise.
        /// </summary>
        public string ParseFileName(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = FileNameRegex.Match(value);
            if (!match.Success || match.Groups.Count <= 1)
            {
                return null;
            }
            if (!EncodedWordRegex.IsMatch(match.Groups[1].Value))
            {
                return match.Groups[1].Value;
            }
            return MimeDecoder.DecodeEncodedWords(match.Groups[1].Value);
        }

        /// <summary>
        /// Each MessageIdItemRegex match inside group 1 adds its own group 1, decoded if it holds
        /// an encoded word. Order and duplicates are kept, and a failed ReferencesRegex gives an
        /// empty list.
        /// </summary>
        public IList<string> ParseReferences(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            List<string> references = new List<string>();
            Match match = ReferencesRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                foreach (Match item in MessageIdItemRegex.Matches(match.Groups[1].Value))
                {
                    string id = item.Groups[1].Value;
                    references.Add(EncodedWordRegex.IsMatch(id) ? MimeDecoder.DecodeEncodedWords(id) : id);
                }
            }
            return references;
        }

        /// <summary>
        /// Group 1 of CharsetRegex, or null; it is returned as captured, without lower-casing.
        /// </summary>
        public string ParseCharset(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = CharsetRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        /// <summary>
        /// Returns null, not an empty object, when DispositionParametersRegex fails. ParseHeaders
        /// stores that null in Authentication, which MailMessageParser later passes on as the
        /// disposition argument.
        /// </summary>
        public AuthenticationMode ParseParameters(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            AuthenticationMode disposition = new AuthenticationMode();
            Match match = DispositionParametersRegex.Match(value);
            if (match.Success && match.Groups.Count > 0)
            {
                MatchCollection parameters = ParameterRegex.Matches(match.Value);
                for (int i = 0; i < parameters.Count; i++)
                {
                    // Names are lower-cased. Each value is unwrapped to group 1 of
                    // ParameterValueRegex when that pattern matches and kept whole otherwise.
                    string name = parameters[i].Groups[1].Value.ToLower();
                    string parameterValue = parameters[i].Groups[2].Value;
                    Match valueMatch = ParameterValueRegex.Match(parameterValue);
                    if (valueMatch.Success && valueMatch.Groups.Count > 1)
                    {
                        parameterValue = valueMatch.Groups[1].Value;
                    }
                    DictionaryHelper.TryAdd(disposition.Parameters, name, parameterValue);
                }
                // The disposition type is group 1 of the outer match, set after the parameters.
                disposition.DispositionType = match.Groups[1].Value;
                return disposition;
            }
            return null;
        }

        /// <summary>
        /// Group 1 of BoundaryRegex, or null when it fails.
        /// </summary>
        public string ParseBoundaryValue(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            Match match = BoundaryRegex.Match(value);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return null;
        }

        /// <summary>
        /// Each ExtraHeaderRegex match with more than two groups adds group 1 as the name and group
        /// 2 as the value, in order of appearance; nothing is added when no match is found.
        /// </summary>
        public ExtraHeaders ParseExtraHeaders(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(StringTable.GetString82());
            }
            ExtraHeaders headers = new ExtraHeaders();
            MatchCollection matches = ExtraHeaderRegex.Matches(value);
            for (int i = 0; i < matches.Count; i++)
            {
                Match match = matches[i];
                if (match.Groups.Count > 2)
                {
                    headers.Add(match.Groups[1].Value, match.Groups[2].Value);
                }
            }
            return headers;
        }

        public HeaderParser()
        {
        }
    }
}

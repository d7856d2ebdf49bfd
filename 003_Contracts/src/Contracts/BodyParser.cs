/*
 * Decodes the lines of one entity body into Output until a boundary line, then wraps the result in
 * an entity made by the subclass. ParseBody opens Output, picks one of three line loops by the
 * Priority value, calls CreateEntity, and only then flushes Output. Each loop reads lines from the
 * reader and returns without any signal as soon as reader.IsEnabled() is true. Otherwise it stops
 * at the first line that ResponseMatcher reports for the boundary. Only a Toggle.Automatic result
 * raises Changed, which a MultipartParser parent uses to stop reading further parts.
 */
using System;
using Indexing;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Reads the body of a single entity up to the boundary and decodes it into the output.
    /// </summary>
    public abstract class BodyParser : Notifier
    {
        public abstract IWritable Output { get; protected set; }

        protected abstract IContextual CreateEntity(ContentTypeInfo contentType, AuthenticationMode disposition);

        public virtual IContextual ParseBody(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, Priority encoding, string boundary)
        {
            Output.Open();
            // Urgent selects the DecodeBase64 loop and Critical the DecodeQuotedPrintable loop;
            // every other value, Low included, copies lines unchanged.
            if (encoding == Priority.Urgent)
            {
                ParseBase64(reader, contentType, disposition, boundary);
            }
            else if (encoding == Priority.Critical)
            {
                ParseQuotedPrintable(reader, contentType, disposition, boundary);
            }
            else
            {
                ParseRaw(reader, contentType, disposition, boundary);
            }
            // The entity is created even when a loop returned early because IsEnabled was true.
            IContextual entity = CreateEntity(contentType, disposition);
            Output.Flush();
            return entity;
        }

        public virtual void ParseQuotedPrintable(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, string boundary)
        {
            // pendingNewline puts CRLF between lines rather than after them, so nothing is added
            // after the last line before the boundary; the CRLF is written as is and not passed
            // through the decoder.
            bool pendingNewline = false;
            byte[] newline = new byte[] { 13, 10 };
            Toggle result;
            while (true)
            {
                byte[] line = reader.ToBytes();
                if (reader.IsEnabled())
                {
                    return;
                }
                result = ResponseMatcher.MatchResponseCode(line, boundary);
                if (result != default(Toggle))
                {
                    break;
                }
                if (pendingNewline)
                {
                    Output.Write(newline);
                }
                byte[] content;
                // A trailing '=' joins this line to the next: the '=' is dropped and no CRLF goes
                // before the next line. E.g. the lines "ab=", "cd", "ef" are written as ab, cd,
                // CRLF, ef.
                if (line.Length > 0 && line[line.Length - 1] == '=')
                {
                    content = new byte[line.Length - 1];
                    Array.Copy(line, content, line.Length - 1);
                    pendingNewline = false;
                }
                else
                {
                    content = line;
                    pendingNewline = true;
                }
                Output.Write(MimeDecoder.DecodeQuotedPrintable(content));
            }
            if (result == Toggle.Automatic)
            {
                OnChanged();
            }
        }

        public virtual void ParseBase64(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, string boundary)
        {
            Toggle result;
            while (true)
            {
                byte[] line = reader.ToBytes();
                if (reader.IsEnabled())
                {
                    return;
                }
                result = ResponseMatcher.MatchResponseCode(line, boundary);
                if (result != default(Toggle))
                {
                    break;
                }
                // Lines are decoded one at a time, and nothing is written between them.
                Output.Write(MimeDecoder.DecodeBase64(line));
            }
            if (result == Toggle.Automatic)
            {
                OnChanged();
            }
        }

        public virtual void ParseRaw(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, string boundary)
        {
            // Same CRLF-between-lines rule as the quoted-printable loop, but without the trailing
            // '=' case.
            bool pendingNewline = false;
            byte[] newline = new byte[] { 13, 10 };
            Toggle result;
            while (true)
            {
                byte[] line = reader.ToBytes();
                if (reader.IsEnabled())
                {
                    return;
                }
                result = ResponseMatcher.MatchResponseCode(line, boundary);
                if (result != default(Toggle))
                {
                    break;
                }
                if (pendingNewline)
                {
                    Output.Write(newline);
                }
                Output.Write(line);
                pendingNewline = true;
            }
            if (result == Toggle.Automatic)
            {
                OnChanged();
            }
        }

        protected BodyParser()
        {
        }
    }
}

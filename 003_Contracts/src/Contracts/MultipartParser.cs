/*
 * Parses a multipart body into a MimeContainerNode. It skips lines up to the first delimiter built
 * from the boundary parameter, parses parts until a child parser signals the end, then reads on
 * until its parent's boundary. Each part's header block is read and parsed, and its body goes to
 * the inherited ParseEntity with this entity's boundary. A child's Changed event calls
 * HandleCompleted, which sets endOfParts, reset at the start of each call, and ends the part loop.
 */
using System;
using System.Text;
using Indexing;
using Localization;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Parses the parts of a multipart entity.
    /// </summary>
    public class MultipartParser : ContentParser
    {
        protected bool endOfParts;

        protected readonly Encoding AsciiEncoding = new ASCIIEncoding();

        public virtual MimeContainerNode ParseMultipart(IChecksummed reader, Priority encoding, string parentBoundary,
            string label, MailClientCore.MimeEntity message, ContentTypeInfo contentType)
        {
            MimeContainerNode container = new MimeContainerNode();
            string boundary = contentType.Parameters.ContainsKey(StringTable.GetString173())
                ? contentType.Parameters[StringTable.GetString173()]
                : null;
            endOfParts = false;
            bool boundaryFound = false;
            // Without a boundary parameter, or if no line equals StringTable.GetString174()
            // followed by the boundary, no part is parsed and the container stays empty.
            if (boundary != null)
            {
                while (!reader.IsEnabled())
                {
                    byte[] lineBytes = reader.ToBytes();
                    if (lineBytes == null)
                    {
                        break;
                    }
                    // Lines are decoded as ASCII and must equal the delimiter exactly, so a line
                    // with any extra text does not count.
                    string line = AsciiEncoding.GetString(lineBytes);
                    if (line == StringTable.GetString174() + boundary)
                    {
                        boundaryFound = true;
                        break;
                    }
                }
            }

            while (boundaryFound)
            {
                string headerText = ResponseTextReader.ReadAllLines(reader);
                MailData headers = new HeaderParser().ParseHeaders(headerText);
                // Reaching IsEnabled right after a part's headers ends the loop without adding
                // that part.
                if (reader.IsEnabled())
                {
                    break;
                }
                IContextual part = ParseEntity(reader, headers.Options, headers.Authentication,
                    headers.TransferEncoding, label, boundary, message);
                if (part != null)
                {
                    part.SetContext(headers);
                    // When the part's headers report IsStreaming, the part takes the parent's
                    // encoding instead of its own.
                    part.GetContext().TransferEncoding = headers.IsStreaming ? encoding : headers.TransferEncoding;
                    container.GetChildren().Add(part);
                }
                if (endOfParts)
                {
                    break;
                }
            }

            while (!reader.IsEnabled())
            {
                byte[] bytes = reader.ToBytes();
                if (bytes == null)
                {
                    // A null line raises Changed, as does an Automatic match on the parent
                    // boundary, so an enclosing MultipartParser also stops reading parts.
                    OnChanged();
                    break;
                }
                Toggle result = ResponseMatcher.MatchResponseCode(bytes, parentBoundary);
                if (result != default(Toggle))
                {
                    if (result == Toggle.Automatic)
                    {
                        OnChanged();
                    }
                    break;
                }
            }
            return container;
        }

        protected override void HandleCompleted(object sender, EventArgs e)
        {
            endOfParts = true;
        }

        public MultipartParser()
        {
        }
    }
}

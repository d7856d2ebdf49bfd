/*
 * Parses an embedded message by wrapping the reader in a source chosen by the Priority value and
 * running a full MailMessageParser over that source. The parsed message goes into a ParsedEntity.
 * When the source reports IsFinal() afterwards, Changed is raised, which a MultipartParser parent
 * treats as the end of its parts.
 */
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Parses an embedded message part.
    /// </summary>
    public class PartParser : Notifier
    {
        public IContextual ParseMessagePart(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, Priority encoding, string boundary, string label)
        {
            ParsedEntity entity = new ParsedEntity();
            IPartSource source;
            if (encoding == Priority.Urgent)
            {
                source = new SevenBitSource(reader, boundary);
            }
            else if (encoding == Priority.Critical)
            {
                source = new MultilineResponseReader(reader, boundary);
            }
            else
            {
                source = new SingleLineResponseReader(reader, boundary);
            }
            // The cast requires each source type to also implement IChecksummed; otherwise it
            // throws InvalidCastException.
            MailClientCore.MimeEntity message = new MailMessageParser().ParseMessage((IChecksummed)source, label);
            entity.SetHeader(message);
            if (source.IsFinal())
            {
                OnChanged();
            }
            return entity;
        }

        public PartParser()
        {
        }
    }
}

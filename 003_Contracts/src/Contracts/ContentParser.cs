/*
 * Picks a parser for one entity by testing ContentRules in order, and the first rule that holds
 * decides. IsBase64 gives a MultipartParser, IsMissingBoundary a SingleBodyParser,
 * IsQuotedPrintable a PartParser, and none of them a null result. Each child parser has
 * HandleCompleted attached to its Changed event, so a subclass hears when that child reached its
 * end.
 */
using System;
using Localization;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Chooses the parser for a MIME entity according to its content type.
    /// </summary>
    public abstract class ContentParser : Notifier
    {
        protected abstract void HandleCompleted(object sender, EventArgs e);

        public virtual IContextual ParseEntity(IChecksummed reader, ContentTypeInfo contentType,
            AuthenticationMode disposition, Priority encoding, string label, string boundary,
            MailClientCore.MimeEntity message)
        {
            IContextual entity;
            if (ContentRules.IsBase64(contentType))
            {
                MultipartParser parser = new MultipartParser();
                parser.AddChanged(HandleCompleted);
                entity = parser.ParseMultipart(reader, encoding, boundary, label, message, contentType);
            }
            else if (ContentRules.IsMissingBoundary(contentType, disposition))
            {
                // The charset comes from the content-type parameter named by
                // StringTable.GetString107(), with StringTable.GetString108() as the default when
                // it is absent.
                string charset = contentType.Parameters.ContainsKey(StringTable.GetString107())
                    ? contentType.Parameters[StringTable.GetString107()]
                    : StringTable.GetString108();
                SingleBodyParser parser = new SingleBodyParser(charset);
                parser.AddChanged(HandleCompleted);
                entity = parser.ParseBody(reader, contentType, disposition, encoding, boundary);
            }
            else if (ContentRules.IsQuotedPrintable(contentType))
            {
                PartParser parser = new PartParser();
                parser.AddChanged(HandleCompleted);
                entity = parser.ParseMessagePart(reader, contentType, disposition, encoding, boundary, label);
            }
            else
            {
                // Callers must allow a null entity: MultipartParser skips null parts, and
                // MailMessageParser then skips SetContext.
                entity = null;
            }
            return entity;
        }

        protected ContentParser()
        {
        }
    }
}

/*
 * Reads a complete message from a reader. ReadAllLines takes the header block, HeaderParser turns
 * it into a MailData, each field is copied onto a new MailClientCore.MimeEntity, and the inherited
 * ParseEntity parses the body. A finally block reads and discards lines until reader.IsEnabled()
 * is true, so the reader is drained whether parsing succeeds or throws. A parsed body node then
 * gets the header data through SetContext before message.Attachment() runs. HandleCompleted is
 * empty, so end signals from child parsers have no effect here.
 */
using System;
using System.Collections.Generic;
using Indexing;
using Localization;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Parses a whole message: its header block followed by its content.
    /// </summary>
    public class MailMessageParser : ContentParser
    {
        public MailClientCore.MimeEntity ParseMessage(IChecksummed reader, string label)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(StringTable.GetString109());
            }
            if (label == null)
            {
                throw new ArgumentNullException(StringTable.GetString75());
            }
            MailClientCore.MimeEntity message;
            MailData headers;
            try
            {
                HeaderParser parser = new HeaderParser();
                message = new MailClientCore.MimeEntity();
                // The header block is read before any body line, so the reader's position after
                // this call is where ParseEntity starts.
                string headerText = ResponseTextReader.ReadAllLines(reader);
                headers = parser.ParseHeaders(headerText);
                message.SentDate = headers.SentDate;
                message.ContentHeader = headers.ContentHeader;
                message.MailData.MimeHeader = headers.MimeHeader;
                message.MailData.Body = headers.Body;
                ((MailItem)message).Attachment = headers.Attachment;
                message.Preamble = headers.Preamble;
                message.Epilogue = headers.Epilogue;
                message.MailData.Subject = headers.Subject;
                message.MailData.FileName = headers.FileName;
                message.MailData.Comments = headers.Comments;
                message.Boundary = headers.Boundary;
                message.MailData.ContentId = headers.ContentId;
                message.MailData.Recipients = headers.Recipients;
                message.MailData.Authentication = headers.Authentication;
                message.MailData.ReceivedDate = headers.ReceivedDate;
                message.MailData.ReceivedHeader = headers.ReceivedHeader;
                message.MailData.TrailerHeader = headers.TrailerHeader;
                message.MailData.Footer = headers.Footer;
                message.MailData.Footnote = headers.Footnote;
                message.MailData.Annotation = headers.Annotation;
                message.MailData.Version = headers.Version;
                message.MailData.Header = headers.Header;
                message.MailData.Keywords = headers.Keywords;
                message.MailData.Options = headers.Options;
                message.MailData.TransferEncoding = headers.TransferEncoding;
                // Unknown fields collected in State are copied pair by pair with Add.
                foreach (KeyValuePair<string, string> pair in headers.State)
                {
                    message.MailData.State.Add(pair.Key, pair.Value);
                }
                // When the reader already reports IsEnabled after the headers, no body is parsed
                // and Node is not assigned here.
                if (!reader.IsEnabled())
                {
                    // The boundary is null because nothing encloses the top-level entity; parts
                    // inside a multipart body get the boundary from their container's content
                    // type.
                    message.Node = ParseEntity(reader, message.MailData.Options, message.MailData.Authentication,
                        message.MailData.TransferEncoding, label, null, message);
                }
            }
            finally
            {
                while (!reader.IsEnabled())
                {
                    reader.ToBytes();
                }
            }
            // Skipped when ParseEntity returned null, because no ContentRules rule matched, or
            // when no body was parsed.
            if (message.Node != null)
            {
                message.Node.SetContext(headers);
                message.Attachment();
            }
            return message;
        }

        protected override void HandleCompleted(object sender, EventArgs e)
        {
        }

        public MailMessageParser()
        {
        }
    }
}

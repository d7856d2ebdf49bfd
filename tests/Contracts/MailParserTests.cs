namespace Tests.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using global::Contracts;
    using MailClientCore;
    using Xunit;

    // A line source as a mailbox reader hands it to the parser: each line without its CR LF.
    internal class LineSource : IChecksummed
    {
        private readonly Queue<string> lines;
        private bool end;

        public LineSource(string text) { lines = new Queue<string>(text.Split(new[] { "\r\n" }, StringSplitOptions.None)); }

        public bool IsEnabled() { return end; }

        public byte[] ToBytes()
        {
            if (lines.Count == 0) { end = true; return null; }
            return Encoding.UTF8.GetBytes(lines.Dequeue());
        }
    }

    public class MailParserTests
    {
        private static string B64(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }

        private const string Message =
            "From: Ann <ann@example.org>\r\nTo: bob@example.org\r\nSubject: Greetings\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/mixed; boundary=\"outer\"\r\n\r\npreamble\r\n--outer\r\n" +
            "Content-Type: multipart/alternative; boundary=\"inner\"\r\n\r\n--inner\r\n" +
            "Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: quoted-printable\r\n\r\nCaf=C3=A9 au=\r\n lait\r\n--inner\r\n" +
            "Content-Type: text/html; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\nPGI+aGk8L2I+\r\n--inner--\r\n--outer--\r\nepilogue";

        // The whole message through ParseMessage. The header fields are read and the reader is
        // drained; every known header name and MIME type is a hidden string, so with the placeholders
        // each field lands among the unknown headers and the content gets no part tree.
        [Fact]
        public void ParseMessageReadsTheHeaderBlockAndDrainsTheReader()
        {
            var source = new LineSource(Message);
            MailClientCore.MimeEntity message = new MailMessageParser().ParseMessage(source, "1");
            Assert.Equal("Greetings", message.MailData.State["Subject"]);
            Assert.Equal("multipart/mixed; boundary=\"outer\"", message.MailData.State["Content-Type"]);
            Assert.Equal(5, message.MailData.State.Count);
            Assert.True(source.IsEnabled());
            Assert.Throws<ArgumentNullException>(() => new MailMessageParser().ParseMessage(source, null));
            Assert.Throws<ArgumentNullException>(() => new MailMessageParser().ParseMessage(null, "1"));
        }

        // A message built in memory for a list of recipients keeps that list.
        [Fact]
        public void MessageBuiltInMemoryKeepsItsRecipients()
        {
            var recipients = new AddressList();
            recipients.A(new HeaderCollection("bob@example.org", "Bob"));
            var message = new MailClientCore.MimeEntity(new HeaderCollection("ann@example.org", "Ann"), recipients, "Greetings", "Hello");
            Assert.Equal(new[] { "bob@example.org" }, ((MailItem)message).Attachment.ConvertAll(address => address.Address));
        }

        private static string Body(Priority encoding, string lines, out bool closing)
        {
            var parser = new SingleBodyParser("utf-8");
            bool changed = false;
            parser.AddChanged((sender, e) => changed = true);
            IContextual part = parser.ParseBody(new LineSource(lines), new ContentTypeInfo("text", "plain"), null, encoding, "b");
            closing = changed;
            return ((LeafEntity)part).GetValue();
        }

        // The body decoders up to a boundary: a closing delimiter signals the end of the parts, a
        // part delimiter does not, and the end of input stops the body without a signal.
        [Fact]
        public void BodiesAreDecodedUpToTheBoundary()
        {
            bool closing;
            Assert.Equal("Café au lait\r\nline 2", Body(Priority.Critical, "Caf=C3=A9 au=\r\n lait\r\nline 2\r\n--b--\r\nafter", out closing));
            Assert.True(closing);
            Assert.Equal("héllo wörld", Body(Priority.Urgent, B64("héllo ") + "\r\n" + B64("wörld") + "\r\n--b  \r\nafter", out closing));
            Assert.False(closing);
            Assert.Equal("a=3D\r\n--bx\r\n-- b", Body(Priority.Low, "a=3D\r\n--bx\r\n-- b", out closing));
            Assert.False(closing);
        }

        // An embedded message part: each transfer encoding gets its own bounded line source, the
        // message inside is parsed and the closing delimiter is passed on to the parent.
        [Theory]
        [InlineData(Priority.Urgent)]
        [InlineData(Priority.Critical)]
        [InlineData(Priority.Low)]
        public void EmbeddedMessageIsReadUpToTheBoundary(Priority encoding)
        {
            string inner = "Subject: Inner = mail\r\nX-Id: 7\r\n\r\ntext";
            string lines = encoding == Priority.Urgent ? B64(inner + "\r\n")
                : encoding == Priority.Critical ? "Subject: Inner =3D mail\r\nX-Id: =\r\n7\r\n\r\ntext" : inner;
            var parser = new PartParser();
            bool changed = false;
            parser.AddChanged((sender, e) => changed = true);
            var source = new LineSource(lines + "\r\n--b--\r\nafter");
            var part = (ParsedEntity)parser.ParseMessagePart(source, new ContentTypeInfo(), null, encoding, "b", "1");
            ExtraHeaders headers = part.GetHeader().MailData.State;
            Assert.Equal("Inner = mail", headers["Subject"]);
            Assert.Equal("7", headers["X-Id"]);
            Assert.True(changed);
            Assert.Equal("after", Encoding.ASCII.GetString(source.ToBytes()));
        }
    }
}

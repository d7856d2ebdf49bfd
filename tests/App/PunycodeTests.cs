namespace Tests.App
{
    using global::App.Text;
    using Renrorix.Net;
    using Xunit;

    public class PunycodeTests
    {
        [Fact]
        public void InternationalLabelsEncodeForTheHostAndDecodeBack()
        {
            // Only the label with non-ASCII letters gets the xn-- form; "www" and "example" pass
            // unchanged.
            Assert.Equal("www.xn--bcher-kva.example", HostNormalizer.Normalize("www.bücher.example"));
            Assert.Equal("xn--e1afmkfd.xn--80akhbyknj4f", HostNormalizer.Normalize("пример.испытание"));
            Assert.Equal("bücher", Punycode.Decode("bcher-kva"));
            Assert.Equal("испытание", Punycode.Decode("80akhbyknj4f"));
            // Digits are read case-insensitively.
            Assert.Equal("bücher", Punycode.Decode("bcher-KVA"));
        }

        [Fact]
        public void BadInputThrows()
        {
            // A non-ASCII character before the delimiter, a character that is no digit, a leading
            // delimiter, and a label cut off mid-number.
            Assert.Equal(PunycodeException.DetailMessage, Assert.Throws<PunycodeException>(() => Punycode.Decode("ü-kva")).Message);
            Assert.Equal(PunycodeException.DetailMessage, Assert.Throws<PunycodeException>(() => Punycode.Decode("bcher-k!a")).Message);
            Assert.Equal(PunycodeException.DetailMessage, Assert.Throws<PunycodeException>(() => Punycode.Decode("-kva")).Message);
            Assert.Equal(PunycodeException.DetailMessage, Assert.Throws<PunycodeException>(() => Punycode.Decode("bcher-k9")).Message);
        }

        [Fact]
        public void OverflowThrows()
        {
            // With no delimiter the whole label is digits. The value grows past the integer range,
            // which gives ErrorMessage rather than DetailMessage.
            Assert.Equal(PunycodeException.ErrorMessage, Assert.Throws<PunycodeException>(() => Punycode.Decode("99999999999")).Message);
        }
    }
}

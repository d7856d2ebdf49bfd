namespace Tests.App
{
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;
    using global::App.Text;
    using Xunit;

    public class ContentDecoderTests
    {
        // A deflate body in its zlib wrapper, whose second byte names the compression level
        // (here 78 DA, best compression).
        [Fact]
        public void ZlibWrappedDeflateBodyIsDecoded()
        {
            byte[] text = Encoding.ASCII.GetBytes("deflated text");
            var raw = new MemoryStream();
            using (var deflate = new DeflateStream(raw, CompressionMode.Compress))
            {
                deflate.Write(text, 0, text.Length);
            }
            Assert.Equal(text, ContentDecoder.DecompressDeflate(new byte[] { 0x78, 0xDA }.Concat(raw.ToArray()).ToArray()));
        }
    }
}

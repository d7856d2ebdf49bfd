namespace Tests.App
{
    using System;
    using global::App.Text;
    using Xunit;

    public class NtlmTests
    {
        private static byte[] Hex(string text)
        {
            // Two hex digits make one byte; an odd last digit is dropped.
            var bytes = new byte[text.Length / 2];
            for (int index = 0; index < bytes.Length; index++)
            {
                bytes[index] = Convert.ToByte(text.Substring(index * 2, 2), 16);
            }
            return bytes;
        }

        // The published NTLMv1 vectors: user "User", domain "Domain", password "Password",
        // server challenge 0123456789abcdef.
        [Fact]
        public void AuthenticateMessageCarriesTheNtlmV1Responses()
        {
            var message = new NtlmAuthenticateMessage("Domain", "User", "Password") { Challenge = Hex("0123456789abcdef") };
            byte[] encoded = Convert.FromBase64String(message.EncodeBase64());

            var parsed = new NtlmAuthenticateMessage(encoded);
            Assert.Equal(Hex("98def7b87f88aa5dafe2df779688a172def11c7d5ccdef13"), parsed.LmResponse);
            Assert.Equal(Hex("67c43011f30298a2ad35ece64f16331c44bdbed927841f94"), parsed.NtResponse);
            Assert.Equal("User", parsed.UserName);
            // The domain was given as "Domain" and is read back upper-cased.
            Assert.Equal("DOMAIN", parsed.Domain);

            // Another client may place the domain last: it is read where its offset points.
            int length = BitConverter.ToUInt16(encoded, 28);
            // Rebuilds the message with the domain last. Its bytes, taken from offset 64 where
            // this encoder puts them, are appended and zeroed in place. The offset at 32 then
            // points to them, and the offset at 56 points past the end.
            var moved = new byte[encoded.Length + length];
            Buffer.BlockCopy(encoded, 0, moved, 0, encoded.Length);
            Buffer.BlockCopy(encoded, 64, moved, encoded.Length, length);
            Array.Clear(moved, 64, length);
            // The ushort casts hold only while the message stays under 65536 bytes.
            BitConverter.GetBytes((ushort)encoded.Length).CopyTo(moved, 32);
            BitConverter.GetBytes((ushort)moved.Length).CopyTo(moved, 56);
            Assert.Equal("DOMAIN", new NtlmAuthenticateMessage(moved).Domain);
        }

        [Fact]
        public void ChallengeMustBeEightBytes()
        {
            var message = new NtlmAuthenticateMessage("Domain", "User", "Password");
            Assert.Throws<ArgumentException>(() => message.Challenge = new byte[7]);
        }
    }
}

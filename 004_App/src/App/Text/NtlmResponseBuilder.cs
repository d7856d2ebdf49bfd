using System;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace App.Text
{
	/// <summary>
	/// The NTLMv1 LM and NT responses to an 8-byte server challenge: each is the challenge
	/// DES-encrypted under three keys cut from the 16-byte password hash padded to 21 bytes.
	/// </summary>
	internal sealed class NtlmResponseBuilder : IDisposable
	{
		private static readonly byte[] LmMagic = Encoding.ASCII.GetBytes("KGS!@#$%");
		private byte[] lmResponse;
		private byte[] ntResponse;

		public NtlmResponseBuilder(string password, byte[] challenge)
		{
			password = password ?? string.Empty;

			// LM hash: the upper-cased password in 14 bytes, each 7-byte half a DES key for the magic text.
			byte[] oemPassword = new byte[14];
			byte[] upper = Encoding.ASCII.GetBytes(password.ToUpperInvariant());
			Buffer.BlockCopy(upper, 0, oemPassword, 0, Math.Min(14, upper.Length));
			byte[] lmHash = new byte[21];
			EncryptBlock(oemPassword, 0, LmMagic, lmHash, 0);
			EncryptBlock(oemPassword, 7, LmMagic, lmHash, 8);

			// NT hash: MD4 of the UTF-16LE password.
			byte[] unicodePassword = Encoding.Unicode.GetBytes(password);
			MD4Digest md4 = new MD4Digest();
			md4.BlockUpdate(unicodePassword, 0, unicodePassword.Length);
			byte[] ntHash = new byte[21];
			md4.DoFinal(ntHash, 0);

			this.lmResponse = Respond(lmHash, challenge);
			this.ntResponse = Respond(ntHash, challenge);
			Array.Clear(oemPassword, 0, oemPassword.Length);
			Array.Clear(lmHash, 0, lmHash.Length);
			Array.Clear(ntHash, 0, ntHash.Length);
		}

		public byte[] LmResponse
		{
			get { return this.lmResponse; }
		}

		public byte[] NtResponse
		{
			get { return this.ntResponse; }
		}

		public void Dispose()
		{
			Array.Clear(this.lmResponse, 0, this.lmResponse.Length);
			Array.Clear(this.ntResponse, 0, this.ntResponse.Length);
		}

		private static byte[] Respond(byte[] hash, byte[] challenge)
		{
			byte[] response = new byte[24];
			for (int index = 0; index < 3; index++)
			{
				EncryptBlock(hash, index * 7, challenge, response, index * 8);
			}

			return response;
		}

		/// <summary>DES-encrypts one 8-byte block under the 56-bit key at key[offset..offset+7).</summary>
		private static void EncryptBlock(byte[] key, int offset, byte[] input, byte[] output, int outputOffset)
		{
			// Spreads the 56 key bits over 8 bytes, leaving the low (parity) bit of each free.
			byte[] desKey = new byte[8];
			desKey[0] = key[offset];
			for (int index = 1; index < 7; index++)
			{
				desKey[index] = (byte)((key[offset + index - 1] << (8 - index)) | (key[offset + index] >> index));
			}

			desKey[7] = (byte)(key[offset + 6] << 1);
			DesEngine des = new DesEngine();
			des.Init(true, new KeyParameter(desKey));
			des.ProcessBlock(input, 0, output, outputOffset);
		}
	}
}

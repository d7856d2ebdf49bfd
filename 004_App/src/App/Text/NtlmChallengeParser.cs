using System;

namespace App.Text
{
	/// <summary>
	/// Reads the server challenge out of a base64 NTLM type 2 (challenge) message.
	/// </summary>
	internal sealed class NtlmChallengeParser
	{
		private readonly byte[] message;

		public NtlmChallengeParser(string challengeText)
		{
			this.message = Convert.FromBase64String(challengeText.Trim());
		}

		/// <summary>The 8 challenge bytes at offset 24.</summary>
		public byte[] GetChallenge()
		{
			if (this.message.Length < 32 || this.message[8] != 2)
			{
				throw new ArgumentException(App.Strings.StringTable.ChallengeLengthMessage());
			}

			byte[] challenge = new byte[8];
			Buffer.BlockCopy(this.message, 24, challenge, 0, 8);
			return challenge;
		}
	}
}

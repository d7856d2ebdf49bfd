using System;
using System.Text;

namespace App.Text
{
	/// <summary>
	/// The NTLM type 1 (negotiate) message, naming the domain when one is given.
	/// </summary>
	internal sealed class NtlmNegotiator : MessageBase
	{
		private readonly string domain;

		public NtlmNegotiator(string domain)
			: base(1)
		{
			this.domain = domain ?? string.Empty;
			// Unicode, OEM, request target, NTLM and always-sign; Body is the domain-supplied bit.
			Flags = TraceFlags.Verbose | TraceFlags.Debug | TraceFlags.Trace | TraceFlags.Headers | TraceFlags.Timing;
			if (this.domain.Length > 0)
			{
				Flags |= TraceFlags.Body;
			}
		}

		public override byte[] Encode()
		{
			byte[] domainBytes = Encoding.ASCII.GetBytes(this.domain.ToUpperInvariant());
			byte[] message = AllocateMessage(32 + domainBytes.Length);
			BitConverter.GetBytes((int)Flags).CopyTo(message, 12);
			BitConverter.GetBytes((short)domainBytes.Length).CopyTo(message, 16);
			BitConverter.GetBytes((short)domainBytes.Length).CopyTo(message, 18);
			BitConverter.GetBytes(32).CopyTo(message, 20);
			BitConverter.GetBytes(32 + domainBytes.Length).CopyTo(message, 28);
			domainBytes.CopyTo(message, 32);
			return message;
		}

		public string CreateMessage()
		{
			return Convert.ToBase64String(Encode());
		}
	}
}

using System;

namespace App.Text
{
	/// <summary>
	/// The part every NTLM message shares: the NTLMSSP signature, the message type at offset 8
	/// and the negotiate flags.
	/// </summary>
	public abstract class MessageBase
	{
		private static readonly byte[] Signature = { 0x4E, 0x54, 0x4C, 0x4D, 0x53, 0x53, 0x50, 0x00 };
		private readonly int messageType;

		protected MessageBase(int messageType)
		{
			this.messageType = messageType;
		}

		public TraceFlags Flags { get; set; }

		public abstract byte[] Encode();

		protected virtual void ParseMessage(byte[] message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(App.Strings.StringTable.MessageParameterName());
			}

			if (message.Length < 12 || BitConverter.ToInt32(message, 8) != this.messageType)
			{
				throw new ArgumentException(App.Strings.StringTable.MessageLengthMismatch(), App.Strings.StringTable.MessageParameterName());
			}

			for (int index = 0; index < Signature.Length; index++)
			{
				if (message[index] != Signature[index])
				{
					throw new ArgumentException(App.Strings.StringTable.MessageLengthMismatch(), App.Strings.StringTable.MessageParameterName());
				}
			}
		}

		/// <summary>A zeroed message of the given size with signature and type filled in.</summary>
		protected byte[] AllocateMessage(int size)
		{
			byte[] message = new byte[size];
			Buffer.BlockCopy(Signature, 0, message, 0, Signature.Length);
			BitConverter.GetBytes(this.messageType).CopyTo(message, 8);
			return message;
		}
	}
}

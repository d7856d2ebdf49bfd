using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using App.Strings;
using Renrorix.Net;

namespace App.Text
{
	/// <summary>
	/// Реализует протокол SocksV4
	/// </summary>
	internal sealed class Socks4Proxy : Socks
	{
		#region Construction

		public Socks4Proxy(Socket client, string logonName)
			: base(client, logonName)
		{
		}
		#endregion

		#region SendSocksConnectCommand

		private byte[] GetConnectCommand(IPEndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException();
			}

			// Layout: 1 byte version, 1 byte command, 2 bytes port, 4 bytes IPv4 address, the user
			// ID, then one zero terminator. Example: the ID "ab" gives 9 + 2 = 11 bytes.
			byte[] connectionCommand = new byte[9 + this.SocksUserID.Length];

			connectionCommand[0] = 4;
			// Assign socks protocol version.
			connectionCommand[1] = 1;
			// Command code: connection establishment
			Array.Copy(ConvertIntToBytes(remoteEP.Port), 0, connectionCommand, 2, 2);
			// IPAddress.Address is IPv4-only and throws for an IPv6 address.
			Array.Copy(ConvertIPAddressToBytes(remoteEP.Address.Address), 0, connectionCommand, 4, 4);
			Array.Copy(Encoding.ASCII.GetBytes(this.SocksUserID), 0, connectionCommand, 8, this.SocksUserID.Length);
			connectionCommand[8 + this.SocksUserID.Length] = (byte)0;
			// Fill last item with zero byte.
			return connectionCommand;
		}

		/// <summary>Sends command to connect socket endpoint with remote destination.</summary>
		public override void Connect(IPEndPoint remoteEP)
		{
			this.SendSocksConnectCommand(this.GetConnectCommand(remoteEP));
		}

		private void SendSocksConnectCommand(byte[] aCommand)
		{
			if (aCommand == null)
				throw new ArgumentNullException();
			if (aCommand.Length < 2)
				throw new ArgumentException();

			// Sends the command to the Socket server.
			this.Client.Send(aCommand);

			// Respond from the server.
			byte[] aCommandResponse = this.ReceiveBytes(8);
			// The status is in byte 1 of the 8-byte reply, and 90 means granted. Any other value
			// closes the socket before throwing.
			switch (aCommandResponse[1])
			{
				case 90:
					//succesful
					break;
				default:
					// Connection failed, clean up and throw new exception.
					this.Client.Close();
					throw new ProxyException(StringTable.Socks4ConnectFailedMessage());
			}
		}
		#endregion
	}
}

using System;
using System.Net;
using System.Net.Sockets;
using App.Strings;
using App.Text;
using Renrorix.Net;

namespace App.Http
{
	/// <summary>
	/// Реализует протокол SocksV5
	/// </summary>
	internal sealed class Socks5Proxy : Socks
	{
		#region Fields

		private string socksPassword;
		#endregion

		#region Construction

		public Socks5Proxy(Socket client, string user, string password)
			: base(client, user)
		{
			this.SocksPassword = password;
		}

		#endregion

		#region SendSocksConnectCommand

		private void DetermineAuthentication()
		{
			// Send command. ( Version 5, two methods offered, methods specified)
			this.Client.Send(new byte[] { 0x5, 0x2, 0x0, 0x2 });
			byte[] read = this.ReceiveBytes(2);

			// 0xFF means the server accepted none of the offered methods.
			if (read[1] == 0xFF)
			{
				throw new ProxyException(StringTable.NoAuthMethodMessage());
			}
			ConnectionBase auth;
			switch (read[1])
			{
				case 0x00:
					auth = new SocketConnection(this.Client);
					break;
				case 0x02:
					auth = new SocksPasswordAuth(this.Client, this.SocksUserID, this.SocksPassword);
					break;
				default:
					throw new System.Net.ProtocolViolationException();
			}
			auth.Negotiate();
			return;
		}

		private byte[] GetConnectCommand(IPEndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException();
			}

			// Layout: version 5, CONNECT, reserved 0, address type IPv4, 4 address bytes, 2 port
			// bytes, 10 bytes in total.
			byte[] connectionCommand = new byte[10];

			connectionCommand[0] = (byte)5;
			// Assign socks protocol version.
			connectionCommand[1] = (byte)1;
			// Command code: connection establishment
			connectionCommand[2] = (byte)0;
			// Always zero.
			connectionCommand[3] = (byte)1;
			// Address type: IPv4.
			Array.Copy(ConvertIPAddressToBytes(remoteEP.Address.Address), 0, connectionCommand, 4, 4);
			Array.Copy(ConvertIntToBytes(remoteEP.Port), 0, connectionCommand, 8, 2);
			// Fill last two items with port number.
			return connectionCommand;
		}

		/// <summary>Sends command to connect socket endpoint with remote destination.</summary>
		public override void Connect(IPEndPoint remoteEP)
		{
			this.SendSocksConnectCommand(this.GetConnectCommand(remoteEP));
		}

		private void SendSocksConnectCommand(byte[] aCommand)
		{
			// The method must be negotiated before CONNECT on the same socket, so this order
			// cannot change.
			this.DetermineAuthentication();

			// Sends the command to the Socket server.
			this.Client.Send(aCommand);

			// Respond from the server
			byte[] bPart1 = this.ReceiveBytes(4);
			// A non-zero reply code is passed on inside the exception after the socket is closed.
			if (bPart1[1] != 0)
			{
				this.Client.Close();
				throw new ProxyException((int)bPart1[1]);
			}

			// The server may return different values for BND.ADDR depending on the response code. The IP may be all zeros
			// and the port may be something completely different.
			switch (bPart1[3])
			{
				case 0x01:
					// IPv4
					bPart1 = this.ReceiveBytes(6);
					// read 4 bytes for the IP, 2 bytes for the port
					break;

				// The domain-name form has a length byte first, then that many bytes, then 2 port
				// bytes.
				case 0x03:
					// Domain Name
					bPart1 = this.ReceiveBytes(1);
					// read 1 bytes for the length count
					bPart1 = this.ReceiveBytes(bPart1[0] + 2);
					// read x bytes for the domain name, 2 bytes for the port
					break;

				case 0x04:
					// IPv6
					bPart1 = this.ReceiveBytes(18);
					// read 16 bytes for the IP, 2 bytes for the port
					break;

				default:
					this.Client.Close();
					throw new ProtocolViolationException();
			}
		}
		#endregion

		#region SocksPassword
		private string SocksPassword
		{
			get { return this.socksPassword; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.socksPassword = value;
			}
		}
		#endregion
	}
}

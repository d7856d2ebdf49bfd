/*
 * A socket that can reach its peer through a SOCKS proxy. Callers set the proxy endpoint and type,
 * then call ConnectThroughProxy, which opens the link to the proxy and hands this socket to
 * Socks4Proxy or Socks5Proxy to negotiate the tunnel. Login and password live on the socket and
 * are passed to those handshake classes. They default to empty strings and can never become null.
 */
using System;
using System.Net;
using System.Net.Sockets;
using App.Http;
using App.Strings;
using Renrorix.Net.Interfaces;

namespace App.Text
{
	internal class ProxySocket : System.Net.Sockets.Socket
	{
		private string login;
		private string password;
		private IPEndPoint proxyEndPoint;
		private ProxyTypes proxyType;

		#region User Implementation

		#region Socket Constructors

		/// <summary>
		/// The shorter constructors chain to the five-argument one with empty login and password,
		/// so the null checks in the setters pass here.
		/// </summary>
		public ProxySocket(AddressFamily addAddressFamily, SocketType addSocketType, ProtocolType addProtocolType)
			: this(addAddressFamily, addSocketType, addProtocolType, string.Empty)
		{
		}

		public ProxySocket(AddressFamily addAddressFamily, SocketType addSocketType, ProtocolType addProtocolType, string login)
			: this(addAddressFamily, addSocketType, addProtocolType, login, string.Empty)
		{
		}

		public ProxySocket(AddressFamily addAddressFamily, SocketType addSocketType, ProtocolType addProtocolType, string login, string password)
			: base(addAddressFamily, addSocketType, addProtocolType)
		{
			this.SetLogin(login);
			this.SetPassword(password);
		}

		#endregion

		#region Connect Methods

		/// <summary>Connect to remote peer, through the proxy when one is set.</summary>
		public void ConnectThroughProxy(EndPoint remoteEP)
		{
			if (remoteEP == null)
			{
				throw new ArgumentNullException(StringTable.EndPointParamName());
			}

			// All three conditions must hold to go through the proxy; otherwise, for example with
			// UDP or no proxy endpoint set, the socket connects straight to remoteEP. A proxy type
			// other than None, Socks4 or Socks5 leaves the socket connected to the proxy with no
			// handshake.
			if (this.ProtocolType == ProtocolType.Tcp && this.GetProxyType() != ProxyTypes.None && this.GetProxyEndPoint() != null)
			{
				// Connect to proxy server
				base.Connect(this.GetProxyEndPoint());

				switch (this.GetProxyType())
				{
					case ProxyTypes.Socks4:
						Socks writer = new Socks4Proxy(this, this.GetLogin());
						// The handshake classes take an IPEndPoint, so a remoteEP of any other
						// EndPoint type throws InvalidCastException here, after the proxy
						// connection is already open.
						writer.Connect((IPEndPoint)remoteEP);
						break;

					case ProxyTypes.Socks5:
						writer = new Socks5Proxy(this, this.GetLogin(), this.GetPassword());
						writer.Connect((IPEndPoint)remoteEP);
						break;
				}
			}
			else
			{
				base.Connect(remoteEP);
			}

			return;
		}

		#endregion

		#region Socks Server Implementation

		#region PublicFields

		public IPEndPoint GetProxyEndPoint()
		{
			return this.proxyEndPoint;
		}

		public void SetProxyEndPoint(IPEndPoint value)
		{
			this.proxyEndPoint = value;
		}

		public ProxyTypes GetProxyType()
		{
			return this.proxyType;
		}

		public void SetProxyKind(ProxyTypes value)
		{
			this.proxyType = value;
		}
		#endregion

		#region SocketName

		public string GetLogin()
		{
			return this.login;
		}

		public void SetLogin(string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}

			this.login = value;
		}

		public string GetPassword()
		{
			return this.password;
		}

		public void SetPassword(string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}

			this.password = value;
		}

		#endregion

		#endregion

		#endregion
	}
}

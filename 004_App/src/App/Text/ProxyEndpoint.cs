/*
 * Holds the host, port, proxy type and optional login, domain and password of one proxy server.
 * Each value has a read-only property and a separate setter method. The single-string constructor
 * splits an address text with a shared regex, while the other constructor stores host and port
 * exactly as given.
 */
using System;
using System.Text.RegularExpressions;
using App.Strings;
using Renrorix.Net.Interfaces;

namespace App.Text
{
	/// <summary>
	/// Прокси сервер
	/// </summary>
	public class ProxyEndpoint : IProxy
	{
		private string m_Address;
		private int m_Port;
		private ProxyTypes m_ProxyType;
		private string m_Login;
		private string m_Domain;
		private string m_Password;

		public string Address
		{
			get { return m_Address; }
		}

		public void SetAddress(string value)
		{
			m_Address = value;
		}

		public int Port
		{
			get { return m_Port; }
		}

		public void SetPort(int value)
		{
			m_Port = value;
		}

		public ProxyTypes ProxyType
		{
			get { return m_ProxyType; }
		}

		public void SetProxyType(ProxyTypes value)
		{
			m_ProxyType = value;
		}

		public string Login
		{
			get { return m_Login; }
		}

		public void SetLogin(string value)
		{
			m_Login = value;
		}

		public string Domain
		{
			get { return m_Domain; }
		}

		public void SetDomain(string value)
		{
			m_Domain = value;
		}

		public string Password
		{
			get { return m_Password; }
		}

		public void SetPassword(string value)
		{
			m_Password = value;
		}

		public string FullLogin
		{
			get {
				// Joins domain and login with the StringTable format only when Domain is
				// non-empty. Otherwise it returns Login alone, which stays null until SetLogin is
				// called, since neither constructor sets it.
				if (!string.IsNullOrEmpty(Domain))
					return string.Format(StringTable.FullLoginFormat(), Domain, Login);
				return Login;
			}
		}

		public ProxyEndpoint(string address, ProxyTypes proxyType)
		{
			// The regex must supply named address and port groups. Text that does not match throws
			// ArgumentException, and a port group whose text is not a valid int makes int.Parse
			// throw.
			var match = _rx_proxyAddress.Match(address);
			if (!match.Success)
			{
				throw new ArgumentException(StringTable.InvalidAddressMessage(), address);
			}

			this.SetAddress(match.Groups[StringTable.AddressGroup()].Value);
			this.SetPort(int.Parse(match.Groups[StringTable.PortGroup()].Value));
			this.SetProxyType(proxyType);
		}

		public ProxyEndpoint(string address, int port, ProxyTypes proxyType)
		{
			this.SetAddress(address);
			this.SetPort(port);
			this.SetProxyType(proxyType);
		}

		public override string ToString()
		{
			return string.Format(StringTable.AddressPortFormat(), Address, Port);
		}

		private static readonly Regex _rx_proxyAddress = new Regex(StringTable.ProxyAddressPattern());
	}
}

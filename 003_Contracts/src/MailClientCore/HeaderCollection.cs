namespace MailClientCore
{
	using System;
	using System.Collections.Generic;
	using System.Net.Mail;

	/// <summary>
	/// One e-mail address with its display name; a malformed address throws FormatException.
	/// </summary>
	public class HeaderCollection
		: MailAddress
	{
		public HeaderCollection(String address, String displayName)
			: base(address, displayName)
		{
		}
	}

	public class AddressList
		: List<HeaderCollection>
	{
		public void A(HeaderCollection address)
		{
			Add(address);
		}
	}

	/// <summary>
	/// Header fields that the parser does not know, by field name.
	/// </summary>
	public class ExtraHeaders
		: Dictionary<String, String>
	{
	}

	public class ResponseStatus
	{
	}
}

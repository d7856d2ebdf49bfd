/*
 * Builds a MIME entity node on top of ContentResolver, filling the inherited MailItem properties
 * from a header collection, attachment data, a boundary and a label. The two public constructors
 * differ only in how the attachment data enters the Attachment list.
 */
namespace MailClientCore
{
	using System;
	using System.Diagnostics;

	[DebuggerDisplay("{Header.ContentType}")]
	public class MimeEntity
		: ContentResolver
	{
		public const String UnknownStatusMessage = "Unknown status of the parser";

		public const String MimeVersionMessage = "MIME version is not 1.0";

		/// <summary>
		/// Checks all four arguments before changing anything. Each assignment goes through a
		/// MailItem cast because ContentResolver declares a method named Attachment that hides the
		/// inherited property. The header collection is handed to the existing Attachment list's A
		/// method rather than replacing the list.
		/// </summary>
		public MimeEntity(HeaderCollection header, HeaderCollection attachmentHeader, String boundary, String label)
		{
			if (header == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString98());
			}
			if (attachmentHeader == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString99());
			}
			if (boundary == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString100());
			}
			if (label == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString101());
			}
			((MailItem)this).ContentHeader = header;
			((MailItem)this).Attachment.A(attachmentHeader);
			((MailItem)this).Boundary = boundary;
			((MailItem)this).Label = label;
		}

		/// <summary>
		/// All four arguments are required; the address list becomes the Attachment list.
		/// </summary>
		public MimeEntity(HeaderCollection header, AddressList addresses, String boundary, String label)
		{
			if (header == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString98());
			}
			if (addresses == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString99());
			}
			if (boundary == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString100());
			}
			if (label == null)
			{
				throw new ArgumentNullException(Localization.StringTable.GetString101());
			}
			((MailItem)this).ContentHeader = header;
			((MailItem)this).Attachment = addresses;
			((MailItem)this).Boundary = boundary;
			((MailItem)this).Label = label;
		}

		/// <summary>
		/// Leaves the defaults from MailItem's constructor, including an empty label and empty
		/// lists; being internal, it can be called only from this assembly.
		/// </summary>
		internal MimeEntity()
		{
		}
	}
}

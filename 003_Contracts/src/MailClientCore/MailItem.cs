/*
 * Holds one mail item. Its header, list, boundary and sent-date properties forward to a MailData
 * instance, while status, label, tag and priority live in this object. The setters for the address
 * lists, Boundary and Label reject null before anything changes.
 */
namespace MailClientCore
{
	using System;

	public class MailItem
	{
		/// <summary>
		/// Created by the constructor; the MailData setter accepts any value, and every forwarding
		/// property needs it to be non-null.
		/// </summary>
		protected MailData mailData;

		protected ResponseStatus status;

		protected String label;

		protected String tag;

		protected Contracts.Availability priority;

		/// <summary>
		/// Unlike the other forwarding setters, accepts null, because MailData.ContentHeader does
		/// no check either.
		/// </summary>
		public HeaderCollection ContentHeader
		{
			get
			{
				return mailData.ContentHeader;
			}
			set
			{
				mailData.ContentHeader = value;
			}
		}

		public AddressList Attachment
		{
			get
			{
				return mailData.Attachment;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				mailData.Attachment = value;
			}
		}

		public AddressList Preamble
		{
			get
			{
				return mailData.Preamble;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				mailData.Preamble = value;
			}
		}

		public AddressList Epilogue
		{
			get
			{
				return mailData.Epilogue;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				mailData.Epilogue = value;
			}
		}

		public String Boundary
		{
			get
			{
				return mailData.Boundary;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				mailData.Boundary = value;
			}
		}

		public DateTime SentDate
		{
			get
			{
				return mailData.SentDate;
			}
			set
			{
				mailData.SentDate = value;
			}
		}

		/// <summary>
		/// Read-only here; it keeps the object the constructor created unless a subclass replaces
		/// the protected field.
		/// </summary>
		public ResponseStatus Status
		{
			get
			{
				return status;
			}
		}

		public String Label
		{
			get
			{
				return label;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				label = value;
			}
		}

		/// <summary>
		/// Accepts null, and the constructor leaves it null.
		/// </summary>
		public String Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		public Contracts.Availability Priority
		{
			get
			{
				return priority;
			}
			set
			{
				priority = value;
			}
		}

		public MailData MailData
		{
			get
			{
				return mailData;
			}
			set
			{
				mailData = value;
			}
		}

		/// <summary>
		/// Starts as a disabled item with an empty label, a new MailData and a new ResponseStatus.
		/// </summary>
		public MailItem()
		{
			mailData = new MailData();
			status = new ResponseStatus();
			label = String.Empty;
			priority = Contracts.Availability.Disabled;
		}
	}
}

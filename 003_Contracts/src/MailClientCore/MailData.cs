/*
 * Stores the header values, address lists and flags of one mail message as plain properties with
 * little logic. Two flags track change: IsComplete starts true and becomes false whenever Options
 * is assigned, and IsStreaming starts true and becomes false whenever TransferEncoding is
 * assigned. Nothing here sets either flag back to true. The constructor gives every list and most
 * strings a non-null empty value, while the header collections stay null until assigned.
 */
namespace MailClientCore
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	using Contracts;

	public class MailData
	{
		/// <summary>
		/// Equals the value the constructor gives transferEncoding.
		/// </summary>
		protected const Priority DefaultTransferEncoding = Priority.Low;

		/// <summary>
		/// Never null after construction: the constructor creates it, and the Options setter
		/// rejects null.
		/// </summary>
		private ContentTypeInfo options;

		/// <summary>
		/// Changed through TransferEncoding, whose setter also clears IsStreaming; that setter is
		/// virtual, so a subclass override may change this behaviour.
		/// </summary>
		private Priority transferEncoding;

		private String host;

		private String account;

		private AuthenticationMode authentication;

		/// <summary>
		/// Like the other header collections, not set by the constructor, so it stays null until
		/// assigned.
		/// </summary>
		private HeaderCollection header;

		private String subject;

		private HeaderCollection contentHeader;

		private HeaderCollection mimeHeader;

		private AddressList body;

		private AddressList attachment;

		private AddressList preamble;

		private AddressList epilogue;

		private String boundary;

		private String contentId;

		private IList<String> recipients;

		private String messageId;

		/// <summary>
		/// Defaults to Encoding.Default, whose actual encoding depends on the runtime and the
		/// system, so the same bytes can decode differently on different machines.
		/// </summary>
		private Encoding charset;

		/// <summary>
		/// Not set by the constructor, so it holds default(DateTime) until assigned; ReceivedDate
		/// behaves the same.
		/// </summary>
		private DateTime sentDate;

		private String fileName;

		private String comments;

		private String keywords;

		private DateTime receivedDate;

		private HeaderCollection receivedHeader;

		private HeaderCollection trailerHeader;

		private AddressList footer;

		private AddressList footnote;

		private AddressList annotation;

		private String version;

		/// <summary>
		/// Has a private setter, and only the constructor assigns it.
		/// </summary>
		private ExtraHeaders state;

		private Boolean isComplete;

		private Boolean isStreaming;

		public ContentTypeInfo Options
		{
			get
			{
				return options;
			}
			set
			{
				// Null is rejected before the field changes, so a failed assignment leaves both
				// options and IsComplete as they were.
				if (value == null)
				{
					throw new ArgumentNullException(Localization.StringTable.GetString72());
				}
				options = value;
				// Any assignment counts as a change, even assigning the same object again.
				IsComplete = false;
			}
		}

		public String Host
		{
			get
			{
				return host;
			}
			set
			{
				host = value;
			}
		}

		public String Account
		{
			get
			{
				return account;
			}
			set
			{
				account = value;
			}
		}

		public virtual Priority TransferEncoding
		{
			get
			{
				return transferEncoding;
			}
			set
			{
				transferEncoding = value;
				// Cleared on every assignment, including one that repeats the current value.
				this.IsStreaming = false;
			}
		}

		public AuthenticationMode Authentication
		{
			get
			{
				return authentication;
			}
			set
			{
				authentication = value;
			}
		}

		public HeaderCollection Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public String Subject
		{
			get
			{
				return subject;
			}
			set
			{
				subject = value;
			}
		}

		public HeaderCollection ContentHeader
		{
			get
			{
				return contentHeader;
			}
			set
			{
				contentHeader = value;
			}
		}

		public HeaderCollection MimeHeader
		{
			get
			{
				return mimeHeader;
			}
			set
			{
				mimeHeader = value;
			}
		}

		public AddressList Body
		{
			get
			{
				return body;
			}
			set
			{
				body = value;
			}
		}

		public AddressList Attachment
		{
			get
			{
				return attachment;
			}
			set
			{
				attachment = value;
			}
		}

		public AddressList Preamble
		{
			get
			{
				return preamble;
			}
			set
			{
				preamble = value;
			}
		}

		public AddressList Epilogue
		{
			get
			{
				return epilogue;
			}
			set
			{
				epilogue = value;
			}
		}

		public String Boundary
		{
			get
			{
				return boundary;
			}
			set
			{
				boundary = value;
			}
		}

		public String ContentId
		{
			get
			{
				return contentId;
			}
			set
			{
				contentId = value;
			}
		}

		public IList<String> Recipients
		{
			get
			{
				return recipients;
			}
			set
			{
				recipients = value;
			}
		}

		public String MessageId
		{
			get
			{
				return messageId;
			}
			set
			{
				messageId = value;
			}
		}

		public Encoding Charset
		{
			get
			{
				return charset;
			}
			set
			{
				charset = value;
			}
		}

		public DateTime SentDate
		{
			get
			{
				return sentDate;
			}
			set
			{
				sentDate = value;
			}
		}

		public String FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public String Comments
		{
			get
			{
				return comments;
			}
			set
			{
				comments = value;
			}
		}

		public String Keywords
		{
			get
			{
				return keywords;
			}
			set
			{
				keywords = value;
			}
		}

		public DateTime ReceivedDate
		{
			get
			{
				return receivedDate;
			}
			set
			{
				receivedDate = value;
			}
		}

		public HeaderCollection ReceivedHeader
		{
			get
			{
				return receivedHeader;
			}
			set
			{
				receivedHeader = value;
			}
		}

		public HeaderCollection TrailerHeader
		{
			get
			{
				return trailerHeader;
			}
			set
			{
				trailerHeader = value;
			}
		}

		public AddressList Footer
		{
			get
			{
				return footer;
			}
			set
			{
				footer = value;
			}
		}

		public AddressList Footnote
		{
			get
			{
				return footnote;
			}
			set
			{
				footnote = value;
			}
		}

		public AddressList Annotation
		{
			get
			{
				return annotation;
			}
			set
			{
				annotation = value;
			}
		}

		public String Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		public ExtraHeaders State
		{
			get
			{
				return state;
			}
			private set
			{
				state = value;
			}
		}

		/// <summary>
		/// Stays true only until the first Options assignment after construction.
		/// </summary>
		public Boolean IsComplete
		{
			get
			{
				return isComplete;
			}
			private set
			{
				isComplete = value;
			}
		}

		/// <summary>
		/// Stays true only until the first TransferEncoding assignment after construction.
		/// </summary>
		public Boolean IsStreaming
		{
			get
			{
				return isStreaming;
			}
			private set
			{
				isStreaming = value;
			}
		}

		public MailData()
		{
			IsComplete = true;
			this.IsStreaming = true;
			State = new ExtraHeaders();
			// Sets the fields directly rather than through TransferEncoding and Options, because
			// those setters would clear the IsStreaming and IsComplete flags set just above.
			transferEncoding = Priority.Low;
			options = new ContentTypeInfo();
			this.Attachment = new AddressList();
			this.Epilogue = new AddressList();
			this.Preamble = new AddressList();
			// Starts as an empty List, but the setter accepts any IList, including null.
			Recipients = new List<String>();
			State = new ExtraHeaders();
			Body = new AddressList();
			Annotation = new AddressList();
			Footnote = new AddressList();
			Footer = new AddressList();
			// Strings start empty rather than null, so readers can call string members on them
			// without null checks.
			ContentId = String.Empty;
			this.Account = String.Empty;
			Host = String.Empty;
			FileName = String.Empty;
			this.Subject = String.Empty;
			this.Keywords = String.Empty;
			Comments = String.Empty;
			Version = String.Empty;
			this.Boundary = String.Empty;
			MessageId = String.Empty;
			Charset = Encoding.Default;
		}
	}
}

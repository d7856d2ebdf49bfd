/*
 * Declares the exception types the mail code throws, grouped by where a failure arises: MIME
 * content, protocol exchange, transport, parsing and a specific MIME entity. MimeException,
 * ProtocolException and TransportException derive straight from Exception and offer message and
 * inner-exception constructors. The parser exceptions form a chain from ApplicationException, so
 * catching ParserException also catches ParserStateException and InternalParserException.
 * MimeEntityException carries the entity it concerns, so a handler can inspect it.
 */
using System;

using Contracts;

namespace Contracts
{
	public class MimeException
        : Exception
	{
		public MimeException()
		{
		}

		public MimeException(String message)
            : base(message)
		{
		}

		public MimeException(String message, Exception innerException)
            : base(message, innerException)
		{
		}
	}

	public class ProtocolException
        : Exception
	{
		public ProtocolException()
		{
		}

        public ProtocolException(String message)
            : base(message)
        {
        }

        public ProtocolException(String message, Exception innerException)
            : base(message, innerException)
		{
		}
	}

    public class TransportException
        : Exception
    {
        public TransportException()
        {
        }

        public TransportException(String message)
            : base(message)
        {
        }

        public TransportException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Derives from ApplicationException rather than Exception, and has no inner-exception
    /// constructor, so parser errors cannot wrap a cause.
    /// </summary>
    public class ParserException
        : ApplicationException
    {
        public ParserException()
		{
		}

        public ParserException(String message)
            : base(message)
        {
        }
    }

    public class ParserStateException
        : ParserException
    {
        public ParserStateException()
        {
        }

        public ParserStateException(String message)
            : base(message)
        {
        }
    }

    public class MimeEntityException
        :
Exception
    {
        private MailClientCore.MimeEntity entity;
        public MailClientCore.MimeEntity Entity
        {
            get
            {
                return entity;
            }
            protected set
            {
                entity = value;
            }
        }

        /// <summary>
        /// Stores the entity as given; a null entity is accepted.
        /// </summary>
        public MimeEntityException(String message, MailClientCore.MimeEntity entity)
            :
base(message)
        {
            Entity = entity;
        }
    }

    /// <summary>
    /// Visible only inside its own assembly; outside code can catch it only as a ParserException.
    /// </summary>
    internal class InternalParserException
        : ParserException
    {
        public InternalParserException()
            : base()
		{
		}

		public InternalParserException(String message)
            : base(message)
        {
        }
    }
}

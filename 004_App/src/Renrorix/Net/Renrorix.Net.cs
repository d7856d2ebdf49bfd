/*
 * Defines the exceptions raised by the networking code. HttpException carries an
 * HttpExceptionStatus and an optional Detail. ConnectionException and TimeOutException fix that
 * status, and HttpException's (message, innerException) constructor copies it from an inner
 * HttpException. ProxyException maps numeric codes to table messages, and ProxyAuthException
 * extends it. The Punycode, Stringprep and IDNA exceptions expose static message strings, and
 * IDNAException can wrap either of the other two.
 */
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class HttpException : ApplicationException
    {
        private HttpExceptionStatus status;
        private string detail;
        public HttpExceptionStatus Status
        {
            get
            {
                return this.status;
            }

            // Setters are protected, so only constructors and subclasses set Status and Detail.
            protected set
            {
                this.status = value;
            }
        }

        public string Detail
        {
            get
            {
                return this.detail;
            }

            protected set
            {
                this.detail = value;
            }
        }

        /// <summary>
        /// The parameterless and status-only constructors pass no message, so Message is the base
        /// class default.
        /// </summary>
        public HttpException() : this(HttpExceptionStatus.Unknown)
        {
        }

        public HttpException(HttpExceptionStatus status)
        {
            this.Status = status;
        }

        public HttpException(string message) : this(message, HttpExceptionStatus.Unknown)
        {
        }

        public HttpException(string message, HttpExceptionStatus status) : base(message)
        {
            this.Status = status;
        }

        public HttpException(string message, HttpExceptionStatus status, string detail) : base(message)
        {
            this.Status = status;
            this.Detail = detail;
        }

        /// <summary>
        /// Status is copied only from an inner HttpException. Any other inner exception leaves
        /// Status at the field's default value rather than setting Unknown explicitly.
        /// </summary>
        public HttpException(string message, Exception innerException) : base(message, innerException)
        {
            if (innerException is HttpException)
            {
                this.Status = ((HttpException)innerException).Status;
            }

        }

        /// <summary>
        /// The explicit status wins even when the inner exception is an HttpException with a status
        /// of its own.
        /// </summary>
        public HttpException(string message, Exception innerException, HttpExceptionStatus status) : base(message, innerException)
        {
            this.Status = status;
        }

        protected HttpException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class NtlmAuthenticationRequeredException : HttpException
    {
        private string status;
        /// <summary>
        /// new hides HttpException.Status. Code holding this object as an HttpException reads the
        /// inherited enum, which the (message) base constructor sets to Unknown. Only a reference
        /// of this type sees the string.
        /// </summary>
        public new string Status
        {
            get
            {
                return this.status;
            }

            private set
            {
                this.status = value;
            }
        }

        public NtlmAuthenticationRequeredException(string message, string status) : base(message)
        {
            this.Status = status;
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    using App.Strings;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class ProxyException : Exception
    {
        public ProxyException() : this(StringTable.CachedString3594())
        {
        }

        public ProxyException(string message) : base(message)
        {
        }

        public ProxyException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Resolves the message from the code through GetErrorMessage before the base constructor
        /// runs.
        /// </summary>
        public ProxyException(int code) : this(GetErrorMessage(code))
        {
        }

        /// <summary>
        /// Codes 0 to 8 each map to their own table message. Any other code, negative ones
        /// included, gets one shared fallback message.
        /// </summary>
        public static string GetErrorMessage(int code)
        {
            switch(code)
            {
            case 0:
                return StringTable.CachedString3595();
            case 1:
                return StringTable.CachedString3596();
            case 2:
                return StringTable.CachedString3597();
            case 3:
                return StringTable.CachedString3598();
            case 4:
                return StringTable.CachedString3599();
            case 5:
                return StringTable.CachedString3600();
            case 6:
                return StringTable.CachedString3601();
            case 7:
                return StringTable.CachedString3602();
            case 8:
                return StringTable.CachedString3603();
            default:
                return StringTable.CachedString3604();
            }
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class ProxyAuthException : ProxyException
    {
        /// <summary>
        /// Chains to the parameterless ProxyException constructor, so it gets that class's default
        /// table message.
        /// </summary>
        public ProxyAuthException()
        {
        }

        public ProxyAuthException(string message) : base(message)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class ConnectionException : HttpException
    {
        /// <summary>
        /// Every constructor except the serialization one sets ConnectionProblems. The
        /// inner-exception form uses the three-argument base constructor, so an inner
        /// HttpException's status is not copied.
        /// </summary>
        public ConnectionException() : base(HttpExceptionStatus.ConnectionProblems)
        {
        }

        public ConnectionException(string message) : base(message, HttpExceptionStatus.ConnectionProblems)
        {
        }

        public ConnectionException(string message, Exception innerException) : base(message, innerException, HttpExceptionStatus.ConnectionProblems)
        {
        }

        protected ConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using System.Runtime.Serialization;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class TimeOutException : HttpException
    {
        /// <summary>
        /// Same pattern as ConnectionException with TimeOut: the status is fixed even when an inner
        /// HttpException carries another one.
        /// </summary>
        public TimeOutException() : base(HttpExceptionStatus.TimeOut)
        {
        }

        public TimeOutException(string message) : base(message, HttpExceptionStatus.TimeOut)
        {
        }

        public TimeOutException(string message, Exception innerException) : base(message, innerException, HttpExceptionStatus.TimeOut)
        {
        }

        protected TimeOutException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using App.Strings;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class PunycodeException : Exception
    {
        /// <summary>
        /// Public static fields that are not readonly: the texts are loaded from the string table
        /// when the type initializes, and any code can reassign them.
        /// </summary>
        public static string ErrorMessage = StringTable.CachedString3605();
        public static string DetailMessage = StringTable.CachedString3606();
        public PunycodeException(string message) : base(message)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using App.Strings;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class StringprepException : Exception
    {
        public static string ErrorMessage = StringTable.CachedString3607();
        public static string DetailMessage = StringTable.CachedString3608();
        public static string ReasonMessage = StringTable.CachedString3609();
        public static string HintMessage = StringTable.CachedString3610();
        public StringprepException(string message) : base(message)
        {
        }
    }
}
namespace Renrorix.Net
{
    using System;
    using App.Strings;
    [Serializable]
    [global::System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class IDNAException : Exception
    {
        public static string ErrorMessage = StringTable.CachedString3612();
        public static string DetailMessage = StringTable.CachedString3613();
        public static string ReasonMessage = StringTable.CachedString3614();
        public static string HintMessage = StringTable.CachedString3615();
        public IDNAException(string message) : base(message)
        {
        }

        /// <summary>
        /// Both wrapping constructors use the same table message and keep the cause as
        /// InnerException.
        /// </summary>
        public IDNAException(StringprepException innerException) : base(StringTable.CachedString3611(), innerException)
        {
        }

        public IDNAException(PunycodeException innerException) : base(StringTable.CachedString3611(), innerException)
        {
        }
    }
}

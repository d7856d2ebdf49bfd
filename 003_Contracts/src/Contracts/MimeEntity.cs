/*
 * Abstract base that keeps one MailData per entity. The constructor sets an empty one, so
 * GetContext returns a MailData even before SetContext is called. SetContext replaces it and
 * throws on null, and subclasses supply GetSize.
 */
using System;
using System.Diagnostics;
using Localization;
using MailClientCore;

namespace Contracts
{
    /// <summary>
    /// Base class for a parsed MIME entity that carries its header data.
    /// </summary>
    [DebuggerDisplay("{ContentType}")]
    public abstract class MimeEntity : IContextual
    {
        protected MailData headers;

        public abstract SizeClass GetSize();

        public virtual MailData GetContext()
        {
            return headers;
        }

        public virtual void SetContext(MailData context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(StringTable.GetString72());
            }
            headers = context;
        }

        protected MimeEntity()
        {
            headers = new MailData();
        }
    }
}

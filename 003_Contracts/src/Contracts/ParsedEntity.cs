/*
 * An IContextual entity that pairs a MailItem header with a MailData context. The constructor
 * creates the context and SetContext keeps it non-null. The header starts null and its setter
 * accepts null. The entity reports the huge size class.
 */
using System;
using Localization;
using MailClientCore;
using Contracts;

namespace Contracts
{
    public class ParsedEntity : IContextual
    {
        protected MailData BodyValue;
        private MailItem header;

        public virtual MailItem GetHeader()
        {
            return header;
        }

        public virtual void SetHeader(MailItem value)
        {
            header = value;
        }

        public virtual MailData GetContext()
        {
            return BodyValue;
        }

        public virtual void SetContext(MailData value)
        {
            if (object.ReferenceEquals(null, value))
            {
                throw new ArgumentNullException(StringTable.GetString72());
            }

            BodyValue = value;
        }

        public virtual SizeClass GetSize()
        {
            return SizeClass.Huge;
        }

        public ParsedEntity()
        {
            BodyValue = new MailData();
        }
    }
}

/*
 * A container node holding a child EntityList and a MailData context. The constructor creates
 * both, and the setters reject null, so neither is ever null. SetChildren is protected, so only
 * subclasses can replace the whole list; other callers change children through the list that
 * GetChildren returns.
 */
using System;
using System.Diagnostics;
using Localization;
using MailClientCore;
using Contracts;

namespace Contracts
{
    [DebuggerDisplay("{ContentType}")]
    public class MimeContainerNode : IContextual
    {
        protected EntityList ChildrenValue;
        protected MailData bodyValue;

        public virtual EntityList GetChildren()
        {
            return ChildrenValue;
        }

        protected virtual void SetChildren(EntityList value)
        {
            if (object.ReferenceEquals(null, value))
            {
                throw new ArgumentNullException(StringTable.GetString72());
            }

            ChildrenValue = value;
        }

        public virtual MailData GetContext()
        {
            return bodyValue;
        }

        public virtual void SetContext(MailData value)
        {
            if (object.ReferenceEquals(null, value))
            {
                throw new ArgumentNullException(StringTable.GetString72());
            }

            bodyValue = value;
        }

        /// <summary>
        /// Reports the small size class no matter how many children the node holds.
        /// </summary>
        public virtual SizeClass GetSize()
        {
            return SizeClass.Small;
        }

        public MimeContainerNode()
        {
            ChildrenValue = new EntityList();
            bodyValue = new MailData();
        }
    }
}

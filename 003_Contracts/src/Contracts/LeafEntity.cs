/*
 * A MIME entity that holds one string value through an unchecked getter and setter, and reports
 * the large size class.
 */
using System.Diagnostics;
using Localization;
using MailClientCore;
using Contracts;

namespace Contracts
{
    [DebuggerDisplay("{ContentType}")]
    public class LeafEntity : MimeEntity
    {
        private string value;

        public virtual string GetValue()
        {
            return value;
        }

        public virtual void SetValue(string newValue)
        {
            value = newValue;
        }

        public override SizeClass GetSize()
        {
            return SizeClass.Large;
        }
    }
}

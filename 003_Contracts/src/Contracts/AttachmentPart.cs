/*
 * Holds the metadata of an attachment part: a content id, a content location, a byte size and a
 * directory. The constructor sets the directory through SetDirectory, so the value is checked from
 * the start. SetDirectory rejects null or empty values with an ArgumentException.
 */
using System;
using System.Diagnostics;
using Localization;
using Contracts;

namespace Contracts
{
    [DebuggerDisplay("{ContentType}")]
    public class AttachmentPart : MimeEntity
    {
        public const string DirectoryErrorMessage = "attachmentDirectory cannot be null or empty";
        protected string DirectoryValue;
        private string contentId;
        private string contentLocation;
        private uint size;

        public virtual string GetContentId()
        {
            return contentId;
        }

        public virtual void SetContentId(string value)
        {
            contentId = value;
        }

        public virtual string GetContentLocation()
        {
            return contentLocation;
        }

        public virtual void SetContentLocation(string value)
        {
            contentLocation = value;
        }

        /// <summary>
        /// Always returns the medium size class, whatever byte size is stored; GetSize2 returns the
        /// stored size.
        /// </summary>
        public override SizeClass GetSize()
        {
            return SizeClass.Medium;
        }

        public string GetDirectory()
        {
            return DirectoryValue;
        }

        public void SetDirectory(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException(StringTable.GetString71(), StringTable.GetString72());
            }

            DirectoryValue = value;
        }

        public virtual uint GetSize2()
        {
            return size;
        }

        public virtual void SetSize(uint value)
        {
            size = value;
        }

        public AttachmentPart()
        {
            // This goes through SetDirectory rather than the field, so the default table string
            // must be non-empty or construction throws.
            SetDirectory(StringTable.GetString53());
        }
    }
}

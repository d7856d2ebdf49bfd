/*
 * Abstract base for sources that return byte chunks from ToBytes. It keeps the wrapped reader, an
 * encoding name and two flags that subclasses set: endReached, reported by IsEnabled, and
 * FinalFlag, reported by IsFinal. It also provides a CRLF scanner.
 */
using System.Collections.Generic;
using Localization;
using Indexing;

namespace Contracts
{
    public abstract class IPartSource : IChecksummed
    {
        public const string EndOfMessageText = "End of the message was reached";
        protected bool endReached;
        protected IChecksummed SourceReader;
        protected string EncodingName;
        protected bool FinalFlag;

        public abstract byte[] ToBytes();

        public bool IsEnabled()
        {
            return endReached;
        }

        public bool IsFinal()
        {
            return FinalFlag;
        }

        protected IPartSource(IChecksummed sourceReader, string encodingName)
        {
            endReached = false;
            SourceReader = sourceReader;
            EncodingName = encodingName;
        }

        /// <summary>
        /// Returns the index of the CR in the first CR LF pair whose CR is at or after start, where
        /// a negative start counts as 0. Returns -1 if there is no such pair. For example, bytes
        /// 65,13,10 from start 0 give 1.
        /// </summary>
        protected int FindLineBreak(IList<byte> bytes, int start)
        {
            start = start > 0 ? start : 0;
            for (int index = start + 1; index < bytes.Count; index++)
            {
                if (bytes[index - 1] == 13 && bytes[index] == 10)
                {
                    return index - 1;
                }
            }

            return -1;
        }
    }
}

/*
 * Reads chunks from a wrapped reader, base64-decodes each into a buffer, and returns one line per
 * ToBytes call without its CRLF. When the reader reports its end, the buffer is returned as a
 * final chunk. When ResponseMatcher matches a chunk, the buffer is returned and the match is
 * recorded, so the next call sets the end flags and returns null.
 */
using System;
using System.Collections.Generic;
using Localization;
using Indexing;

namespace Contracts
{
    public class SevenBitSource : IPartSource
    {
        private readonly List<byte> buffer;
        private Toggle state;

        public SevenBitSource(IChecksummed sourceReader, string encodingName)
            : base(sourceReader, encodingName)
        {
            buffer = new List<byte>();
            state = Toggle.Off;
        }

        public override byte[] ToBytes()
        {
            if (IsEnabled())
            {
                throw new InvalidOperationException(StringTable.GetString192());
            }

            int lineBreak = FindLineBreak(buffer, 0);
            if (state != Toggle.Off)
            {
                endReached = true;
                // FinalFlag is set only when the recorded match was Automatic.
                FinalFlag = Toggle.Automatic == state;
                return null;
            }

            while (-1 == lineBreak)
            {
                byte[] chunk = SourceReader.ToBytes();
                if (SourceReader.IsEnabled())
                {
                    endReached = true;
                    FinalFlag = true;
                    byte[] rest = buffer.ToArray();
                    buffer.Clear();
                    return rest;
                }

                Toggle match = ResponseMatcher.MatchResponseCode(chunk, EncodingName);
                if (match != Toggle.Off)
                {
                    state = match;
                    byte[] remaining = buffer.ToArray();
                    buffer.Clear();
                    return remaining;
                }

                byte[] decoded = MimeDecoder.DecodeBase64(chunk);
                buffer.AddRange(decoded);
                // The scan restarts one byte before the new data, so a CR at the end of the old
                // bytes is paired with an LF at the start of the new ones. For example, 5 buffered
                // bytes plus 3 new ones give start 4, so indexes 4 and 5 are checked first.
                lineBreak = FindLineBreak(buffer, buffer.Count - decoded.Length - 1);
            }

            List<byte> line = buffer.GetRange(0, lineBreak);
            // Removes the line and its two CRLF bytes, and leaves any later bytes for the next
            // call.
            buffer.RemoveRange(0, lineBreak + 2);
            return line.ToArray();
        }
    }
}

/*
 * Turns a raw HTTP-style message body into plain bytes, and can also render bytes as a hex dump.
 * DecodeContent checks header values and applies up to three steps in a fixed order:
 * DecodeChunked, then gzip, then deflate. Each step works on the output of the one before it, and
 * one further header match throws instead. The Safe wrappers log any decompression failure and
 * return an empty array, so a bad body yields zero bytes rather than an exception.
 * TryFindChunkedEnd works separately on a MemoryStream that is still filling, to tell whether a
 * whole chunked body, trailers included, has arrived and where it ends.
 */
namespace App.Text
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Text;
    using App.Strings;
    internal class ContentDecoder
    {
        internal static byte[] DecodeChunked(byte[] data)
        {
            // Null or empty input gives an empty array, not null, so the result can go straight
            // into the decompression steps.
            if (data == null || data.Length == 0)
            {
                return new byte[0];
            }

            MemoryStream output = new MemoryStream(data.Length);
            int position = 0;
            bool finished = false;
            byte[] lineBuffer = new byte[32];
            // If the data ends without a zero-size chunk, the loop just stops and returns what was
            // copied so far, so a truncated body raises no error.
            while (!finished && position < data.Length - 3)
            {
                // Only the next 32 bytes, or fewer near the end, are decoded to find the size
                // line. A size line plus extension longer than the window leaves no match and
                // throws below.
                Buffer.BlockCopy(data, position, lineBuffer, 0, Math.Min(32, data.Length - position));
                string line = Encoding.ASCII.GetString(lineBuffer, 0, Math.Min(lineBuffer.Length, data.Length - position));
                int index = line.IndexOf(StringTable.CachedString3580(), StringComparison.Ordinal);
                // index <= 0 covers both cases: no separator in the window, and an empty size
                // line. The message gets the failing byte offset appended.
                if (index <= 0)
                {
                    throw new InvalidDataException(StringTable.CachedString3581() + position.ToString());
                }

                position += index + 2;
                line = line.Substring(0, index);
                index = line.IndexOf(';');
                if (index > 0)
                {
                    line = line.Substring(0, index);
                }

                // Non-hex text throws FormatException here, not InvalidDataException, so callers
                // see two exception types for malformed input.
                int chunkSize = int.Parse(line, System.Globalization.NumberStyles.HexNumber);
                if (chunkSize == 0)
                {
                    finished = true;
                }
                else
                {
                    // Checks that the declared data fits in the buffer before Write, so
                    // MemoryStream never gets a count running past the array.
                    if (data.Length < (chunkSize + position))
                    {
                        throw new InvalidDataException(StringTable.CachedString3582());
                    }

                    output.Write(data, position, chunkSize);
                    position += chunkSize + 2;
                }
            }

            byte[] result = new byte[output.Length];
            // Writes left Position at the end, so it must be rewound before Read copies out all
            // output.Length bytes.
            output.Position = 0;
            output.Read(result, 0, (int)output.Length);
            return result;
        }

        /// <summary>
        /// Scans a buffered chunked body from start without copying any data, to learn whether it
        /// is complete. It returns true with endPosition just past the empty line that closes the
        /// trailer section after a zero-size chunk. It returns false, with endPosition still -1,
        /// when more bytes are needed. An unparsable size line is logged and returns true with
        /// endPosition still -1, so callers must check endPosition, not just the result.
        /// </summary>
        internal static bool TryFindChunkedEnd(MemoryStream stream, int start, out long endPosition)
        {
            int position = start;
            endPosition = -1L;
            while (position < stream.Length)
            {
                stream.Position = position;
                byte[] buffer = new byte[32];
                stream.Read(buffer, 0, buffer.Length);
                // The buffer is new on each pass, so slots past a short read stay zero bytes and
                // decode as NUL characters.
                string line = Encoding.ASCII.GetString(buffer);
                int index = line.IndexOf(StringTable.CachedString3580(), StringComparison.Ordinal);
                if (index > -1)
                {
                    position += index + 2;
                    line = line.Substring(0, index);
                    // Anything after ';' is a chunk extension. It is cut off so only the hex size
                    // is parsed, as DecodeChunked does.
                    index = line.IndexOf(';');
                    if (index > -1)
                    {
                        line = line.Substring(0, index);
                    }

                    int chunkSize = 0;
                    // TryParse with invariant info lets a bad size line be logged and reported
                    // instead of thrown.
                    if (!int.TryParse(line, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out chunkSize))
                    {
                        Log.LogError(string.Format(StringTable.CachedString3583(), new object[]
                        {
                            line
                        }));
                        return true;
                    }

                    // A zero size marks the last chunk. After it comes an optional trailer
                    // section, which ends at an empty line found by the byte loop below.
                    if (chunkSize == 0)
                    {
                        stream.Position = position;
                        // lineEmpty tracks whether the current line has held any byte other than
                        // 13, and sawCarriageReturn whether the last byte was 13. A line ends only
                        // at 13 followed by 10, and an empty line ended that way closes the body.
                        // Example: bytes 13,10 right after the zero line end the body there. Bytes
                        // 'X',13,10,13,10 first pass one trailer line, then end at the second 10.
                        bool lineEmpty = true;
                        bool sawCarriageReturn = false;
                        for (int next = stream.ReadByte(); next != -1; next = stream.ReadByte())
                        {
                            int current = next;
                            if (current != 10)
                            {
                                if (current != 13)
                                {
                                    sawCarriageReturn = false;
                                    lineEmpty = false;
                                }
                                else
                                {
                                    sawCarriageReturn = true;
                                }
                            }
                            else if (sawCarriageReturn)
                            {
                                if (lineEmpty)
                                {
                                    endPosition = stream.Position;
                                    stream.Position = stream.Length;
                                    return true;
                                }

                                lineEmpty = true;
                                sawCarriageReturn = false;
                            }
                            else
                            {
                                // A 10 without a 13 before it counts as ordinary content, so a
                                // bare line feed never ends a line here.
                                sawCarriageReturn = false;
                                lineEmpty = false;
                            }
                        }

                        // The bytes ran out before the empty line, so the trailer section is still
                        // incomplete.
                        return false;
                    }

                    // Skips the data and the two bytes after it. position may now pass
                    // stream.Length, which ends the loop with false until more data arrives.
                    position += chunkSize + 2;
                    continue;
                }

                // No separator within the 32-byte window: either the size line is not fully
                // buffered yet or it is longer than the window. Both cases report not found.
                return false;
            }

            stream.Position = stream.Length;
            return false;
        }

        /// <summary>
        /// Any exception from DecompressGzip, such as one from a corrupt stream, is logged and
        /// replaced by an empty array. Callers cannot tell this apart from an empty body.
        /// </summary>
        internal static byte[] DecompressGzipSafe(byte[] data)
        {
            try
            {
                return DecompressGzip(data);
            }
            catch (Exception ex)
            {
                Log.LogError(StringTable.CachedString3584(), ex);
                return new byte[0];
            }
        }

        /// <summary>
        /// Drains the GZipStream in 32768-byte reads into a MemoryStream. That stream starts sized
        /// to the compressed length and grows as needed.
        /// </summary>
        internal static byte[] DecompressGzip(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return new byte[0];
            }

            MemoryStream input = new MemoryStream(data);
            MemoryStream output = new MemoryStream(data.Length);
            using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
            {
                byte[] buffer = new byte[32768];
                int read;
                while ((read = gzip.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                }
            }

            return output.ToArray();
        }

        /// <summary>
        /// Same logged empty-array fallback as DecompressGzipSafe, applied to DecompressDeflate.
        /// </summary>
        internal static byte[] DecompressDeflateSafe(byte[] data)
        {
            try
            {
                return DecompressDeflate(data);
            }
            catch (Exception ex)
            {
                Log.LogError(StringTable.CachedString3585(), ex);
                return new byte[0];
            }
        }

        internal static byte[] DecompressDeflate(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return new byte[0];
            }

            int offset = 0;
            // Byte 120 and a second byte that makes the pair a multiple of 31 form a zlib header
            // (156 for the default level, 1, 94 or 218 for the others). DeflateStream reads raw
            // deflate only, so the two header bytes are skipped.
            if (data.Length > 2 && (data[0] == 120 && (data[0] * 256 + data[1]) % 31 == 0))
            {
                offset = 2;
            }

            // The input view starts after any skipped header. A zlib checksum after the deflate
            // data is not verified.
            MemoryStream input = new MemoryStream(data, offset, data.Length - offset);
            MemoryStream output = new MemoryStream(data.Length);
            using (DeflateStream deflate = new DeflateStream(input, CompressionMode.Decompress))
            {
                byte[] buffer = new byte[32768];
                int read;
                while ((read = deflate.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                }
            }

            return output.ToArray();
        }

        /// <summary>
        /// Renders up to length bytes as lines of bytesPerLine entries. Each line holds the
        /// formatted bytes, padding if the line is short, a separator, the same bytes as
        /// characters, more padding and a line end. Null or empty data returns an empty string
        /// before the arguments are checked. Example: 20 bytes with bytesPerLine 16 give two lines.
        /// The second line holds 4 bytes, then 3 * 12 = 36 padding spaces, then 12 spaces after its
        /// characters.
        /// </summary>
        internal static string FormatHexDump(byte[] data, int bytesPerLine, int length)
        {
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }

            if (bytesPerLine < 1 || length < 1)
            {
                throw new ArgumentOutOfRangeException(StringTable.CachedString3586(), StringTable.CachedString3587());
            }

            // length is capped at the data length, so a large value dumps every byte.
            length = Math.Min(length, data.Length);
            StringBuilder builder = new StringBuilder(length * 5);
            for (int lineStart = 0; lineStart < length; lineStart += bytesPerLine)
            {
                int count = Math.Min(bytesPerLine, length - lineStart);
                bool partial = count < bytesPerLine;
                for (int i = 0; i < count; ++i)
                {
                    builder.Append(data[lineStart + i].ToString(StringTable.CachedString3588()));
                    builder.Append(StringTable.CachedString0());
                }

                if (partial)
                {
                    builder.Append(new string(' ', 3 * (bytesPerLine - count)));
                }

                builder.Append(StringTable.CachedString0());
                for (int j = 0; j < count; ++j)
                {
                    if (data[lineStart + j] < 32)
                    {
                        builder.Append(StringTable.CachedString937());
                    }
                    else
                    {
                        // Bytes from 32 up are cast straight to char, so values above 127 show as
                        // Latin-1 characters instead of being replaced.
                        builder.Append((char)data[lineStart + j]);
                    }
                }

                if (partial)
                {
                    builder.Append(new string(' ', bytesPerLine - count));
                }

                builder.Append(StringTable.CachedString3580());
            }

            return builder.ToString();
        }

        /// <summary>
        /// Runs chunked decoding, gzip and deflate in that order, each on the previous output. The
        /// checks use ContainsValue, a case-insensitive substring match, so a header value
        /// containing several of the matched strings triggers each matching step. Null or empty
        /// content is returned unchanged. Otherwise headers must not be null. After a failed gzip
        /// step, later steps receive an empty array.
        /// </summary>
        internal static byte[] DecodeContent(HeaderCollection headers, byte[] content)
        {
            byte[] result = content;
            if (result != null && (long)result.Length > 0L)
            {
                if (headers.ContainsValue(StringTable.CachedString3589(), StringTable.CachedString3590()))
                {
                    result = DecodeChunked(result);
                }

                if (headers.ContainsValue(StringTable.CachedString3589(), StringTable.CachedString3573()) || headers.ContainsValue(StringTable.CachedString3591(), StringTable.CachedString3573()))
                {
                    result = DecompressGzipSafe(result);
                }

                if (headers.ContainsValue(StringTable.CachedString3589(), StringTable.CachedString3574()) || headers.ContainsValue(StringTable.CachedString3591(), StringTable.CachedString3574()))
                {
                    result = DecompressDeflateSafe(result);
                }

                // This check runs last, so it throws even after earlier steps have already
                // rewritten result.
                if (headers.ContainsValue(StringTable.CachedString3589(), StringTable.CachedString3592()) || headers.ContainsValue(StringTable.CachedString3591(), StringTable.CachedString3592()))
                {
                    throw new NotSupportedException(StringTable.CachedString3593());
                }
            }

            return result;
        }
    }
}

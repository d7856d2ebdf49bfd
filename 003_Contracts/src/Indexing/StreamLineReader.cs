namespace Indexing
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// Reads one line from a stream, byte by byte so that nothing past the line is consumed.
	/// </summary>
	public static class StreamLineReader
	{
		/// <summary>
		/// Returns the line without its CR LF; the end of the stream before a LF throws EndOfStreamException.
		/// </summary>
		public static Byte[] ReadLine(Stream stream)
		{
			List<Byte> line = new List<Byte>();
			Int32 value;
			while ((value = stream.ReadByte()) != 10)
			{
				if (value < 0)
				{
					throw new EndOfStreamException();
				}
				line.Add((Byte)value);
			}
			if (line.Count > 0 && line[line.Count - 1] == 13)
			{
				line.RemoveAt(line.Count - 1);
			}
			return line.ToArray();
		}
	}
}

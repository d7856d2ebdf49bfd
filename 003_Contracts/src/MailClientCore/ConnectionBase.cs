/*
 * Provides the stream-based line exchange shared by concrete connections: commands go out as ASCII
 * lines, and replies come back as lines or as fixed-size chunks. The stream can also be switched
 * to TLS. Subclasses open and close the transport and assign the protected stream, which the
 * methods here only use. Each read or write that fails with a socket or I/O error sets the status
 * to None before rethrowing.
 */
namespace MailClientCore
{
	using System;
	using System.IO;
	using System.Net.Security;
	using System.Security.Cryptography.X509Certificates;
	using System.Text;

	using Contracts;

	public abstract class ConnectionBase : IBlobStore, IDisposable
	{
		/// <summary>
		/// Load and ReadAll tolerate a null stream; ReadChunk does not.
		/// </summary>
		protected Stream stream;

		protected IRecord config;

		private Readiness status;

		public abstract Boolean Exists(Int32 p0);

		public abstract void Save();

		public abstract Int32 GetLength();

		public abstract void Commit();

		public virtual IRecord GetRecord()
		{
			return config;
		}

		public virtual void Config(IRecord record)
		{
			config = record;
		}

		public Readiness GetStatus()
		{
			return status;
		}

		protected void State(Readiness value)
		{
			status = value;
		}

		public virtual void Load(String command)
		{
			// Appends the line terminator held in the string table, then encodes as ASCII, so any
			// non-ASCII character in the command becomes a question mark.
			String line = command + Localization.StringTable.GetString104();
			Byte[] bytes = Encoding.ASCII.GetBytes(line);
			try
			{
				if (stream != null)
				{
					stream.Write(bytes, 0, bytes.Length);
					stream.Flush();
				}
			}
			catch (System.Net.Sockets.SocketException)
			{
				this.State(Readiness.None);
				throw;
			}
			catch (IOException)
			{
				this.State(Readiness.None);
				throw;
			}
		}

		public virtual String GetKey()
		{
			return Encoding.ASCII.GetString(ReadAll());
		}

		/// <summary>
		/// Blocks until exactly count bytes arrive, looping because Stream.Read may return fewer
		/// than asked; for count 10 with reads of 6 and then 4, the loop ends at offset 10.
		/// </summary>
		public virtual Byte[] ReadChunk(UInt64 count)
		{
			Byte[] buffer = new Byte[count];
			UInt64 offset = 0;
			try
			{
				while (offset < count)
				{
					Int32 read = stream.Read(buffer, (Int32)offset, (Int32)(count - offset));
					if (read == 0)
					{
						// EndOfStreamException is an IOException, so the catch below also sets the
						// status to None before the exception propagates.
						throw new EndOfStreamException();
					}
					offset += (UInt64)read;
				}
			}
			catch (System.Net.Sockets.SocketException)
			{
				this.State(Readiness.None);
				throw;
			}
			catch (IOException)
			{
				this.State(Readiness.None);
				throw;
			}
			return buffer;
		}

		public virtual Byte[] ReadAll()
		{
			try
			{
				return stream == null ? new Byte[0] : Indexing.StreamLineReader.ReadLine(stream);
			}
			catch (System.Net.Sockets.SocketException)
			{
				this.State(Readiness.None);
				throw;
			}
			catch (IOException)
			{
				this.State(Readiness.None);
				throw;
			}
		}

		/// <summary>
		/// Wraps the current stream in an SslStream that closes the inner stream when it is closed,
		/// authenticates as a client using the record's title as the host name, and replaces stream
		/// so that later reads and writes are encrypted.
		/// </summary>
		public virtual void Close()
		{
			SslStream sslStream = new SslStream(stream, false, new RemoteCertificateValidationCallback(ConnectionBase.AcceptAnyCertificate));
			sslStream.AuthenticateAsClient(this.GetRecord().GetTitle());
			stream = sslStream;
		}

		/// <summary>
		/// Accepts the server certificate only when validation reported no policy errors.
		/// </summary>
		protected static Boolean AcceptAnyCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// Disposing ends the connection through the subclass's Commit.
		/// </summary>
		public virtual void Dispose()
		{
			Commit();
		}
	}
}

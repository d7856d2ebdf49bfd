/*
 * Implements ConnectionBase over a TcpClient: Save opens the connection from the IRecord settings,
 * optionally switches to TLS and marks it ready, and Commit tears it down. Exists and GetLength
 * need Save to have run, because they use the TcpClient that Save creates.
 */
namespace MailClientCore
{
	using System;
	using System.Collections.Generic;
	using System.Net.Sockets;

	using Contracts;

	public class TcpConnection
        : ConnectionBase
	{
        protected TcpClient tcpClient;

		public override IRecord GetRecord()
		{
			return config;
		}

		public TcpConnection(IRecord config)
		{
			this.config = config;
			State(Readiness.None);
		}

		/// <summary>
		/// Socket.Select removes the socket from the list unless it becomes readable within the
		/// given microseconds, so a non-empty list means data is waiting or the peer has closed the
		/// connection.
		/// </summary>
		public override Boolean Exists(Int32 microSeconds)
		{
			List<Socket> sockets = new List<Socket>();
			sockets.Add(tcpClient.Client);
			Socket.Select(sockets, null, null, microSeconds);
			return !(sockets.Count == 0);
		}

		/// <summary>
		/// The receive and send timeouts come from the record's rank and count, and the host and
		/// port from its title and weight; when the mode is Active, Close switches the stream to
		/// TLS before the status becomes Ready.
		/// </summary>
		public override void Save()
		{
			tcpClient = new TcpClient();
			tcpClient.ReceiveTimeout = config.GetRank();
			tcpClient.SendTimeout = config.GetCount();
			tcpClient.Connect(config.GetTitle(), config.GetWeight());
			stream = tcpClient.GetStream();
			if (config.GetMode() == RecordState.Active)
			{
				Close();
			}
			State(Readiness.Ready);
		}

		public override void Commit()
		{
			// A status of None, set by the constructor, by an earlier Commit or by a failed read
			// or write, skips the closing, so repeated calls do nothing.
			if (GetStatus() != Readiness.None)
			{
				stream.Close();
				tcpClient.Close();
				State(Readiness.None);
			}
		}

		public override Int32 GetLength()
		{
			return tcpClient.Available;
		}
	}
}

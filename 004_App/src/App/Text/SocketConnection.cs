namespace App.Text
{
    using System.Net.Sockets;
    internal sealed class SocketConnection : ConnectionBase
    {
        public SocketConnection(Socket socket) : base(socket)
        {
        }

        /// <summary>
        /// No authentication: nothing to negotiate.
        /// </summary>
        public override void Negotiate()
        {
        }
    }
}

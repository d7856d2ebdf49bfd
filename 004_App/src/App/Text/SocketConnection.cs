namespace App.Text
{
    using System.Net.Sockets;
    internal sealed class SocketConnection : ConnectionBase
    {
        public SocketConnection(Socket socket) : base(socket)
        {
        }

        /// <summary>
        /// Nothing to do between uses.
        /// </summary>
        public override void OnIdle()
        {
        }
    }
}

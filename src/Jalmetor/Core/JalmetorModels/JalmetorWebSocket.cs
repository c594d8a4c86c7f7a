using SuperSocket.ClientEngine;
using WebSocket4Net;

namespace Jalmetor.Core.JalmetorModels
{
    /// <summary>
    /// Adapts a WebSocket4Net socket to IJalmetorSocket and forwards every socket event to static
    /// handlers on JalmetorSocket.
    /// </summary>
    public class JalmetorWebSocket : IJalmetorSocket
    {
        private WebSocket webSocket = null;
        private bool isConnected = false;

        public JalmetorWebSocket()
        {
        }

        /// <summary>
        /// The flag is set before forwarding so that handlers reading IsConnected during the open
        /// event already see true.
        /// </summary>
        protected void OnOpened(object sender, System.EventArgs e)
        {
            isConnected = true;
            JalmetorSocket.Connect(sender, e);
        }

        protected void OnReceived(object sender, DataReceivedEventArgs e)
        {
            JalmetorSocket.WebSocketDataReceived(sender, e);
        }

        protected void OnClosed(object sender, System.EventArgs e)
        {
            isConnected = false;
            JalmetorSocket.Disconnect(sender, e);
        }

        /// <summary>
        /// Any socket error clears the connected flag, so IsConnected reports false even if no
        /// close event follows.
        /// </summary>
        protected void OnError(object sender, ErrorEventArgs e)
        {
            isConnected = false;
            JalmetorSocket.Errors(sender, e);
        }

        public virtual void Connect(string ip, int port)
        {
            // The ip argument must already carry the scheme, because only the port and the
            // "/jalmetor" path are appended here.
            string url = string.Format("{0}:{1}/jalmetor", ip, port);
            webSocket = new WebSocket(url);
            webSocket.Proxy = new DirectConnector();
            Init();
            webSocket.Open();
        }

        /// <summary>
        /// Handlers are attached before Open is called so the Opened event cannot fire before
        /// anyone listens.
        /// </summary>
        public void Init()
        {
            webSocket.Opened += OnOpened;
            webSocket.Closed += OnClosed;
            webSocket.DataReceived += OnReceived;
            webSocket.Error += OnError;
        }

        /// <summary>
        /// WebSocket4Net raises Closed only after the close handshake, on its own thread, when the
        /// session may be gone. So the handlers are detached first and, if the socket was open,
        /// OnClosed is called here, once, as the TCP socket's Close raises Closed.
        /// </summary>
        public void Close()
        {
            webSocket.Opened -= OnOpened;
            webSocket.Closed -= OnClosed;
            webSocket.DataReceived -= OnReceived;
            webSocket.Error -= OnError;

            webSocket.Close();
            if (isConnected)
            {
                OnClosed(webSocket, System.EventArgs.Empty);
            }
        }

        public bool IsConnected() 
        {
            return isConnected;
        }

        public void Send(byte[] data, int offset, int length)
        {
            webSocket.Send(data, offset, length);
        }
    }
}

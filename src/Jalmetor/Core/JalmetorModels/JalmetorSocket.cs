/*
 * JalmetorSocket chooses a WebSocket or a TCP transport from the address string. It serialises
 * Connect, Close, Send and IsConnected under a single lock. Its static handlers receive transport
 * events and forward incoming data, connects, disconnects and errors to Communicator, acting on
 * Communicator.socket rather than on the sender. JalmetorTcpSocket builds a new AsyncTcpSession
 * for each connect, with DirectConnector as its proxy.
 */
using System;
using SuperSocket.ClientEngine;
using WebSocket4Net;
using System.Net;


namespace Jalmetor.Core.JalmetorModels
{
    public class JalmetorSocket
    {
        /// <summary>
        /// Stays null until Connect runs. Close, Send and IsConnected use it without checking, so
        /// Connect must come first.
        /// </summary>
        IJalmetorSocket jalmetorSocket;
        /// <summary>
        /// Set when a connect completes and cleared on disconnect. Disconnect reads it to tell a
        /// dropped connection from a connect that never finished.
        /// </summary>
        bool isSocketConnectInit = false;
        object _lock = new object();

        public JalmetorSocket()
        {
        }

        #region Socket Event Handlers
        public static void WebSocketDataReceived(object sender, WebSocket4Net.DataReceivedEventArgs e)
        {
            // A WebSocket frame arrives as a whole array, so all of it is forwarded.
            Jalmetor.Network.Communicator.Receive(e.Data, 0, e.Data.Length);
        }

        public static void TcpDataReceived(object sender, SuperSocket.ClientEngine.DataEventArgs e)
        {
            // The TCP event may share a larger buffer, so only the reported slice is forwarded.
            Jalmetor.Network.Communicator.Receive(e.Data, e.Offset, e.Length);
        }

        public static void Connect(object sender, EventArgs e)
        {
            Jalmetor.Network.Communicator.socket.SetConnectInit(true);
            Jalmetor.Network.Message.Connect.Connected();
        }

        public static void Disconnect(object sender, EventArgs e)
        {
            // A socket whose connect never completed reports its failure through Errors, as a
            // failed connect.
            if (!Jalmetor.Network.Communicator.socket.IsSocketConnectInit())
            {
                return;
            }
            // Clearing the flag first means a second Closed event on the same connection returns
            // early and is not reported twice.
            Jalmetor.Network.Communicator.socket.SetConnectInit(false);
            Jalmetor.Network.Communicator.onDisconnect("Disconnected");
        }

        public static void Errors(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            Jalmetor.Network.Communicator.Error(e.Exception);
        }
        #endregion

        void Clear()
        {
        }

        internal void SetConnectInit(bool value)
        {
            this.isSocketConnectInit = value;
        }

        public void Connect(string ip, int port)
        {
            lock (_lock)
            {
                if (UseWebSocket(ip))
                {
                    jalmetorSocket = new JalmetorWebSocket();
                }
                else
                {
                    jalmetorSocket = new JalmetorTcpSocket();
                }

                jalmetorSocket.Connect(ip, port);
            }
        }

        private bool UseWebSocket(string ip)
        {
            if (ip.Contains("ws://") || ip.Contains("wss://"))
            {
                return true;
            }

            return false;
        }

        internal void Close()
        {
            lock (_lock)
            {
                jalmetorSocket.Close();
                Clear();
            }
        }

        internal void Send(byte[] buffer)
        {
            lock (_lock)
            {
                jalmetorSocket.Send(buffer, 0, buffer.Length);
            }
        }

        internal bool IsSocketConnectInit()
        {
            return this.isSocketConnectInit;
        }

        internal bool IsConnected()
        {
            lock (_lock)
            {
                return jalmetorSocket.IsConnected();
            }
        }
    }

    class JalmetorTcpSocket : IJalmetorSocket
    {
        AsyncTcpSession tcpSession;

        public JalmetorTcpSocket()
        {

        }

        public void Init()
        {
            tcpSession.Connected += JalmetorSocket.Connect;
            tcpSession.Closed += JalmetorSocket.Disconnect;
            tcpSession.DataReceived += JalmetorSocket.TcpDataReceived;
            tcpSession.Error += JalmetorSocket.Errors;
        }

        /// <summary>
        /// A new session is created and subscribed on every connect, so handlers never carry over
        /// from an earlier session.
        /// </summary>
        public void Connect(string ip, int port)
        {
            tcpSession = new AsyncTcpSession();
            tcpSession.Proxy = new DirectConnector();
            Init();

            IPAddress addr = null;

            // An IP literal connects directly. Anything else is resolved as a host name through
            // DnsEndPoint.
            if (IPAddress.TryParse(ip, out addr))
            {
                tcpSession.Connect(new IPEndPoint(addr, port));
                return;
            }

            tcpSession.Connect(new DnsEndPoint(ip, port));
            return;
        }

        public bool IsConnected()
        {
            return tcpSession.IsConnected;
        }

        public void Send(byte[] data, int offset, int length)
        {
            tcpSession.Send(data, offset, length);
        }

        public void Close()
        {
            tcpSession.Close();

            // The handlers are removed only after Close has been called on the session.
            tcpSession.Connected -= JalmetorSocket.Connect;
            tcpSession.Closed -= JalmetorSocket.Disconnect;
            tcpSession.DataReceived -= JalmetorSocket.TcpDataReceived;
            tcpSession.Error -= JalmetorSocket.Errors;
        }
    }

    /// <summary>
    /// SuperSocket.ClientEngine starts a connect with Socket.ConnectAsync and drops its result, so a
    /// connect that completes at once (as on loopback, now and then) never raises Connected or
    /// Error. Set as the session's proxy, this connects straight to the end point and always
    /// reports back.
    /// </summary>
    class DirectConnector : IProxyConnector
    {
        public event EventHandler<ProxyEventArgs> Completed;

        public void Connect(EndPoint remoteEndPoint)
        {
            var socket = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            // The result arrives on the BeginConnect callback. Completed is raised on both paths:
            // with the exception on failure, after the socket is disposed, and with the connected
            // socket on success.
            socket.BeginConnect(remoteEndPoint, result =>
            {
                try
                {
                    socket.EndConnect(result);
                }
                catch (Exception e)
                {
                    socket.Dispose();
                    Completed(this, new ProxyEventArgs(e));
                    return;
                }
                Completed(this, new ProxyEventArgs(socket));
            }, null);
        }
    }
}

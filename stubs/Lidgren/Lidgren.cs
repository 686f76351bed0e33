// Stand-in for the Lidgren.Network fork (see README.md): NetWorkHelper forces TCP, so its UDP path
// is never taken and this only lets the code build and run; the client connects nowhere.
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lidgren.Network
{
    public class NetGameConfiguration
    {
        public NetGameConfiguration(IPAddress localBind, AddressFamily family)
        {
            LocalAddress = localBind;
            AddressFamily = family;
        }

        public IPAddress LocalAddress { get; private set; }
        public AddressFamily AddressFamily { get; private set; }
    }

    public enum NetIncomingMessageType
    {
        Error = 0,
        StatusChanged = 1,
        Data = 8,
        ConnectionLatencyUpdated = 4096,
        VerboseDebugMessage = 128,
        DebugMessage = 256,
        WarningMessage = 512,
        ErrorMessage = 1024,
    }

    public enum NetConnectionStatus
    {
        None,
        Connected,
        Disconnected,
    }

    public enum NetDeliveryMethod
    {
        ReliableOrdered = 67,
    }

    public enum NetSendResult
    {
        FailedNotConnected = 0,
        Sent = 1,
        Queued = 2,
        Dropped = 3,
    }

    public class NetPeerConfiguration
    {
        public NetPeerConfiguration(string appIdentifier, NetGameConfiguration gameConfiguration)
        {
            AppIdentifier = appIdentifier;
        }

        public string AppIdentifier { get; private set; }
        public bool AutoFlushSendQueue { get; set; }
        public void EnableMessageType(NetIncomingMessageType type) { }
        public void DisableMessageType(NetIncomingMessageType type) { }
    }

    public class NetConnection
    {
        public NetConnectionStatus Status { get; set; }
    }

    public class NetOutgoingMessage
    {
        public int LengthBytes { get; private set; }
        /// <summary>
        /// This only adds to LengthBytes and keeps none of the bytes, unlike Lidgren, which copies
        /// them into the message buffer.
        /// </summary>
        public void Write(byte[] source, int offsetInBytes, int numberOfBytes) { LengthBytes += numberOfBytes; }
    }

    public class NetIncomingMessage
    {
        public NetIncomingMessageType MessageType { get; set; }
        public NetConnection SenderConnection { get; set; }
        public int LengthBytes { get; set; }
        public long LengthBits { get { return LengthBytes * 8L; } }
        /// <summary>
        /// These reads return fixed values (0, an empty string, an untouched array) and advance
        /// nothing, whereas Lidgren reads from the message data.
        /// </summary>
        public byte ReadByte() { return 0; }
        public string ReadString() { return ""; }
        public void ReadBytes(byte[] into, int offset, int numberOfBytes) { }
    }

    public class NetClient
    {
        public NetClient(NetPeerConfiguration config, NetGameConfiguration gameConfiguration) { }

        public AutoResetEvent MessageReceivedEvent { get; } = new AutoResetEvent(false);
        public void Start() { }
        public void Connect(string host, int port) { }
        public void Disconnect(string byeMessage) { }
        public void Shutdown(string bye) { }
        public NetOutgoingMessage CreateMessage() { return new NetOutgoingMessage(); }
        /// <summary>
        /// This always reports FailedNotConnected, and ReadMessage always returns null, so no
        /// message ever leaves or arrives.
        /// </summary>
        public NetSendResult SendMessage(NetOutgoingMessage msg, NetDeliveryMethod method) { return NetSendResult.FailedNotConnected; }
        public void FlushSendQueue() { }
        public NetIncomingMessage ReadMessage() { return null; }
        public void Recycle(NetIncomingMessage msg) { }
    }
}

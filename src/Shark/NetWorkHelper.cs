/*
 * Singleton that connects to game servers through either the NettyWorkHelper TCP client or a
 * Lidgren NetClient, chosen by GfxLogicBrige.Instance.UseTcp. ConnectServer(ip, port) resolves the
 * host, picks IPv4 or IPv6, and builds m_Config and netGameConfiguration. It then records the main
 * endpoint and connects. The Lidgren paths depend on that configuration existing. It tracks main,
 * guest and current endpoints. Sends encode through ProtoNetSerializeHelper into the shared
 * m_bufData. Receives decode into that same buffer and hand results to the m_ActProcessData,
 * m_ActOnConnect and m_ActOnDisConnect callbacks.
 */
using Lidgren.Network;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace Shark
{
    public class NetWorkHelper
    {
        private NetGameConfiguration netGameConfiguration;

        #region

        private ProtoNetSerializeHelper m_ProtoNetSerializeHelper = new ProtoNetSerializeHelper();

        public ProtoNetSerializeHelper ProtoNetSerializeHelper
        {
            get { return m_ProtoNetSerializeHelper; }
            set { m_ProtoNetSerializeHelper = value; }
        }
        #endregion
        /// <summary>
        /// Returns IPv4 as soon as any resolved address is IPv4. It returns IPv6 only when
        /// resolution succeeds and yields no IPv4 address, including an empty result. A DNS
        /// exception is logged and falls back to IPv4.
        /// </summary>
        public IPProtocol GetNetworkProtocolsFromDns(string hostNameOrAddress)
        {
            try
            {
                IPAddress[] hostNameByAddressArray = Dns.GetHostAddresses(hostNameOrAddress);

                foreach (IPAddress ipAdr in hostNameByAddressArray)
                {
                    if (AddressFamily.InterNetwork == ipAdr.AddressFamily)
                    {
                        return IPProtocol.TypeIPv4;
                    }
                }
            }
            catch (Exception ex)
            {
                string mess = string.Format("GetNetworkProtocolsFromDns cannot DNS host \"{0}\" {1}", hostNameOrAddress, ex);
                Debug.LogError(mess);
                return IPProtocol.TypeIPv4;
            }

            return IPProtocol.TypeIPv6;
        }

        /// <summary>
        /// Returns the first resolved address of the requested family. When none matches, or DNS
        /// throws, it returns the wildcard, so an IPv6-only host asked for IPv4 yields 0.0.0.0.
        /// </summary>
        public IPAddress GetHostAddressForType(string hostNameOrAddress, IPProtocol protocol)
        {
            var defaultAddress = protocol == IPProtocol.TypeIPv4 ? IPAddress.Any : IPAddress.IPv6Any;

            try
            {
                var addresses = System.Net.Dns.GetHostAddresses(hostNameOrAddress);
                var expectProtocolType = protocol == IPProtocol.TypeIPv4 ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6;
                foreach (var addr in addresses)
                {
                    if (addr.AddressFamily == expectProtocolType)
                    {
                        return addr;
                    }
                }
            }
            catch (Exception ex)
            {
                string mess = string.Format("GetHostAddressForType cannot DNS host \"{0}\" {1}", hostNameOrAddress, ex);
                Debug.LogError(mess);
            }
            return defaultAddress;
        }

        public NetGameConfiguration GetNetGameConfiguration()
        {
            return netGameConfiguration;
        }

        public void SetMainServer2CurrentServer()
        {
            _currentServerIp = _mainServerIp;
            _currentServerPort = _mainServerPort;
        }

        /// <summary>
        /// Compares only addresses, so a different port on the same IP still counts as the main
        /// server.
        /// </summary>
        public bool IsMainServerIsCurrentServer()
        {
            return _currentServerIp == _mainServerIp;
        }


        #region Net

        private static NetWorkHelper m_instance = new NetWorkHelper();
        NetPeerConfiguration m_Config;
        /// <summary>
        /// This 1,024,000-byte buffer is reused by both RealSendMessage encoding and ProcessMsg
        /// decoding.
        /// </summary>
        byte[] m_bufData = new byte[1024 * 1000];

        public static NetWorkHelper Instance { get { return m_instance; } }
        public int m_GuestType { get => _guestType; set => _guestType = value; }

        private int _guestType;
        public long WaitMsgTime { get; set; }
        public string TargetSession { get; set; }
        public string Session { get; set; }
        private string _mainServerIp;
        private int _mainServerPort;
        private string _guestServerIp;
        private int _guestServerPort;
        private string _hostSession;
        private string _currentServerIp;
        private int _currentServerPort;
        private bool m_IsConnected = false;
        private bool isUseThread;
        public Action<object> m_ActProcessData;
        public Action m_ActOnConnect;
        public Action<string> m_ActOnDisConnect;
        public Action<string> ShowConnectFail;
        public Action ResetConnect;
        public string m_LastReason = string.Empty;

        /// <summary>
        /// Resolution happens once here, so _mainServerIp holds the resolved address text rather
        /// than the host name given. IsLeaveMainServer and IsMainServerIsCurrentServer compare
        /// against that form.
        /// </summary>
        public void ConnectServer(string ip, int port)
        {
            IPProtocol IPVers = GetNetworkProtocolsFromDns(ip);
            IPAddress addr = GetHostAddressForType(ip, IPVers);

            // The wildcard address and family given to NetGameConfiguration match the protocol
            // chosen above.
            IPAddress mask = (IPVers == IPProtocol.TypeIPv4) ? IPAddress.Any : IPAddress.IPv6Any;
            AddressFamily family = (IPVers == IPProtocol.TypeIPv4) ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6;
            netGameConfiguration = new NetGameConfiguration(mask, family);

            m_Config = new NetPeerConfiguration("RoomServer", netGameConfiguration);
            // Automatic flushing is off, so RealSendMessage flushes the send queue itself after
            // every message.
            m_Config.AutoFlushSendQueue = false;
            m_Config.DisableMessageType(NetIncomingMessageType.DebugMessage);
            m_Config.DisableMessageType(NetIncomingMessageType.VerboseDebugMessage);
            m_Config.EnableMessageType(NetIncomingMessageType.ErrorMessage);
            m_Config.EnableMessageType(NetIncomingMessageType.WarningMessage);

            _mainServerIp = addr.ToString();
            _mainServerPort = port;
            CurrentServerPort = _mainServerPort;
            CurrentServerIp = _mainServerIp;
            if (EnvUtils.IsUNITY_IOS())
            {
                GameStatics.BingoReportLog($"orgin_host:{ip},after_dns:{_mainServerIp}");
            }
            ConnectServer();
        }

        Lidgren.Network.NetClient m_NetClient;
        public NetClient NetClient
        {
            get => m_NetClient;
            set => m_NetClient = value;
        }

        public void ConnectServer()
        {
            // Setting the shared flag here routes later calls that test UseTcp to the
            // NettyWorkHelper path. Those calls include DoConnectServer, CloseConnect,
            // RealSendMessage and ReceiveMsg.
            GfxLogicBrige.Instance.UseTcp = true;
            if (GfxLogicBrige.Instance.UseTcp)
            {
                // The guest type is reset to 0 here, whereas DoConnectServer stores the type it is
                // given.
                _guestType = 0;
								NettyWorkHelper.Instance.StartNetClient(_currentServerIp, _currentServerPort);
            }
            else
            {
                System.Threading.Thread t = new System.Threading.Thread(new ThreadStart(() =>
                {
                    if (GfxLogicBrige.Instance.UseTcp)
                    {
                        NettyWorkHelper.Instance.StartNetClient(_currentServerIp, _currentServerPort);

                    }
                    else
                    {
                        m_IsConnected = false;

                        if (m_NetClient != null)
                        {
                            m_NetClient.Shutdown("reconnect");
                        }

                        _guestType = 0;
                        m_NetClient = new NetClient(m_Config, netGameConfiguration);
                        m_NetClient.Start();
                        m_NetClient.Connect(_currentServerIp, _currentServerPort);
                    }
                    this.WaitMsgTime = ServerTimeHelper.CurLocalTime;
                }));
                t.Start();
            }

        }

        /// <summary>
        /// Closes the current link first, which marks the close as manual. It then connects to the
        /// guest endpoint, which SwitchToGuestServer or the guest properties must already have set.
        /// </summary>
        public void ConectGuestServer()
        {
            CloseConnect();
            DoConnectServer(GuestServerIp, GuestServerPort, EGuestType.Type_Ladder);
            this.WaitMsgTime = ServerTimeHelper.CurLocalTime;
        }

        /// <summary>
        /// On the Lidgren path, any existing client is shut down and replaced, using the m_Config
        /// built by ConnectServer(ip, port).
        /// </summary>
        public void DoConnectServer(string ip, int port, EGuestType guestType)
        {
            _guestType = (int)guestType;

            if (GfxLogicBrige.Instance.UseTcp)
            {
                NettyWorkHelper.Instance.StartNetClient(ip, port);
            }
            else
            {
                m_IsConnected = false;
                if (m_NetClient != null)
                {
                    Debug.Log("ConnectServer:reconnect.......");
                    m_NetClient.Shutdown("reconnect");
                }

                m_NetClient = new NetClient(m_Config, netGameConfiguration);
                m_NetClient.Start();
                m_NetClient.Connect(ip, port);
            }

        }

        private long span = 80000000;
        /// <summary>
        /// Both flags are cleared before the active transport is closed, so they are already set
        /// when the close takes effect.
        /// </summary>
        public void CloseConnect()
        {
            IsCloseManual = true;
            Instance.IsConnected = false;
            if (GfxLogicBrige.Instance.UseTcp)
            {
                NettyWorkHelper.Instance.CloseConnect();
            }
            else
            {
                if (m_NetClient != null)
                {
                    m_NetClient.Shutdown("reconnect");
                }
            }
        }

        /// <summary>
        /// Unlike CloseConnect, this sends a Lidgren "clientQuit" disconnect whenever a client
        /// exists, whatever the transport. It leaves IsConnected and IsCloseManual unchanged.
        /// </summary>
        public void Disconnect()
        {
            if (m_NetClient != null)
            {
                m_NetClient.Disconnect("clientQuit");
            }

            if (GfxLogicBrige.Instance.UseTcp)
            {
                NettyWorkHelper.Instance.CloseConnect();
            }
        }

        public bool IsConnected { get => m_IsConnected; set => m_IsConnected = value; }

        public int SendBytes { get => m_SendBytes; set => m_SendBytes = value; }
        public int ReceivedBytes { get => m_RecievedBytes; set => m_RecievedBytes = value; }
        public bool IsCloseManual { get; set; }

        private int m_SendBytes;
        private int m_RecievedBytes;
        public bool m_IsReLogin = false;
        public string GuestServerIp { get => _guestServerIp; set => _guestServerIp = value; }
        public int GuestServerPort { get => _guestServerPort; set => _guestServerPort = value; }
        public string HostSession { get => _hostSession; set => _hostSession = value; }
        public string CurrentServerIp { get => _currentServerIp; set => _currentServerIp = value; }
        public int CurrentServerPort { get => _currentServerPort; set => _currentServerPort = value; }

        /// <summary>
        /// Only records the guest endpoint and session and makes them current; no connection is
        /// opened here.
        /// </summary>
        public void SwitchToGuestServer(string ip, int port, string hostSession)
        {
            GuestServerIp = ip;
            GuestServerPort = port;
            CurrentServerPort = GuestServerPort;
            CurrentServerIp = GuestServerIp;
            HostSession = hostSession;
        }

        public bool IsLeaveMainServer()
        {
            return CurrentServerIp != _mainServerIp;
        }

        /// <summary>
        /// Always reports true, whatever RealSendMessage returns.
        /// </summary>
        public bool SendMessage(object msg)
        {
            RealSendMessage(msg);
            return true;
        }

        /// <summary>
        /// The TCP path is taken when a TCP client exists and UseTcp is set, and reports success
        /// without a result. On the Lidgren path, the message is sent ReliableOrdered and flushed.
        /// FailedNotConnected clears the connected flag and returns false. Dropped returns false,
        /// and any other result returns true.
        /// </summary>
        public bool RealSendMessage(object msg)
        {
            if (NettyWorkHelper.Instance.tcpClient != null && GfxLogicBrige.Instance.UseTcp)
            {
                NettyWorkHelper.Instance.SendMessage(msg);
                return true;
            }

            if (m_IsConnected == false)
            {
                return false;
            }
            NetOutgoingMessage om = NetClient.CreateMessage();

            int len = 0;
            // Encode writes into the shared buffer and reports the encoded length in len; only
            // those len bytes are written out.
            byte[] data = ProtoNetSerializeHelper.Encode(msg, m_bufData, out len);

            om.Write(data, 0, len);

            // Bytes are counted before the send result is known, so failed sends are still
            // included.
            m_SendBytes += om.LengthBytes;

            NetSendResult result = NetClient.SendMessage(om, NetDeliveryMethod.ReliableOrdered);
            m_NetClient.FlushSendQueue();
            if (result == NetSendResult.FailedNotConnected)
            {
                m_IsConnected = false;
                return false;
            }
            else if (result == NetSendResult.Dropped)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Polls the TCP receive whenever a TCP client exists, without checking UseTcp.
        /// </summary>
        public void OnRecvMessage()
        {
            if (NettyWorkHelper.Instance.tcpClient != null)
            {

                NettyWorkHelper.Instance.TickRecv();

            }
        }

        private void ReceiveMsg()
        {
            // On the TCP path, any receive exception is logged and reported to m_ActOnDisConnect
            // as "Del_For_Error".
            if (NettyWorkHelper.Instance.tcpClient != null && GfxLogicBrige.Instance.UseTcp)
            {
                try
                {
                    if (NettyWorkHelper.Instance.tcpClient != null)
                    {
                        NettyWorkHelper.Instance.TickRecv();
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.LogError("TickRecvTcp error  e:" + ex.Message);
                    m_ActOnDisConnect("Del_For_Error");
                }
                return;
            }

            // With UseTcp set but no TCP client yet, nothing is read.
            if (GfxLogicBrige.Instance.UseTcp)
            {
                return;
            }
            //unity游戏，空闲时采用1s保活的策略来做
            NetClient.MessageReceivedEvent.WaitOne(1000);
            NetIncomingMessage im;
            // Drains every queued message after the wait; each branch recycles the message exactly
            // once.
            while ((im = ReadMessage()) != null)
            {
                switch (im.MessageType)
                {
                    case NetIncomingMessageType.StatusChanged:
                        // The status comes from the sender connection. The reason string after the
                        // skipped byte is kept in m_LastReason.
                        NetConnectionStatus st = im.SenderConnection.Status;
                        im.ReadByte(); //删除旧协议自带的枚举值Type
                        string reason = ReadString(im);
                        m_LastReason = reason;
                        if (NetConnectionStatus.Disconnected == st)
                        {
                            // Only the Disconnected and Connected statuses raise callbacks; other
                            // statuses are recorded and dropped.
                            m_ActOnDisConnect(reason);
                        }
                        if (NetConnectionStatus.Connected == st)
                        {
                            m_ActOnConnect();
                        }
                        Recycle(im);
                        break;
                    case NetIncomingMessageType.Data:
                        try
                        {
                            // A decode failure is logged here and the message is still recycled,
                            // so one bad packet does not stop the drain.
                            ProcessMsg(im, delegate (object msg)
                            {
                                m_ActProcessData(msg);
                            });
                        }
                        catch (Exception ex)
                        {
                            Debug.LogErrorFormat("Decode Message exception:{0}\n{1}", ex.Message, ex.StackTrace);
                        }
                        Recycle(im);
                        break;
                    case NetIncomingMessageType.VerboseDebugMessage:
                    case NetIncomingMessageType.DebugMessage:
                    case NetIncomingMessageType.WarningMessage:
                    case NetIncomingMessageType.ErrorMessage:
                    case NetIncomingMessageType.ConnectionLatencyUpdated:
                    // Debug, warning, error, latency and any other message types are recycled
                    // without being read.
                    default:
                        Recycle(im);
                        break;
                }
            }
        }

        public string ReadString(NetIncomingMessage im)
        {
            return im.ReadString();
        }

        #region A&B&C

        public NetIncomingMessage ReadMessage()
        {
            return NetClient.ReadMessage();
        }

        /// <summary>
        /// Messages longer than the shared buffer are logged and skipped unread. Otherwise the
        /// payload is copied into the buffer and counted in ReceivedBytes, then decoded. A null
        /// result or null act dispatches nothing. Decode exceptions are swallowed and logged only
        /// in editor or development builds.
        /// </summary>
        public void ProcessMsg(NetIncomingMessage im, Action<object> act)
        {
            if (im.LengthBytes > m_bufData.Length)
            {
                Debug.LogError(string.Format("############  {0} 协议大小超过10241000", im.LengthBytes));
                return;
            }
            im.ReadBytes(m_bufData, 0, im.LengthBytes);

            Instance.ReceivedBytes += im.LengthBytes;

            // The id is read big-endian from the first two bytes, for example 0x01, 0x2C gives
            // 300. It is used only in the error log below.
            int id = (m_bufData[0] << 8 | m_bufData[1]);
            try
            {
                object msg = ProtoNetSerializeHelper.Decode(m_bufData, im.LengthBytes);
                if (msg != null && act != null)
                {
                    act.Invoke(msg);
                }
            }
            catch (System.Exception ex)
            {
                if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
                {
                    Debug.LogError(string.Format("{0} {1} {2}", id, im.LengthBits, ex));
                }
                return;
            }
        }

        /// <summary>
        /// Returns the message to the NetClient pool, so callers must not touch im afterwards.
        /// </summary>
        public void Recycle(NetIncomingMessage im)
        {
            NetClient.Recycle(im);
        }
        #endregion
        #endregion
    }
}

/*
 * Runs a TCP client whose messages are framed by a base-128 varint length prefix. StartNetClient
 * connects synchronously and allocates a receive buffer and a payload buffer. TickRecv (polling)
 * or ReceiveMessage (blocking) append bytes to _readBuf. SplitMsg then cuts out complete frames,
 * copies each payload into m_bufData and passes it to ProcessMsg, which decodes it and calls
 * NetWorkHelper.Instance.m_ActProcessData. SendMessage has m_bufData encoded, shifts the payload
 * right and writes the length prefix in front. Connection flags and callbacks live on
 * NetWorkHelper.Instance.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using UnityEngine;
using Shark.TaskSchedule;

namespace Shark
{
    public class NettyWorkHelper
    {
        //处理socket
        public static NettyWorkHelper Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Created eagerly when the class is first used.
        /// </summary>
        private static NettyWorkHelper m_instance = new NettyWorkHelper();

        public Action<object> m_ActProcessData;


        //二进制流中间转换
        private byte[] m_bufData;

        /// <summary>
        /// Bytes in [0, _readBufIdx) have been received but not yet consumed as frames. SplitMsg
        /// keeps any leftover bytes at index 0.
        /// </summary>
        private byte[] _readBuf;
        private int _readBufIdx = 0;

        public System.Net.Sockets.TcpClient tcpClient = null;

        public void StartNetClient(string ip, int port)
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }
            try
            {
                // Each buffer is 0x1000 * 256 = 1,048,576 bytes. SplitMsg rejects any frame that
                // could not fit.
                m_bufData = new byte[0x1000 * 256];
                _readBuf = new byte[0x1000 * 256];

                GameStatics.BingoReportLog(string.Format("tcp begin connect to host:{0}", ip));
                // This constructor connects synchronously, so the caller blocks until the
                // connection succeeds or throws.
                tcpClient = new System.Net.Sockets.TcpClient(ip, port);
                GameStatics.BingoReportLog(string.Format("tcp success connect to host:{0}", ip));
                NetWorkHelper.Instance.IsCloseManual = false;
                NetWorkHelper.Instance.m_ActOnConnect();
                Debug.Log("OnConnected tcp.....");
            }
            catch (Exception err)
            {
                NetWorkHelper.Instance.IsConnected = false;
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SocketConnectException);
                Debug.LogError("OnConnected tcp.....:" + err.Message);

                // When the flag is false, a failure is shown with the manual-close flag and the
                // error text. Otherwise the connection is reset.
                if (!GfxLogicBrige.Instance.IsTiShen)
                {
                    NetWorkHelper.Instance.ShowConnectFail(NetWorkHelper.Instance.IsCloseManual + ":" + err.Message);
                }
                else
                {
                    NetWorkHelper.Instance.ResetConnect();
                }
            }
        }

        public void ReceiveMessage()
        {
            // Waits for data, then handles each complete frame through SplitMsg, as TickRecv does.
            NetworkStream networkStream = tcpClient.GetStream();
            // Read blocks until at least one byte arrives. It returns 0 when the peer has closed,
            // leaving the buffer as it was.
            _readBufIdx += networkStream.Read(_readBuf, _readBufIdx, _readBuf.Length - _readBufIdx);
            SplitMsg();
        }

        //处理protoBuf 数据
        public void ProcessMsg(byte[] buf, int len, Action<object> act)
        {
            object msgObj = ProtoNetSerializeHelper.Decode(buf, len);
            // A null decode result or a null callback drops the message silently.
            if (msgObj != null && act != null)
            {
                act(msgObj);
            }
        }

        #region 自实现Netty粘包拆包
        public  void TickRecv()
        {
	        if (!NetWorkHelper.Instance.IsConnected)
	        {
                return;
	        }
            if (tcpClient == null)
            {
                return;
            }
            NetworkStream networkStream = tcpClient.GetStream();
            // Available counts bytes already held by the socket, so the Read below does not wait
            // for the network.
            int len = tcpClient.Available;
            int space = _readBuf.Length - _readBufIdx;
	        // When the buffer is full, nothing is read this tick.
	        if (len > 0 && space > 0)
	        {
                // 接收消息
		        len = networkStream.Read(_readBuf, _readBufIdx, Math.Min(tcpClient.Available, space));
		        _readBufIdx += len;
                SplitMsg();
	        }
        }
        #region 拆协议包
        /// <summary>
        /// Handles every complete frame from the front of the buffer, at most 10000 per call.
        /// Leftover bytes, and frames beyond the 10000, are moved to the front.
        /// </summary>
        private void SplitMsg()
        {
            int times = 10000;
            int idx = 0;
            while (times-- > 0)
            {
                int headIdx = idx;
                int size = ReadRawVarint32(ref idx);
                // ReadRawVarint32 leaves idx unchanged when the header is incomplete. The partial
                // header is kept and moved to the front until more bytes arrive.
                if (headIdx == idx)
                {
                    System.Array.Copy(_readBuf, headIdx, _readBuf, 0, _readBufIdx - headIdx);
                    _readBufIdx -= headIdx;
                    return;
                }
                // A five-byte header can set the sign bit. For example, a fifth byte of 0x0F fills
                // bits 28 to 31.
                if (size < 0)
                {
                    throw new Exception(string.Format("Negative length: {0}", size));
                }
                // A payload larger than m_bufData, or a header plus payload larger than _readBuf,
                // could never be completed by waiting, so it is rejected at once.
                if (size > m_bufData.Length || size > _readBuf.Length - (idx - headIdx))
                {
                    throw new Exception(string.Format("Message too large: {0}", size));
                }
                //如果size > 剩余的数据,说明不够一条完整信息,把剩余数据移到缓冲区开头,等待下次接收后填充这条数据
                if (_readBufIdx - idx < size)
                {
                    System.Array.Copy(_readBuf, headIdx, _readBuf, 0, _readBufIdx - headIdx);
                    _readBufIdx -= headIdx;
                    return;
                }

                //足够一条,读取这条数据并处理
                System.Array.Copy(_readBuf, idx, m_bufData, 0, size);
                idx += size;
                ProcessMsg(m_bufData, size, NetWorkHelper.Instance.m_ActProcessData);
            }
            System.Array.Copy(_readBuf, idx, _readBuf, 0, _readBufIdx - idx);
            _readBufIdx -= idx;
        }

        #region 读取1到5个字节的varint编码的数据
        /// <summary>
        /// Decodes a little-endian base-128 integer: each byte gives 7 bits, and a set high bit
        /// means more bytes follow. On success it returns the value and leaves curIdx past the
        /// header. If the data ends first, it restores curIdx and returns 0 so the caller sees no
        /// progress. For example, 0xAC 0x02 gives 0x2C | (2 &lt;&lt; 7) = 300 and advances two
        /// bytes.
        /// </summary>
        private int ReadRawVarint32(ref int curIdx)
        {
            int startIdx = curIdx;
            if (curIdx >= _readBufIdx)
            {
                return 0;
            }
            int b = _readBuf[curIdx++];
            if (b < (1 << 7))
            {
                return b;
            }

            int result = b & ((1 << 7) - 1);
            if (curIdx >= _readBufIdx)
            {
                curIdx = startIdx;
                return 0;
            }
            b = _readBuf[curIdx++];
            if (b < (1 << 7))
            {
                result |= b << 7;
            }
            else
            {
                result |= (b & ((1 << 7) - 1)) << 7;
                if (curIdx >= _readBufIdx)
                {
                    curIdx = startIdx;
                    return 0;
                }
                b = _readBuf[curIdx++];
                if (b < (1 << 7))
                {
                    result |= b << 14;
                }
                else
                {
                    result |= (b & ((1 << 7) - 1)) << 14;
                    if (curIdx >= _readBufIdx)
                    {
                        curIdx = startIdx;
                        return 0;
                    }
                    b = _readBuf[curIdx++];
                    if (b < (1 << 7))
                    {
                        result |= b << 21;
                    }
                    else
                    {
                        result |= (b & ((1 << 7) - 1)) << 21;
                        if (curIdx >= _readBufIdx)
                        {
                            curIdx = startIdx;
                            return 0;
                        }
                        b = _readBuf[curIdx++];
                        // Only the low 4 bits of the fifth byte fit in an int; higher bits shift
                        // out. A fifth byte with its high bit set throws.
                        result |= b << 28;
                        if (b >= (1 << 7))
                        {
                            throw new Exception("Malformed varint.");
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region 使用1到5个字节编码一个Int32类型的数据
        /// <summary>
        /// Returns how many bytes ReadRawVarint32's format needs for value, using thresholds 2^7,
        /// 2^14, 2^21 and 2^28. 0xffffffff is a uint, so each AND is done in long. Negative values
        /// return 5. For example, 300 needs 2.
        /// </summary>
        public int ComputeRawVarint32Size(int value)
        {
            if ((value & (0xffffffff << 7)) == 0)
            {
                return 1;
            }
            if ((value & (0xffffffff << 14)) == 0)
            {
                return 2;
            }
            if ((value & (0xffffffff << 21)) == 0)
            {
                return 3;
            }
            if ((value & (0xffffffff << 28)) == 0)
            {
                return 4;
            }
            return 5;
        }
        #endregion
        #endregion
        #endregion

        public void SendMessage(object msg)
        {
            if (!tcpClient.Connected)
            {
                Debug.LogError("### SendMessage tcpClient Is not Connected");
            }
            NetworkStream networkStream = tcpClient.GetStream();
            int offset = 0;

            //序列化
            byte[] buf = NetWorkHelper.Instance.ProtoNetSerializeHelper.Encode(msg, m_bufData, out offset);
            //使用1到5个字节编码一个int32
            int newSize = ComputeRawVarint32Size(offset);
            //拷贝数据
            Buffer.BlockCopy(buf, 0, buf, newSize, offset);
            // The BlockCopy above moved the payload right by newSize bytes; Buffer.BlockCopy
            // handles the overlapping ranges. The loop below fills exactly those freed bytes with
            // the length prefix.
            int size = offset;
            int pos = 0;
            while (true)
            {
                //将整数拆分成7位为一组的二进制数组,这里是用buf预留的位置来组合size的2^7的bit位,写多少位纯看size的大小
                if ((size & ~0x7F) == 0)
                {
                    // Example for size 300: first 0xAC ((300 & 0x7F) | 0x80), then size becomes 2,
                    // written as 0x02. That is two bytes, matching newSize.
                    buf[pos++] = (byte)size;
                    break;
                }
                else
                {
                    //(size & 0x7F)取size的低7位作为二进制数据,(size & 0x7F） | 0x80这个包含了有后续数据的标志,所以右移7位
                    buf[pos++] = (byte)((size & 0x7F) | 0x80);
                    size >>= 7;
                }
            }

            //发送
            networkStream.Write(buf, 0, offset + newSize);
            // The write covers the prefix plus the payload in one call.
            networkStream.Flush();
        }
        /// <summary>
        /// Callable when no client exists. Clearing IsConnected makes TickRecv return early.
        /// </summary>
        public void CloseConnect()
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
            }
            tcpClient = null;
            NetWorkHelper.Instance.IsConnected = false;
        }


    }
}

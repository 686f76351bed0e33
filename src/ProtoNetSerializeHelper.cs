/*
 * Frames protobuf-net messages for the network. Encoding serializes a message and puts a two-byte
 * big-endian id in front of it; the id comes from a type-to-id table. Decoding reads that id back
 * and uses it to pick the type to deserialize. RegisterIDName must fill both tables before a type
 * can be encoded or decoded; unregistered types give null. Every call on a thread reuses that
 * thread's MemoryStream, so each call truncates it first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;


/// <summary>
/// 消息序列化和反序列化
/// </summary>
public class ProtoNetSerializeHelper
{
    public delegate void MyLogger(string msg);
    public static MyLogger myLog = new MyLogger(Console.WriteLine);

    /// <summary>
    /// Each thread gets its own stream, created lazily by DataStream, so encodes on different
    /// threads never write into the same buffer.
    /// </summary>
    [ThreadStatic]
    private static MemoryStream s_Stream = null;
    private static Dictionary<int, System.Type> s_DicIDMsg = new Dictionary<int, System.Type>();
    public static Dictionary<System.Type, int> s_DicIDName = new Dictionary<Type, int>();


    /// <summary>
    /// AddDisableMsg and ClearDisableMsg swap in a new list instead of changing this one, so a
    /// CheckMsg loop already running keeps iterating the old list.
    /// </summary>
    private static List<int> s_LstMsgDisabled = new List<int>();



    // 注册消息ID和类型的对应

    public bool RegisterIDName(int id, System.Type msgtype)
    {
        // Both directions are overwritten. If an id is registered again for a new type, the old
        // type still maps to that id in s_DicIDName.
        s_DicIDMsg[id] = msgtype;
        s_DicIDName[msgtype] = id;
        return true;
    }

    private static MemoryStream DataStream
    {
        get
        {
            if (s_Stream == null)
            {
                s_Stream = new MemoryStream(4096);
            }
            return s_Stream;
        }
    }

    public static byte[] Encode(object msg)
    {
        System.Type type = msg.GetType();

        if (s_DicIDName.ContainsKey(type))
        {
            // The shared stream may still hold bytes from the previous call, so it is emptied
            // before serializing.
            DataStream.SetLength(0);
            try
            {
                Serializer.Serialize(DataStream, msg);
            }
            catch (Exception e)
            {
                myLog(string.Format("Serialize Message {0} failed: {1}", type, e.Message));
                return null;
            }

            int nOffset = 0;    // 从消息的第几位开始
            // A 10-byte payload with id 0x0102 gives a 12-byte array: 0x01, 0x02, then the
            // payload.
            byte[] retBuff = new byte[DataStream.Length + 2 + nOffset];

            int nId = s_DicIDName[type];
            // The high byte goes first. Ids above 65535 lose their upper bits.
            retBuff[nOffset + 0] = (byte)(nId >> 8 & 0xFF);
            retBuff[nOffset + 1] = (byte)(nId & 0xFF);

            DataStream.Position = 0;
            // Rewinding to 0 copies exactly the serialized payload into the space after the two id
            // bytes.
            DataStream.Read(retBuff, 2 + nOffset, retBuff.Length - 2 - nOffset);

            return retBuff;
        }
        else
        {
            myLog(string.Format("Unregistered Message {0}", msg.GetType()));
        }
        return null;
    }

    // 使用附加的字节流
    public byte[] Encode(object msg, byte[] vecBuff, out int nLen)
    {
        nLen = 0;
        System.Type type = ProtoBuf.PType.GetPType(msg);
 

        if (s_DicIDName.ContainsKey(type))
        {
            DataStream.SetLength(0);
            try
            {
                Serializer.Serialize(DataStream, msg);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(string.Format("Serialize Message {0} failed: {1}", type, e.Message));
                return null;
            }

            nLen = (int)(DataStream.Length + 2);
            byte[] retBuff = null;

            // When the frame fits, vecBuff is reused and only its first nLen bytes are valid.
            // Otherwise a new array of exact size is returned, so callers must use the return
            // value rather than vecBuff.
            if (nLen > vecBuff.Length)
            {
                retBuff = new byte[DataStream.Length + 2];
            }
            else
            {
                retBuff = vecBuff;
            }

            int nId = s_DicIDName[type];
            retBuff[0] = (byte)(nId >> 8 & 0xFF);
            retBuff[1] = (byte)(nId & 0xFF);

            DataStream.Position = 0;
            DataStream.Read(retBuff, 2, nLen - 2);

            return retBuff;
        }
        else
        {
            UnityEngine.Debug.Log(string.Format("Unregistered Message {0}", msg.GetType()));
        }
        return null;
    }

    public static object Decode(byte[] msgbuf, int nLen)
    {
        // Rebuilds the big-endian id written by Encode; bytes 0x01 0x02 give 258. msgbuf must hold
        // at least two bytes.
        int msgId = msgbuf[0] << 8 | msgbuf[1];
        if (msgId < 0)
            return null;

        if (s_DicIDMsg.ContainsKey(msgId))
        {
            System.Type type = s_DicIDMsg[msgId];
            DataStream.SetLength(0);
            // nLen counts the two id bytes, so nLen 12 copies the 10 payload bytes starting at
            // index 2.
            DataStream.Write(msgbuf, 2, nLen - 2);

            DataStream.Position = 0;
            try
            {
                object msgBody = ProtoBuf.Serializer.NonGeneric.Deserialize(type, DataStream);
                if (msgBody == null)
                {
                    return null;
                }
                return msgBody;
            }
            catch
            {
                UnityEngine.Debug.LogError(string.Format("### ProtoNetSerializeHelper.Decode Exception: Id:{0} type:{1} nLen: {2}",msgId,type,nLen ));
                // The error is logged and then rethrown, so the caller still sees the failure. An
                // unknown id returns null instead of throwing.
                throw;
            }

        }

        return null;
    }

    /// <summary>
    /// Returns true only when the type is registered and its id is in the disabled list, so true
    /// means the message is disabled.
    /// </summary>
    public static bool CheckMsg(object msg)
    {
        bool bCheck = false;
        int nIdMsg = -1;
        if (!s_DicIDName.TryGetValue(msg.GetType(), out nIdMsg))
        {
            nIdMsg = -1;
        }

        if (nIdMsg != -1)
        {
            for (int i = 0; i < s_LstMsgDisabled.Count; i++)
            {
                if (nIdMsg == s_LstMsgDisabled[i])
                {
                    bCheck = true;
                    break;
                }
            }
        }
        return bCheck;
    }

    public static void ClearDisableMsg()
    {
        s_LstMsgDisabled = new List<int>();
    }

    public static void AddDisableMsg(int nIdMsg)
    {
        // Builds a copy with the new id, then swaps it in, keeping s_LstMsgDisabled unchanged for
        // any reader.
        List<int> lst = new List<int>();
        lst.AddRange(s_LstMsgDisabled);
        lst.Add(nIdMsg);

        s_LstMsgDisabled = lst;
    }
}

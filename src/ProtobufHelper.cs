/*
 * Thin protobuf-net wrappers that serialize an object to a fresh byte array and deserialize either
 * a whole array or a slice of one, by generic type or by runtime Type. Each call uses its own
 * MemoryStream, and no id header is written or read.
 */
using System.IO;
using ProtoBuf;

public static class ProtobufHelper
{
    public static byte[] ToBytes(object message)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Serializer.Serialize(stream, message);
            // ToArray copies only the written bytes, whatever the stream's capacity.
            return stream.ToArray();
        }
    }
    
    public static T FromBytes<T>(byte[] bytes)
    {
        T message;
        using (MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length))
        {
            message = ProtoBuf.Serializer.Deserialize<T>(stream);
        }
        return message;
    }
    
    public static T FromBytes<T>(byte[] bytes, int index, int length)
    {
        T message;
        // To read a frame produced by ProtoNetSerializeHelper.Encode, skip its two id bytes: index
        // 2 and length equal to the total minus 2.
        using (MemoryStream stream = new MemoryStream(bytes, index, length))
        {
            message = ProtoBuf.Serializer.Deserialize<T>(stream);
        }
        return message;
    }
    
    public static object FromBytes(System.Type type, byte[] bytes)
    {
        object message;
        using (MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length))
        {
            message = ProtoBuf.Serializer.NonGeneric.Deserialize(type, stream);
        }
        return message;
    }
    
    public static object FromBytes(System.Type type, byte[] bytes, int index, int length)
    {
        object message;
        using (MemoryStream stream = new MemoryStream(bytes, index, length))
        {
            message = ProtoBuf.Serializer.NonGeneric.Deserialize(type, stream);
        }
        return message;
    }
}

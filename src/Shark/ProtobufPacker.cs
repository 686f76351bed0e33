/*
 * Implements IMessagePacker by routing binary forms through ProtobufHelper and text forms through
 * JsonHelper. The bytes and the text produced for the same object are therefore different
 * encodings and cannot be read back through each other's method.
 */
using System;

namespace Shark
{
	public class ProtobufPacker : IMessagePacker
	{
		public byte[] SerializeToByteArray(object obj)
		{
			return ProtobufHelper.ToBytes(obj);
		}

		public string SerializeToText(object obj)
		{
			return JsonHelper.ToJson(obj);
		}

		public object DeserializeFrom(Type type, byte[] bytes)
		{
			return ProtobufHelper.FromBytes(type, bytes);
		}
		/// <summary>
		/// The index and count overloads decode only that slice of the array, so callers can pass a
		/// larger shared buffer.
		/// </summary>
		public object DeserializeFrom(Type type, byte[] bytes, int index, int count)
		{
			return ProtobufHelper.FromBytes(type, bytes, index, count);
		}

		public T DeserializeFrom<T>(byte[] bytes)
		{
			return ProtobufHelper.FromBytes<T>(bytes);
		}
			
		public T DeserializeFrom<T>(byte[] bytes, int index, int count)
		{
			return ProtobufHelper.FromBytes<T>(bytes, index, count);
		}

		public T DeserializeFrom<T>(string str)
		{
			return JsonHelper.FromJson<T>(str);
		}

		public object DeserializeFrom(Type type, string str)
		{
			return JsonHelper.FromJson(type, str);
		}
	}
}

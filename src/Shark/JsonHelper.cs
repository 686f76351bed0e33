/*
 * Wraps LitJson's JsonMapper. After deserializing, it calls EndInit on results that implement
 * ISupportInitialize so they can finish their own setup. Clone copies an object by a JSON round
 * trip, so only what LitJson serializes survives.
 */
using System;
using System.ComponentModel;
using LitJson;

namespace Shark
{
	public static class JsonHelper
	{
		public static string ToJson(object obj)
		{
			return JsonMapper.ToJson(obj);
		}

		public static T FromJson<T>(string str)
		{
			var result = JsonMapper.ToObject<T>(str);

			ISupportInitialize initializable = result as ISupportInitialize;
			if (initializable != null)
			{
				initializable.EndInit();
			}
			return result;
		}
		public static object FromJson(Type type, string str)
		{
			var result = JsonMapper.ToObject(str, type);

			ISupportInitialize initializable = result as ISupportInitialize;
			if (initializable != null)
			{
				initializable.EndInit();
			}
			return result;
		}

		public static T Clone<T>(T t)
		{
			return FromJson<T>(ToJson(t));
		}

	}
}

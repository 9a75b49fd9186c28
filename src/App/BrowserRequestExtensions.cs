/*
 * Prepares an HTTP request from client settings and reads nested values from objects viewed as
 * name-to-value dictionaries. ConfigureDecompression validates a string taken from the settings
 * and runs a step when the settings' token reports IsSet. It then writes one or two name/value
 * pairs onto the request.
 */
using System.Collections.Generic;
using System.Net;

namespace App
{
	internal static class HttpExtensions
	{
		public static void ConfigureDecompression(this HttpWebRequest request, ClientSettings settings, bool addExtraHeader)
		{
			// Fails fast with an exception when the string derived from the settings does not pass
			// StringValidator, before anything is written to the request.
			if (StringValidator.Call(StringExtensions.ToPlainString(StaticHolder059.Invoke(Holder47.Invoke(Holder242.Invoke(settings))))))
			{
				throw Holder80.Call(EmbeddedStringReader.ReadString(269945));
			}
			if (Holder47.Invoke(Holder242.Invoke(settings)).IsSet())
			{
				SingletonHolder0043.Invoke(ValueHolder075.Invoke(settings), EmbeddedStringReader.ReadString(270010), new object[0]);
				// After the IsSet branch runs its step, a failing check on the settings aborts
				// with an exception, so the request is configured only when that check passes.
				if (!InstanceHolder0714.Invoke(Moss.Invoke(settings)))
				{
					throw Holder80.Call(EmbeddedStringReader.ReadString(270075));
				}
			}
			InstanceHolder0742.Invoke(ConstantHolder083.Invoke(request), EmbeddedStringReader.ReadString(146239), InstanceHolder11.Call(EmbeddedStringReader.ReadString(270148), StringExtensions.ToPlainString(StaticHolder059.Invoke(Holder47.Invoke(Holder242.Invoke(settings))))));
			// The non-short-circuit & evaluates both the int comparison and addExtraHeader. The
			// second pair is written only when all three conditions hold.
			if ((int)InstanceHolder1112.Invoke(Holder242.Invoke(settings)) == EmbeddedDataReader.ReadInt32(72720) & addExtraHeader && !StringValidator.Call(Holder292.Invoke(settings)))
			{
				InstanceHolder0742.Invoke(ConstantHolder083.Invoke(request), EmbeddedStringReader.ReadString(270169), Holder292.Invoke(settings));
			}
		}

		/// <summary>Whether the token's expiry time is reached, so it must be refreshed</summary>
		public static bool IsSet(this OAuthToken token)
		{
			// This is simply the negation of IsValid.
			return !token.IsValid();
		}

		public static Dictionary<string, object> ToPropertyDictionary(this object source)
		{
			return DictionaryCaster05.CastToDictionary05(source);
		}

		public static Dictionary<string, object> ToDictionaryAtPath(this object source, string path)
		{
			Dictionary<string, object> dictionary = ToPropertyDictionary(source);
			// The path is split into segments, and each segment visited by the loop becomes one
			// level of descent through ToPropertyDictionary.
			string[] array = StateHolder92.Invoke(path, InstanceHolder0522.Call(EmbeddedStringReader.ReadString(14077)));
			for (int i = EmbeddedDataReader.ReadInt32(72724); i < (int)StringArrayCounter.CountOfStrings(array); i += EmbeddedDataReader.ReadInt32(72728))
			{
				string key = array[i];
				object value;
				if (!StaticHolder063.Invoke(dictionary, key, out value))
				{
					// A missing key at any level ends the walk with null rather than a partial
					// dictionary.
					return null;
				}
				dictionary = ToPropertyDictionary(value);
			}
			return dictionary;
		}

		public static T GetValue<T>(this Dictionary<string, object> dictionary, string key)
		{
			// A null dictionary, such as the null that ToDictionaryAtPath returns for a missing
			// path, yields default(T) instead of throwing.
			if (dictionary == null)
			{
				return default(T);
			}
			object value;
			if (!StaticHolder063.Invoke(dictionary, key, out value))
			{
				return default(T);
			}
			// Conversion to T is handed to InertToken together with the target type's handle.
			return (T)InertToken.Call(value, Sentinel054.FromGuid(typeof(T).TypeHandle));
		}
	}
}

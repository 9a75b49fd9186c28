using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
	internal static class BeaconProvider
	{
		internal static void Invoke<T>(List<T> list, T item) { list.Add(item); }
		internal static void Add<T>(List<T> list, T item) { list.Add(item); }
		internal static void Call<T>(List<T> list, T item) { list.Add(item); }
	}

	internal static class RangeAppender
	{
		internal static void Invoke<T>(List<T> list, IEnumerable<T> items) { list.AddRange(items); }
	}

	internal static class SingletonHolder1022
	{
		internal static string Call(string separator, IEnumerable<string> values) { return string.Join(separator, values); }
		internal static string Invoke(string separator, IEnumerable<string> values) { return string.Join(separator, values); }
	}

	internal static class ItemActionHolder
	{
		internal static void Invoke<T>(List<T> list, Action<T> action) { list.ForEach(action); }
	}

	internal static class InsigniaHolder
	{
		internal static void Invoke<T>(List<T> list, Action<T> action) { list.ForEach(action); }
	}

	internal static class Holder452
	{
		internal static T[] Invoke<T>(List<T> list) { return list.ToArray(); }
	}

	internal static class InstanceHolder028
	{
		internal static T[] Invoke<T>(List<T> list) { return list.ToArray(); }
		internal static T[] Call<T>(List<T> list) { return list.ToArray(); }
	}

	internal static class InstanceHolder0743
	{
		internal static Dictionary<string, string> Call() { return new Dictionary<string, string>(); }
		internal static Dictionary<string, string> Invoke() { return new Dictionary<string, string>(); }
	}

	internal static class Holder052
	{
		internal static void Invoke<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) { dictionary.Add(key, value); }
		internal static void Call<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key, TValue value) { dictionary.Add(key, value); }
	}

	internal static class ReferenceArrayLengthTwo
	{
		internal static int GetLength(Array array) { return array.Length; }
	}
}

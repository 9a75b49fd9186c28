using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace App
{
	internal static class NotifyCollectionChangedHandlerCaster
	{
		internal static NotifyCollectionChangedEventHandler CastToNotifyCollectionChangedHandler(Delegate value) { return (NotifyCollectionChangedEventHandler)value; }
	}

	internal static class PropertyChangedHandlerCastHelper
	{
		internal static PropertyChangedEventHandler Cast(Delegate value) { return (PropertyChangedEventHandler)value; }
	}

	internal static class CabinetHolder
	{
		internal static List<T>.Enumerator GetListEnumerator<T>(List<T> list) { return list.GetEnumerator(); }
	}

	internal static class InstanceHolder1064
	{
		internal static bool MoveNext<T>(ref List<T>.Enumerator enumerator) { return enumerator.MoveNext(); }
	}

	internal static class Holder40
	{
		internal static T GetCurrent<T>(ref List<T>.Enumerator enumerator) { return enumerator.Current; }
	}

	internal static class Sentinel033
	{
		internal static string GetKey(KeyValueEntry entry) { return entry.Name; }
	}

	internal static class Holder1282
	{
		internal static string GetValue(KeyValueEntry entry) { return entry.Value; }
	}

	internal static class SingletonHolder792
	{
		internal static int GetCount(ObservableDictionary dictionary) { return dictionary.Count; }
	}

	internal static class InstanceHolder433
	{
		internal static void AddEntry(ObservableDictionary dictionary, string name, string value) { dictionary.Add(name, value); }
		internal static void AddItem(ObservableDictionary dictionary, string name, string value) { dictionary.Add(name, value); }
	}

	internal static class SingletonHolder1266
	{
		internal static int Release(object comObject) { return Marshal.ReleaseComObject(comObject); }
	}

	internal static class SingletonHolder0984
	{
		internal static int GetCount<T>(List<T> list) { return list.Count; }
	}

	internal static class InstanceHolder1313
	{
		internal static List<string> CreateList(int capacity) { return new List<string>(capacity); }
	}

	internal static class EnumeratorProvider
	{
		internal static IEnumerator<KeyValueEntry> GetEnumerator(ObservableDictionary dictionary) { return dictionary.GetEnumerator(); }
	}

	internal static class Kiln2
	{
		internal static T GetCurrent<T>(IEnumerator<T> enumerator) { return enumerator.Current; }
	}

	internal static class TaskSlot133
	{
		internal static T GetAt<T>(List<T> list, int index) { return list[index]; }
	}

	internal static class Circuit
	{
		internal static void SetAt<T>(List<T> list, int index, T item) { list[index] = item; }
	}

	internal static class ValueLookup
	{
		internal static bool TryGetValue(ObservableDictionary dictionary, string name, out string value) { return dictionary.TryGetValue(name, out value); }
	}

	internal static class WalnutHolder
	{
		internal static KeyValueEntry Handle;
	}

	internal static class Holder832
	{
		internal static int FindIndex<T>(List<T> list, Predicate<T> match) { return list.FindIndex(match); }
	}

	internal static class KeyValuePairArrayFactory
	{
		internal static KeyValuePair<string, string>[] CreateArray(int length) { return new KeyValuePair<string, string>[length]; }
	}

	internal static class ServiceHolder116
	{
		internal static void CopyTo(ICollection<KeyValuePair<string, string>> collection, KeyValuePair<string, string>[] array, int arrayIndex) { collection.CopyTo(array, arrayIndex); }
	}

	internal static class KeyValuePairConverter
	{
		internal static KeyValueEntry ConvertPair(KeyValuePair<string, string> pair) { return pair; }
	}

	internal static class SingletonHolder983
	{
		internal static NotifyCollectionChangedEventArgs Create(NotifyCollectionChangedAction action, object changedItem) { return new NotifyCollectionChangedEventArgs(action, changedItem); }
		internal static NotifyCollectionChangedEventArgs Create(NotifyCollectionChangedAction action, IEnumerable<KeyValueEntry> changedItems) { return new NotifyCollectionChangedEventArgs(action, new List<KeyValueEntry>(changedItems)); }
	}

	internal static class Sentinel055
	{
		internal static NotifyCollectionChangedEventArgs Create(NotifyCollectionChangedAction action) { return new NotifyCollectionChangedEventArgs(action); }
	}

	internal static class RemoveEventArgsFactory
	{
		internal static NotifyCollectionChangedEventArgs Create(NotifyCollectionChangedAction action, object changedItem, int index) { return new NotifyCollectionChangedEventArgs(action, changedItem, index); }
	}

	internal static class EntryAdder
	{
		internal static void Add(ICollection<KeyValueEntry> collection, KeyValueEntry item) { collection.Add(item); }
	}

	internal static class SingletonHolder0024
	{
		internal static IEnumerator<T> GetEnumerator<T>(IEnumerable<T> items) { return items.GetEnumerator(); }
	}

	internal static class JonquilHolder
	{
		internal static void AddRange<T>(List<T> list, IEnumerable<T> items) { list.AddRange(items); }
	}

	internal static class InstanceHolder0842
	{
		internal static void Clear<T>(List<T> list) { list.Clear(); }
	}

	internal static class EventRaiser
	{
		internal static void Raise(PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs e) { handler(sender, e); }
	}

	internal static class SingletonHolder6
	{
		internal static PropertyChangedEventArgs GetName(string propertyName) { return new PropertyChangedEventArgs(propertyName); }
	}

	internal static class NewItemsReader
	{
		internal static IList GetNewItems(NotifyCollectionChangedEventArgs e) { return e.NewItems; }
	}

	internal static class ListEnumeratorProvider
	{
		internal static IEnumerator GetEnumerator(IEnumerable items) { return items.GetEnumerator(); }
	}

	internal static class Slot93
	{
		internal static void Apply(KeyValueEntry entry, bool value) { entry.AttributedXmlFormat = value; }
	}

	internal static class Mapper
	{
		internal static bool Map(ObservableDictionary dictionary) { return dictionary.AttributedXmlFormat; }
	}

	internal static class ProtectedSlotHolder100
	{
		internal static void Invoke(NotifyCollectionChangedEventHandler handler, object sender, NotifyCollectionChangedEventArgs e) { handler(sender, e); }
	}

	internal static class SharedHolder86
	{
		internal static void RemoveAt<T>(List<T> list, int index) { list.RemoveAt(index); }
	}

	internal static class Aspen2
	{
		internal static ArgumentOutOfRangeException Create(string paramName) { return new ArgumentOutOfRangeException(paramName); }
	}

	internal static class SingletonHolder1106
	{
		internal static bool Contains<T>(List<T> list, T item) { return list.Contains(item); }
	}

	internal static class EntryComparer
	{
		internal static bool AreEqual(KeyValueEntry entry, KeyValueEntry other) { return entry.Equals(other); }
	}

	internal static class Knoll
	{
		internal static void CopyTo<T>(List<T> list, T[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
	}

	internal static class ObfuscatedArrayLengthReaderTwo
	{
		internal static int GetLength(Array array) { return array.Length; }
	}

	internal static class SingletonHolder782
	{
		internal static ArgumentException Create(string message) { return new ArgumentException(message); }
	}

	internal static class RangeExceptionFactory
	{
		internal static ArgumentException Create(string message, string paramName) { return new ArgumentException(message, paramName); }
	}

	internal static class KeysReader
	{
		internal static ICollection<string> GetKeys(ObservableDictionary dictionary) { return dictionary.Names; }
	}

	internal static class InstanceHolder394
	{
		internal static bool Contains<T>(ICollection<T> collection, T item) { return collection.Contains(item); }
	}

	internal static class Xylem
	{
		internal static int IndexOf<T>(List<T> list, T item) { return list.IndexOf(item); }
	}

	internal static class SingletonHolder293
	{
		internal static bool Remove<T>(List<T> list, T item) { return list.Remove(item); }
	}

	internal static class SingletonHolder524
	{
		internal static bool Matches(KeyValueEntry entry, IDualTextPair pair) { return entry.Equals(pair); }
	}

	internal static class EntryContains
	{
		internal static bool Contains(ICollection<KeyValueEntry> collection, KeyValueEntry item) { return collection.Contains(item); }
	}

	internal static class StateHolder62
	{
		internal static bool Remove(ICollection<KeyValueEntry> collection, KeyValueEntry item) { return collection.Remove(item); }
	}

	internal static class SingletonHolder0492
	{
		internal static IEnumerator<KeyValuePair<string, string>> GetEnumerator(IEnumerable<KeyValuePair<string, string>> pairs) { return pairs.GetEnumerator(); }
	}

	internal static class PairCurrentReader
	{
		internal static KeyValuePair<string, string> GetCurrent(IEnumerator<KeyValuePair<string, string>> enumerator) { return enumerator.Current; }
	}
}

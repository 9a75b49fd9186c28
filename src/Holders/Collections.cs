using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using FourProjectsAPI;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;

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

	internal static class ArrayFactory
	{
		internal static string[] CreateStringArray(int length) { return new string[length]; }
		internal static string[] Create(int length) { return new string[length]; }
		internal static string[] CreateArray(int length) { return new string[length]; }
	}

	internal static class EmptyHubHolder
	{
		internal static Hub Value;
	}

	internal static class EventArgsHolder
	{
		internal static EventArgs Value;
	}

	internal static class NameListHolder20
	{
		internal static string[] Items;
	}

	internal static class ServiceHolder018
	{
		internal static object Payload;
	}

	internal static class GroupKeyReader
	{
		internal static TKey Call<TKey, TElement>(IGrouping<TKey, TElement> group) { return group.Key; }
	}

	internal static class Holder114
	{
		internal static bool Call(Dictionary<string, string[]> dictionary, string key) { return dictionary.ContainsKey(key); }
	}

	internal static class Slot10
	{
		internal static void Call(Dictionary<string, string[]> dictionary, string key, string[] value) { dictionary[key] = value; }
	}

	internal static class InstanceHolder0143
	{
		internal static Dictionary<string, string[]> Invoke() { return new Dictionary<string, string[]>(); }
	}

	internal static class SingletonHolder0924
	{
		internal static Dictionary<string, Hub> Invoke() { return new Dictionary<string, Hub>(); }
	}

	internal static class InstanceHolder0984
	{
		internal static bool Call(Dictionary<string, Hub> dictionary, string key) { return dictionary.ContainsKey(key); }
	}

	internal static class SingletonHolder32
	{
		internal static void Call(Dictionary<string, Hub> dictionary, string key, Hub value) { dictionary[key] = value; }
	}

	internal static class StaticHolder110
	{
		internal static int Call(Dictionary<string, Hub> dictionary) { return dictionary.Count; }
	}

	internal static class Holder422
	{
		internal static string Invoke(ref KeyValuePair<string, Hub> pair) { return pair.Key; }
	}

	internal static class SingletonHolder404
	{
		internal static TKey Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Key; }
		internal static TKey Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Key; }
		internal static TKey GetKey<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Key; }
	}

	internal static class SingletonHolder0612
	{
		internal static IEnumerator<Hub> Call(IEnumerable<Hub> source) { return source.GetEnumerator(); }
	}

	internal static class Holder46
	{
		internal static Hub Call(IEnumerator<Hub> enumerator) { return enumerator.Current; }
	}

	internal static class MissingRotor
	{
		internal static void Call(List<Hub> list, Action<Hub> action) { list.ForEach(action); }
	}

	internal static class ListForEach
	{
		internal static void Call(List<Project3> list, Action<Project3> action) { list.ForEach(action); }
	}

	internal static class ValueHolder016
	{
		internal static List<TreeNode> Invoke() { return new List<TreeNode>(); }
	}

	internal static class TaskSentinel19
	{
		internal static void Call(List<TreeNode> list, TreeNode node) { list.Add(node); }
	}

	internal static class ServiceHolder003
	{
		internal static void Call(List<TreeNode> list, Action<TreeNode> action) { list.ForEach(action); }
	}

	internal static class SingletonHolder1048
	{
		internal static IEnumerator Call(TreeNodeCollection nodes) { return nodes.GetEnumerator(); }
	}

	internal static class StateHolder92
	{
		internal static string[] Call(string text, char[] separator) { return text.Split(separator); }
		internal static string[] Invoke(string text, char[] separator) { return text.Split(separator); }
	}

	internal static class InstanceHolder1014
	{
		internal static int Invoke(string text) { return text.Length; }
		internal static int Run(string text) { return text.Length; }
		internal static int Call(string text) { return text.Length; }
		internal static int Apply(string text) { return text.Length; }
	}

	internal static class Zephyr2
	{
		internal static string Call(string text) { return text.Trim(); }
		internal static string Invoke(string text) { return text.Trim(); }
	}

	internal static class QueueRegistry
	{
		internal static Type Call(object value) { return value.GetType(); }
		internal static Type Invoke(object value) { return value.GetType(); }
		internal static Type TypeOf(object value) { return value.GetType(); }
	}

	internal static class StaticHolder46
	{
		internal static bool Call(Type left, Type right) { return left == right; }
		internal static bool Invoke(Type left, Type right) { return left == right; }
		internal static bool AreEqual(Type left, Type right) { return left == right; }
	}

	internal static class ReferenceMatcher
	{
		internal static bool Invoke(object left, object right) { return ReferenceEquals(left, right); }
	}

	internal static class PlanItemCast
	{
		internal static Hub CastTo(object value) { return (Hub)value; }
	}

	internal static class Slot7
	{
		internal static string Call(Hub hub) { return hub.Id; }
		internal static string Get(Hub hub) { return hub.Id; }
	}

	internal static class DefaultHolder060
	{
		internal static string Call(Hub hub) { return hub.Name; }
	}

	internal static class TaskSlot062
	{
		internal static Talnelia.Bim360.Forge.Dto.ApiObjects.ForgeTypes Call(Hub hub) { return hub.ForgeType; }
	}

	internal static class SharedHolder472
	{
		internal static string Call(Project3 project) { return project.Name; }
		internal static string Get(Project3 project) { return project.Name; }
		internal static string Invoke(Project3 project) { return project.Name; }
	}

	internal static class InstanceHolder0293
	{
		internal static bool InvokeStub(ItemPickerControl picker, Hub hub, string hubId) { return hub != null && string.Equals(hub.Id, hubId); }
		internal static bool InvokeStub(ItemPickerControl picker, Project3 project, string projectId) { return project != null && string.Equals(project.Id, projectId); }
	}
}

namespace App
{
	internal static class NodeRemover
	{
		internal static void Call(System.Windows.Forms.TreeNodeCollection nodes, System.Windows.Forms.TreeNode node) { nodes.Remove(node); }
	}

	internal static class ValueHolder115
	{
		internal static string Call(Project3 project) { return project.Id; }
		internal static string Invoke(Project3 project) { return project.Id; }
	}
}

namespace App
{
	internal static class FaintAnchor
	{
		internal static string Call(FileEntry entry) { return entry.ParentFolderId; }
		internal static string Get(FileEntry entry) { return entry.ParentFolderId; }
	}

	internal static class FolderPathGetter
	{
		internal static string Call(FileEntry entry) { return entry.DisplayName; }
	}

	internal static class FolderValueReader
	{
		internal static string Get(FileEntry entry) { return entry.DisplayName; }
	}

	internal static class Relay
	{
		internal static string Call(FileEntry entry) { return entry.FileType; }
	}

	internal static class TypeHandleHelper08
	{
		internal static System.RuntimeTypeHandle GetTypeHandle() { return typeof(FileEntry).TypeHandle; }
	}

	internal static class TypeCastHelper02
	{
		internal static FileEntry Cast(object value) { return (FileEntry)value; }
	}

	internal static class InstanceHolder048
	{
		internal static string Call(FileEntry entry) { return entry.Id; }
		internal static string Invoke(FileEntry entry) { return entry.Id; }
	}
}

namespace App
{
	internal static class IdNameMap
	{
		internal static System.Collections.Generic.Dictionary<long, string> Current;
	}

    // Forge folder/item lists (FolderSyncer)
    internal static class SingletonHolder712 { internal static List<Folder2> Call() { return new List<Folder2>(); } }
    internal static class ItemListAssigner { internal static void Invoke(Folder2 folder, List<FileEntry> items) { folder.ChildItems = items; } }
    internal static class SingletonHolder1072 { internal static List<FileEntry> Call() { return new List<FileEntry>(); } }
    internal static class FolderIdReader { internal static string Invoke(Folder2 folder) { return folder.Id; } }
    internal static class ArrayListCast { internal static ArrayList Cast(object value) { return (ArrayList)value; } }
    internal static class ObjectSequence { internal static IEnumerable<object> Invoke(ArrayList list) { return list.Cast<object>(); } }
    internal static class QueueHolder2 { internal static void Invoke(FolderListResponse2 response, List<Folder2> folders) { response.Folders = folders; } }
    internal static class SingletonHolder0244 { internal static void Invoke(List<Folder2> list, IEnumerable<Folder2> items) { list.AddRange(items); } }
    internal static class ItemSequence { internal static List<FileEntry> Invoke(FolderListResponse3 response) { return response.Items; } }
    internal static class Gateway { internal static List<FileEntry>.Enumerator Invoke(List<FileEntry> list) { return list.GetEnumerator(); } }
    internal static class EnumeratorStepper { internal static bool Call(ref List<FileEntry>.Enumerator enumerator) { return enumerator.MoveNext(); } }
    internal static class SingletonHolder1086 { internal static FileEntry Call(ref List<FileEntry>.Enumerator enumerator) { return enumerator.Current; } }
    internal static class ExtensionReader { internal static string Call(string path) { return System.IO.Path.GetExtension(path); } }
    internal static class ValueHolder023 { internal static void Invoke(FileEntry entry, List<FileItemInfo> versions) { entry.Versions = versions; } }
    internal static class ValueHolder082 { internal static List<FileItemInfo> Call() { return new List<FileItemInfo>(); } }
    internal static class InstanceHolder0644 { internal static void Invoke(List<FileItemInfo> list, FileItemInfo item) { list.Add(item); } }
    internal static class Keeper { internal static void Invoke(List<FileItemInfo> list, IEnumerable<FileItemInfo> items) { list.AddRange(items); } }
    internal static class StaticHolder076 { internal static void Invoke(List<FileEntry> list, IEnumerable<FileEntry> items) { list.AddRange(items); } }
    internal static class ListElementReader { internal static object Invoke(ArrayList list, int index) { return list[index]; } }
    internal static class DictionaryValueReader { internal static object Invoke(Dictionary<string, object> dictionary, string key) { return dictionary[key]; } }
    internal static class TaskSentinel83 { internal static bool Invoke(Dictionary<string, object> dictionary, string key) { return dictionary.ContainsKey(key); } }
    internal static class StaticHolder039 { internal static StringComparer Call() { return StringComparer.OrdinalIgnoreCase; } }
    internal static class ErrorCodeComparer { internal static bool Invoke(string left, string right) { return string.Equals(left, right); } }
    internal static class DefaultHolder128 { internal static bool Invoke(List<string> list, string value) { return list.Contains(value); } }
    internal static class InstanceHolder0263 { internal static ResourceLink Invoke(FileItemInfo version) { return version.Item; } }
    internal static class InstanceHolder184 { internal static string Invoke(ResourceLink link) { return link.Id; } }
    internal static class ServiceHolder104 { internal static FolderSyncer.DelegateCache Call() { return new FolderSyncer.DelegateCache(); } }

	internal static class TaskSentinel38
	{
		internal static List<Doc.DocumentInfo> Invoke() { return new List<Doc.DocumentInfo>(); }
	}

	internal static class InstanceHolder118
	{
		internal static void Call(List<Doc.DocumentInfo> list, Doc.DocumentInfo item) { list.Add(item); }
	}

	internal static class Holder41
	{
		internal static Doc.DocumentInfo Call(List<Doc.DocumentInfo> list, int index) { return list[index]; }
	}

	internal static class SingletonHolder1006
	{
		internal static Doc.DocumentInfo[] Call(List<Doc.DocumentInfo> list) { return list.ToArray(); }
	}

	internal static class SingletonHolder47
	{
		internal static IEnumerator<Doc.OperationResult> Call(IEnumerable<Doc.OperationResult> items) { return items.GetEnumerator(); }
	}

	internal static class FirHolder
	{
		internal static Doc.OperationResult Call(IEnumerator<Doc.OperationResult> enumerator) { return enumerator.Current; }
	}

	internal static class ValueHolder011
	{
		internal static IEnumerator<Rev.OperationResult> Call(IEnumerable<Rev.OperationResult> items) { return items.GetEnumerator(); }
	}

	internal static class SingletonHolder1324
	{
		internal static Rev.OperationResult Call(IEnumerator<Rev.OperationResult> enumerator) { return enumerator.Current; }
	}

	internal static class Holder1112
	{
		internal static List<Rev.RevisionInfo> Invoke() { return new List<Rev.RevisionInfo>(); }
	}

	internal static class RevisionListAppender
	{
		internal static void Call(List<Rev.RevisionInfo> list, Rev.RevisionInfo item) { list.Add(item); }
	}

	internal static class SharedHolder522
	{
		internal static Rev.RevisionInfo Call(List<Rev.RevisionInfo> list, int index) { return list[index]; }
	}

	internal static class InstanceHolder0593
	{
		internal static List<SdkResult> Invoke() { return new List<SdkResult>(); }
	}

	internal static class ResultListAppender
	{
		internal static void Call(List<SdkResult> list, SdkResult item) { list.Add(item); }
	}

	internal static class SingletonHolder019
	{
		internal static SdkResult Call(List<SdkResult> list, int index) { return list[index]; }
	}

	internal static class ServiceHolder076
	{
		internal static int Call(List<SdkResult> list) { return list.Count; }
	}

	internal static class ValueHolder006
	{
		internal static TValue Invoke<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Value; }
		internal static TValue Call<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Value; }
		internal static TValue GetValue<TKey, TValue>(ref KeyValuePair<TKey, TValue> pair) { return pair.Value; }
	}

	// Nullable<bool>
	internal static class InstanceHolder28
	{
		internal static bool Invoke(ref bool? value) { return value.HasValue; }
	}

	internal static class ProbePool
	{
		internal static bool Invoke(ref bool? value) { return value.Value; }
	}

	internal static class StaticHolder016
	{
		internal static bool Invoke(ref bool? value) { return value.GetValueOrDefault(); }
	}

	internal static class InstanceHolder402
	{
		internal static void Invoke(ref bool? target, bool value) { target = new bool?(value); }
	}

	internal static class NullableBoolResetHelper
	{
		internal static void Reset(ref bool? value) { value = default(bool?); }
	}

	// System
	internal static class GuidGenerator
	{
		internal static Guid Invoke() { return Guid.NewGuid(); }
	}

	internal static class GuidInequality
	{
		internal static bool Invoke(Guid a, Guid b) { return a != b; }
	}

	internal static class InstanceHolder0112
	{
		internal static bool Invoke(Guid a, Guid b) { return a == b; }
	}

	internal static class EmptyStringTester
	{
		internal static bool Invoke(string value) { return string.IsNullOrEmpty(value); }
	}

	internal static class SingletonHolder493
	{
		internal static string Invoke(string path) { return Path.GetFileName(path); }
		internal static string Get(string path) { return Path.GetFileName(path); }
	}

	internal static class CompassHolder
	{
		internal static Uri Invoke(string uri) { return new Uri(uri); }
	}

	internal static class Holder80
	{
		internal static ArgumentException Invoke(string message) { return new ArgumentException(message); }
		internal static ArgumentException Call(string message) { return new ArgumentException(message); }
		internal static ArgumentException Create(string message) { return new ArgumentException(message); }
	}

	internal static class RosemaryHolder
	{
		internal static List<Folder2> Items;
	}
}

namespace App
{
	internal static class UserListAccessor
	{
		internal static List<UserProfile2> GetUsers(UserListResponse response) { return response.Users; }
	}
}

namespace App
{
	internal static class InstanceHolder0442
	{
		internal static void Invoke(Dictionary<string, object> dictionary, string key, object value) { dictionary.Add(key, value); }
		internal static void Execute(Dictionary<string, object> dictionary, string key, object value) { dictionary.Add(key, value); }
	}

	internal static class StateHolder48
	{
		internal static Dictionary<string, object> Call() { return new Dictionary<string, object>(); }
		internal static Dictionary<string, object> Invoke() { return new Dictionary<string, object>(); }
	}

	internal static class InstanceHolder0155
	{
		internal static List<Dictionary<string, object>> Call() { return new List<Dictionary<string, object>>(); }
		internal static List<Dictionary<string, object>> Invoke() { return new List<Dictionary<string, object>>(); }
	}

	internal static class InstanceHolder0023
	{
		internal static void Invoke(List<Dictionary<string, object>> list, Dictionary<string, object> item) { list.Add(item); }
		internal static void Execute(List<Dictionary<string, object>> list, Dictionary<string, object> item) { list.Add(item); }
	}

	internal static class SingletonHolder027
	{
		internal static List<Folder2> Invoke(FolderListResponse2 response) { return response.Folders; }
	}

	internal static class ServiceHolder007
	{
		internal static List<FileItemInfo> Invoke(VersionFeed feed) { return feed.Versions; }
		internal static List<FileItemInfo> Execute(VersionFeed feed) { return feed.Versions; }
	}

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

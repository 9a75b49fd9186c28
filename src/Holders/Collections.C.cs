using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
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
}

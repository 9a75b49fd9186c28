using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace App
{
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
}

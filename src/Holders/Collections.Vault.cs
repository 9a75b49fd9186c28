using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;

namespace App
{
	internal static class TaskSlot075 { internal static List<long> Call() { return new List<long>(); } }
	internal static class ServiceHolder052 { internal static void Invoke(List<long> list, IEnumerable<long> items) { list.AddRange(items); } }
	internal static class IndigoHolder { internal static int Invoke(List<long> list) { return list.Count; } }
	internal static class LongListConverter { internal static long[] Invoke(List<long> list) { return list.ToArray(); } }
	internal static class Int64ArrayLength { internal static int GetLength(long[] array) { return array.Length; } }
	internal static class CustEntArrayLengthReader { internal static int GetLength(CustEnt[] array) { return array.Length; } }
	internal static class SrchCondArrayLength { internal static int GetLength(SrchCond[] array) { return array.Length; } }
	internal static class FileArrayLength { internal static int GetLength(File[] array) { return array.Length; } }
	internal static class BhvArrayLengthReader { internal static int GetLength(Bhv[] array) { return array.Length; } }
	internal static class PropInstParamArrayFactory { internal static PropInstParamArray[] CreateArray(int length) { return new PropInstParamArray[length]; } }
	internal static class SrchSortArrayFactory { internal static SrchSort[] CreateArray(int length) { return new SrchSort[length]; } }
	internal static class InstanceHolder1102 { internal static List<SrchCond> Call() { return new List<SrchCond>(); } }
	internal static class Sextant { internal static void Invoke(List<SrchCond> list, IEnumerable<SrchCond> items) { list.AddRange(items); } }
	internal static class SingletonHolder096 { internal static void Invoke(List<SrchCond> list, SrchCond item) { list.Add(item); } }
	internal static class SingletonHolder0111 { internal static SrchCond[] Invoke(List<SrchCond> list) { return list.ToArray(); } }
	internal static class SingletonHolder42 { internal static List<CustEnt> Call() { return new List<CustEnt>(); } }
	internal static class CustEntListAppender { internal static void Invoke(List<CustEnt> list, IEnumerable<CustEnt> items) { list.AddRange(items); } }
	internal static class StaticHolder017 { internal static void Invoke(List<CustEnt> list, CustEnt item) { list.Add(item); } }
	internal static class StaticHolder086 { internal static int Invoke(List<CustEnt> list) { return list.Count; } }
	internal static class SingletonHolder0853 { internal static CustEnt[] Invoke(List<CustEnt> list) { return list.ToArray(); } }
	internal static class InstanceHolder0765 { internal static List<File> Call() { return new List<File>(); } }
	internal static class Holder122 { internal static void Invoke(List<File> list, IEnumerable<File> items) { list.AddRange(items); } }
	internal static class Holder139 { internal static void Invoke(List<File> list, File item) { list.Add(item); } }
	internal static class SingletonHolder20 { internal static int Invoke(List<File> list) { return list.Count; } }
	internal static class InstanceHolder923 { internal static File[] Invoke(List<File> list) { return list.ToArray(); } }
	internal static class SingletonHolder1325 { internal static Dictionary<string, File> Call() { return new Dictionary<string, File>(); } }
	internal static class SingletonHolder44 { internal static List<Folder> Call() { return new List<Folder>(); } }
	internal static class InstanceHolder193 { internal static void Invoke(List<Folder> list, IEnumerable<Folder> items) { list.AddRange(items); } }
	internal static class NotifierHolder { internal static Folder[] Invoke(List<Folder> list) { return list.ToArray(); } }
	internal static class TransitionDictionaryFactory { internal static Dictionary<string, LfCycTrans> Call() { return new Dictionary<string, LfCycTrans>(); } }
	internal static class FolderArrayCounter { internal static int CountOfFolders(Folder[] array) { return array.Length; } }
	internal static class BhvCfgArrayCounter { internal static int CountOfBhvCfgs(BhvCfg[] array) { return array.Length; } }
	internal static class FolderArrayFactory2 { internal static Folder[] CreateFolderArray(int length) { return new Folder[length]; } }
	internal static class TallToken { internal static StringComparer Call() { return StringComparer.OrdinalIgnoreCase; } }
}

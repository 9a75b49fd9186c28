using System;
using System.Collections.Generic;
using System.IO;
using FourProjectsAPI;
using Rev = Talnelia.Viewpoint.Soap.RevisionService;
using Doc = Talnelia.Viewpoint.Soap.DocumentService;

namespace App
{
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
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Xml.Serialization;
using Talnelia._360Sync.WindowsSync;

namespace App
{
	internal static class ConfigFileSyncTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ConfigFileSync).TypeHandle; }
	}

	internal static class ConfigPublishModelTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ConfigPublishModel).TypeHandle; }
	}

	internal static class InstanceHolder9
	{
		internal static ConfigFileSync Call() { return new ConfigFileSync(); }
		internal static ConfigFileSync Create() { return new ConfigFileSync(); }
	}

	internal static class DefaultPublishModelConfig
	{
		internal static ConfigPublishModel Call() { return new ConfigPublishModel(); }
		internal static ConfigPublishModel Create() { return new ConfigPublishModel(); }
	}

	internal static class InstanceHolder1093
	{
		internal static List<ConfigPublishModelMapping> Invoke(ConfigPublishModel config) { return config.Mappings; }
		internal static List<ConfigPublishModelMapping> GetMappings(ConfigPublishModel config) { return config.Mappings; }
	}

	internal static class SingletonHolder252
	{
		internal static ConfigPublishModelMappingEndPoint Invoke(ConfigPublishModelMapping mapping) { return mapping.Source; }
	}

	internal static class PublishMappingTargetReader
	{
		internal static ConfigPublishModelMappingEndPoint Invoke(ConfigPublishModelMapping mapping) { return mapping.Destination; }
	}

	internal static class StaticHolder27
	{
		internal static string Invoke(ConfigPublishModelMappingEndPoint endPoint) { return endPoint.Name; }
	}

	internal static class FileMappingSourceReader
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Source; }
	}

	internal static class FileNameReader
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.Name; }
		internal static string Invoke(FileEntry entry) { return entry.DisplayName; }
		internal static string Invoke(Autodesk.Connectivity.WebServices.File file) { return file.Name; }
	}

	internal static class TaskSentinel05
	{
		internal static List<string> Call() { return new List<string>(); }
		internal static List<string> Invoke() { return new List<string>(); }
	}

	internal static class DaisyHolder
	{
		internal static IEnumerator<string> Invoke(IEnumerable<string> items) { return items.GetEnumerator(); }
	}

	internal static class ProtectedSlotHolder029
	{
		internal static string Invoke(IEnumerator<string> enumerator) { return enumerator.Current; }
	}

	internal static class Slot75
	{
		internal static IEnumerator Invoke(IEnumerable items) { return items.GetEnumerator(); }
	}

	internal static class EnumeratorCurrent
	{
		internal static object Invoke(IEnumerator enumerator) { return enumerator.Current; }
		internal static object Call(IEnumerator enumerator) { return enumerator.Current; }
		internal static object Get(IEnumerator enumerator) { return enumerator.Current; }
	}

	internal static class DisposableTryCast
	{
		internal static IDisposable TryCast(object value) { return value as IDisposable; }
	}

	internal static class ComponentDisposer
	{
		internal static void Invoke(IDisposable value) { value.Dispose(); }
		internal static void Call(IDisposable value) { value.Dispose(); }
		internal static void Apply(IDisposable value) { value.Dispose(); }
		internal static void Dispose(IDisposable value) { value.Dispose(); }
	}

	internal static class TupleSecondAccessor
	{
		internal static string Invoke(Tuple<string, string> tuple) { return tuple.Item2; }
	}

	internal static class SingletonHolder452
	{
		internal static string Invoke(Tuple<string, string> tuple) { return tuple.Item1; }
	}

	internal static class SingletonHolder0904
	{
		internal static void Invoke(string path) { System.IO.File.Delete(path); }
		internal static void Call(string path) { System.IO.File.Delete(path); }
	}

	internal static class SingletonHolder713
	{
		internal static bool Invoke(string path) { return System.IO.File.Exists(path); }
	}

	internal static class TaskSlot023
	{
		internal static TextReader Invoke(string path) { return new StreamReader(path); }
	}

	internal static class InstanceHolder0713
	{
		internal static TextWriter Invoke(string path) { return new StreamWriter(path); }
	}

	internal static class InstanceHolder1163
	{
		internal static XmlSerializer Invoke(Type type) { return new XmlSerializer(type); }
	}

	internal static class SingletonHolder1112
	{
		internal static object Invoke(XmlSerializer serializer, TextReader reader) { return serializer.Deserialize(reader); }
	}

	internal static class Umbra
	{
		internal static void Invoke(XmlSerializer serializer, TextWriter writer, object value) { serializer.Serialize(writer, value); }
	}

	internal static class SharedHolder119
	{
		internal static string Call(Environment.SpecialFolder folder) { return Environment.GetFolderPath(folder); }
		internal static string Invoke(Environment.SpecialFolder folder) { return Environment.GetFolderPath(folder); }
	}

	internal static class InstanceHolder382
	{
		internal static string Invoke(string path1, string path2) { return Path.Combine(path1, path2); }
		internal static string Call(string path1, string path2) { return Path.Combine(path1, path2); }
	}

	internal static class MerlinHolder
	{
		internal static string Call(string path) { return Path.GetDirectoryName(path); }
	}

	internal static class FileInfoFactory
	{
		internal static FileInfo Invoke(string path) { return new FileInfo(path); }
		internal static FileInfo Call(string path) { return new FileInfo(path); }
	}

	internal static class ValueHolder020
	{
		internal static FileStream Invoke(string path, FileMode mode, FileAccess access) { return new FileStream(path, mode, access); }
		internal static FileStream Call(string path, FileMode mode, FileAccess access) { return new FileStream(path, mode, access); }
	}

	internal static class StaticHolder62
	{
		internal static BinaryReader Invoke(Stream stream) { return new BinaryReader(stream); }
		internal static BinaryReader Call(Stream stream) { return new BinaryReader(stream); }
	}

	internal static class BinaryBytesReader
	{
		internal static byte[] Invoke(BinaryReader reader, int count) { return reader.ReadBytes(count); }
		internal static byte[] Call(BinaryReader reader, int count) { return reader.ReadBytes(count); }
	}

	internal static class ProtectedSlotHolder110
	{
		internal static void Invoke(Stream stream) { stream.Close(); }
		internal static void Call(Stream stream) { stream.Close(); }
	}

	internal static class EbonyHolder
	{
		internal static void Invoke(Stream stream) { stream.Dispose(); }
		internal static void Call(Stream stream) { stream.Dispose(); }
	}

	internal static class Spatula
	{
		internal static void Invoke(BinaryReader reader) { reader.Close(); }
		internal static void Call(BinaryReader reader) { reader.Close(); }
	}

	internal static class LaurelHolder
	{
		internal static byte[] Data;
	}

	internal static class ByteArrayLengthReader
	{
		internal static int GetLength(byte[] bytes) { return bytes.Length; }
	}

	internal static class InstanceHolder0612
	{
		internal static MD5 Invoke() { return MD5.Create(); }
		internal static MD5 Call() { return MD5.Create(); }
	}

	internal static class Wren
	{
		internal static byte[] Invoke(HashAlgorithm algorithm, byte[] bytes) { return algorithm.ComputeHash(bytes); }
		internal static byte[] Call(HashAlgorithm algorithm, byte[] bytes) { return algorithm.ComputeHash(bytes); }
	}

	internal static class ServiceHolder011
	{
		internal static TimeSpan Invoke(DateTime a, DateTime b) { return a - b; }
		internal static TimeSpan Call(DateTime a, DateTime b) { return a - b; }
	}

	internal static class ConstantHolder010
	{
		internal static double Invoke(ref TimeSpan span) { return span.TotalSeconds; }
		internal static double Call(ref TimeSpan span) { return span.TotalSeconds; }
	}

	internal static class SingletonHolder060
	{
		internal static double Invoke(double value, int digits) { return Math.Round(value, digits); }
	}

	internal static class ConstantHolder120
	{
		internal static double Invoke(double value) { return Math.Round(value); }
	}

	internal static class InstanceHolder012
	{
		internal static void Invoke(Action action) { action(); }
		internal static void Call(Action action) { action(); }
	}

	internal static class ConstantHolder086
	{
		internal static void Invoke(Action<Exception> action, Exception ex) { action(ex); }
		internal static void Call(Action<Exception> action, Exception ex) { action(ex); }
	}

	internal static class SingletonHolder0272
	{
		internal static void Invoke(int milliseconds) { Thread.Sleep(milliseconds); }
	}

	internal static class InstanceHolder752
	{
		internal static NotSupportedException Invoke() { return new NotSupportedException(); }
	}

	internal static class InstanceHolder0942
	{
		internal static TimeoutException Invoke(string message) { return new TimeoutException(message); }
	}

	internal static class SpokeToken
	{
		internal static AutoResetEvent Invoke(bool initialState) { return new AutoResetEvent(initialState); }
	}

	internal static class InstanceHolder0352
	{
		internal static Thread Invoke(ThreadStart start) { return new Thread(start); }
	}

	internal static class Jasper2
	{
		internal static void Call(Thread thread, bool value) { thread.IsBackground = value; }
	}

	internal static class ThreadStarter
	{
		internal static void Call(Thread thread) { thread.Start(); }
	}

	internal static class SignalSetter
	{
		internal static bool Call(EventWaitHandle handle) { return handle.Set(); }
	}

	internal static class SignalWaiter
	{
		internal static bool Call(WaitHandle handle) { return handle.WaitOne(); }
	}

	internal static class TimedSignalWaiter
	{
		internal static bool Call(WaitHandle handle, int millisecondsTimeout) { return handle.WaitOne(millisecondsTimeout); }
	}

	internal static class InstanceHolder081
	{
		internal static string Invoke() { return Console.ReadLine(); }
	}

	internal static class LuidConverter
	{
		[DllImport("user32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool DestroyWindow(IntPtr hWnd);
	}

	internal static class Holder69
	{
		internal static System.Data.SqlClient.SqlTransaction Transaction;
	}

	internal static class InstanceHolder1243
	{
		internal static Assembly Invoke() { return Assembly.GetEntryAssembly(); }
	}

	internal static class SingletonHolder0503
	{
		internal static void Invoke(AssemblyInfo info, Assembly assembly) { info.Assembly = assembly; }
	}

	internal static class Yielder
	{
		internal static Assembly Invoke(AssemblyInfo info) { return info.Assembly; }
	}

	internal static class SingletonHolder091
	{
		internal static AssemblyName Call(Assembly assembly) { return assembly.GetName(); }
	}

	internal static class ClaspHolder
	{
		internal static Version Call(AssemblyName name) { return name.Version; }
	}

	internal static class Sentinel099
	{
		internal static object[] Call(Assembly assembly, Type attributeType, bool inherit) { return assembly.GetCustomAttributes(attributeType, inherit); }
	}

	internal static class SharedHolder1272
	{
		internal static string Call(AssemblyTitleAttribute attribute) { return attribute.Title; }
	}

	internal static class SingletonHolder1111
	{
		internal static string Call(AssemblyDescriptionAttribute attribute) { return attribute.Description; }
	}

	internal static class ProductAttributeReader
	{
		internal static string Call(AssemblyProductAttribute attribute) { return attribute.Product; }
	}

	internal static class SingletonHolder1062
	{
		internal static string Call(AssemblyCopyrightAttribute attribute) { return attribute.Copyright; }
	}

	internal static class ConstantHolder096
	{
		internal static string Call(AssemblyCompanyAttribute attribute) { return attribute.Company; }
	}

	internal static class ValueHolder007
	{
		internal static string Call(AssemblyTrademarkAttribute attribute) { return attribute.Trademark; }
	}
}

using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Xml.Serialization;
using System;
using Alphaleonis.Win32.Network;
using Talnelia.Util.Logging;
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

	internal static class FormatLogger
	{
		internal static void Invoke(Logger logger, string format, object arg0) { logger.InfoFormat(format, arg0); }
	}

	internal static class SingletonHolder0043
	{
		internal static void Invoke(Logger logger, string format, object[] args) { logger.InfoFormat(format, args); }
	}

	internal static class SingletonHolder059
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.InfoFormat(format, arg0, arg1); }
	}

	internal static class SingletonHolder0604
	{
		internal static void Invoke(Logger logger, object message) { logger.Warn(message); }
	}

	internal static class CoralHolder
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.InfoFormat(format, arg0, arg1, arg2); }
		internal static void Call(Logger logger, string format, object arg0, object arg1, object arg2) { logger.InfoFormat(format, arg0, arg1, arg2); }
	}

	internal static class AnchorHolder2
	{
		internal static void Invoke(Logger logger, string format, object[] args) { logger.DebugFormat(format, args); }
	}

	internal static class DefaultHolder070
	{
		internal static void Invoke(Logger logger, string format, object arg0) { logger.DebugFormat(format, arg0); }
	}

	internal static class MissingNode
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.DebugFormat(format, arg0, arg1); }
	}

	internal static class ProtectedSlotHolder027
	{
		internal static bool Invoke(Logger logger) { return logger.IsDebugEnabled; }
	}

	internal static class SingletonHolder0983
	{
		internal static int Call(string value) { return int.Parse(value); }
	}
}

namespace App
{
	internal static class LogProxy
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1) { logger.ErrorFormat(format, arg0, arg1); }
	}

	internal static class ErrorLogWriter
	{
		internal static void Call(Logger logger, string format, object arg0, object arg1) { logger.ErrorFormat(format, arg0, arg1); }
	}

	internal static class Slot26
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.ErrorFormat(format, arg0, arg1, arg2); }
	}

	internal static class SingletonHolder1024
	{
		internal static void Invoke(Logger logger, string format, object arg0, object arg1, object arg2) { logger.DebugFormat(format, arg0, arg1, arg2); }
		internal static void Call(Logger logger, string format, object arg0, object arg1, object arg2) { logger.DebugFormat(format, arg0, arg1, arg2); }
	}

	internal static class InstanceHolder274
	{
		internal static void Call(Logger logger, string format, object arg0, object arg1) { logger.WarnFormat(format, arg0, arg1); }
	}

	internal static class WarningLogWriter
	{
		internal static void Call(Logger logger, string format, object arg0) { logger.WarnFormat(format, arg0); }
	}

	internal static class SharedHolder73
	{
		internal static void Call(Logger logger, object message) { logger.Error(message); }
	}

	internal static class StringEventHandlerCastHelper
	{
		internal static EventHandler<string> Cast(Delegate value) { return (EventHandler<string>)value; }
	}

	internal static class InstanceHolder0714
	{
		internal static bool Invoke(Func<bool> function) { return function(); }
	}

	internal static class InertToken
	{
		internal static object Call(object value, Type conversionType) { return conversionType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, conversionType); }
	}

	internal static class InstanceHolder0522
	{
		internal static char[] Call(string text) { return text.ToCharArray(); }
		internal static char[] Apply(string text) { return text.ToCharArray(); }
	}

	internal static class CurrentIdentity
	{
		internal static WindowsIdentity Invoke() { return WindowsIdentity.GetCurrent(); }
	}

	internal static class PebbleHolder
	{
		internal static IntPtr Execute(NativeMethods.SafeTokenHandle handle) { return handle.DangerousGetHandle(); }
	}

	internal static class Holder112
	{
		internal static void Execute(WindowsImpersonationContext context) { context.Undo(); }
	}

	internal static class IdentityDisposer
	{
		internal static void Execute(WindowsIdentity identity) { identity.Dispose(); }
	}

	internal static class Cinder
	{
		internal static string Invoke(WindowsIdentity identity) { return identity.AuthenticationType; }
	}

	internal static class TaskSlot128
	{
		internal static bool Execute(WindowsIdentity identity) { return identity.IsAuthenticated; }
	}

	internal static class EnumerationStatus
	{
		internal static int Invoke() { return Environment.CurrentManagedThreadId; }
	}

	internal static class SlotHolder131
	{
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo0Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo1Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo2Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo3Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
		internal static SessionInfo Invoke(string hostName, SessionInfoLevel level, NativeShareApi.ShareInfo502Buffer info) { return new SessionInfo { HostName = hostName, StructureLevel = level, ClientName = info.ClientName, UserName = info.UserName }; }
	}

	internal static class InstanceHolder0284
	{
		internal static void Invoke(SafeHandle safeHandle, IntPtr value) { typeof(SafeHandle).GetMethod("SetHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(safeHandle, new object[] { value }); }
	}

	internal static class ExceptionFactory
	{
		internal static ArgumentNullException Invoke(string paramName) { return new ArgumentNullException(paramName); }
		internal static ArgumentNullException Call(string paramName) { return new ArgumentNullException(paramName); }
	}

	internal static class ArgumentExceptionFactory
	{
		internal static ArgumentException Invoke(string message, string paramName) { return new ArgumentException(message, paramName); }
	}

	internal static class SingletonHolder023
	{
		internal static ArgumentOutOfRangeException Invoke(string paramName, string message) { return new ArgumentOutOfRangeException(paramName, message); }
		internal static ArgumentOutOfRangeException Create(string paramName, string message) { return new ArgumentOutOfRangeException(paramName, message); }
	}

	internal static class BridleHolder
	{
		internal static string Invoke() { return "Destination buffer not large enough for the requested operation."; }
	}

	internal static class SingletonHolder0812
	{
		internal static string Invoke() { return "Source offset and length outside the bounds of the buffer."; }
	}

	internal static class StaticHolder035
	{
		internal static string Invoke() { return "Negative destination offset not allowed."; }
	}

	internal static class HandleStateChecker
	{
		internal static bool IsInvalid(SafeHandle safeHandle) { return safeHandle.IsInvalid; }
	}

	internal static class InstanceHolder413
	{
		internal static void Invoke(IntPtr ptr, int offset, short value) { Marshal.WriteInt16(ptr, offset, value); }
	}

	internal static class SlotHolder055
	{
		internal static void Invoke(IntPtr ptr, int offset, char value) { Marshal.WriteInt16(ptr, offset, value); }
	}

	internal static class InstanceHolder0324
	{
		internal static void Invoke(IntPtr ptr, char value) { Marshal.WriteInt16(ptr, value); }
	}

	internal static class Sentinel053
	{
		internal static void Invoke(IntPtr ptr, short value) { Marshal.WriteInt16(ptr, value); }
	}

	internal static class TaskSentinel76
	{
		internal static void Invoke(IntPtr ptr, int offset, short value) { Marshal.WriteInt16(ptr, offset, value); }
	}

	internal static class Int32Writer
	{
		internal static void Invoke(IntPtr ptr, int value) { Marshal.WriteInt32(ptr, value); }
	}

	internal static class SingletonHolder0944
	{
		internal static void Invoke(IntPtr ptr, int offset, long value) { Marshal.WriteInt64(ptr, offset, value); }
	}

	internal static class TaskSlot039
	{
		internal static void Invoke(IntPtr ptr, long value) { Marshal.WriteInt64(ptr, value); }
	}

	internal static class ByteOffsetWriter
	{
		internal static void Invoke(IntPtr ptr, int offset, byte value) { Marshal.WriteByte(ptr, offset, value); }
	}

	internal static class Holder59
	{
		internal static void Invoke(IntPtr ptr, int offset, IntPtr value) { Marshal.WriteIntPtr(ptr, offset, value); }
	}

	internal static class ConstantCarrier
	{
		internal static void Invoke(IntPtr ptr, IntPtr value) { Marshal.WriteIntPtr(ptr, value); }
	}

	internal static class DahliaTwoHolder
	{
		internal static byte Invoke(IntPtr ptr) { return Marshal.ReadByte(ptr); }
	}

	internal static class InstanceHolder0164
	{
		internal static byte Invoke(IntPtr ptr, int offset) { return Marshal.ReadByte(ptr, offset); }
	}

	internal static class StaticHolder74
	{
		internal static short Invoke(IntPtr ptr) { return Marshal.ReadInt16(ptr); }
	}

	internal static class TaskSlot043
	{
		internal static short Invoke(IntPtr ptr, int offset) { return Marshal.ReadInt16(ptr, offset); }
	}

	internal static class Int32OffsetReader
	{
		internal static int Invoke(IntPtr ptr, int offset) { return Marshal.ReadInt32(ptr, offset); }
	}

	internal static class InstanceHolder041
	{
		internal static long Invoke(IntPtr ptr) { return Marshal.ReadInt64(ptr); }
	}

	internal static class SlotHolder022
	{
		internal static long Invoke(IntPtr ptr, int offset) { return Marshal.ReadInt64(ptr, offset); }
	}

	internal static class InstanceHolder0774
	{
		internal static IntPtr Invoke(IntPtr ptr) { return Marshal.ReadIntPtr(ptr); }
	}

	internal static class ServiceHolder072
	{
		internal static IntPtr Invoke(IntPtr ptr, int offset) { return Marshal.ReadIntPtr(ptr, offset); }
	}

	internal static class StaticHolder009
	{
		internal static void Invoke(object structure, IntPtr ptr, bool deleteOld) { Marshal.StructureToPtr(structure, ptr, deleteOld); }
	}

	internal static class StructureMarshaler
	{
		internal static object Invoke(IntPtr ptr, Type structureType) { return Marshal.PtrToStructure(ptr, structureType); }
	}

	internal static class Castle
	{
		internal static string Invoke(IntPtr ptr) { return Marshal.PtrToStringAnsi(ptr); }
	}

	internal static class ValueHolder025
	{
		internal static string Invoke(IntPtr ptr) { return Marshal.PtrToStringUni(ptr); }
	}

	internal static class TaskSentinel21
	{
		internal static string Invoke(IntPtr ptr, int length) { return Marshal.PtrToStringUni(ptr, length); }
	}

	internal static class Spool { internal static VaultQueries.DelegateCache Call() { return new VaultQueries.DelegateCache(); } }
}

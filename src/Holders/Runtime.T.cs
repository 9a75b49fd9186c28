using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace App
{
	internal static class InstanceHolder0284
	{
		internal static void Invoke(SafeHandle safeHandle, IntPtr value) { typeof(SafeHandle).GetMethod("SetHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(safeHandle, new object[] { value }); }
	}

	internal static class InstanceHolder862
	{
		internal static void Invoke(byte[] source, int startIndex, IntPtr destination, int length) { Marshal.Copy(source, startIndex, destination, length); }
	}

	internal static class SingletonHolder016
	{
		internal static void Invoke(char[] source, int startIndex, IntPtr destination, int length) { Marshal.Copy(source, startIndex, destination, length); }
	}

	internal static class SingletonHolder0724
	{
		internal static void Invoke(IntPtr source, byte[] destination, int startIndex, int length) { Marshal.Copy(source, destination, startIndex, length); }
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
}

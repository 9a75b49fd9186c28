/*
 * Wraps a native memory block as a safe handle whose zero or minus-one value counts as invalid,
 * and records the block's size in bytes. Callers read and write arrays, scalars, structures and
 * strings at the block's start or at a byte offset from it. Offset forms add the offset to the
 * handle's numeric value to build the address, then copy through Marshal.Copy or a helper, so the
 * handle must be set before any access. ByteLength bounds the counts that the checked array writes
 * accept.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace App
{
	internal abstract class BufferHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		/// <summary>
		/// Set once in the length constructor and never changed afterwards; the checked array
		/// writes reject a count larger than it.
		/// </summary>
		private readonly int _byteLength;

		protected BufferHandle(bool ownsHandle)
			: base(ownsHandle)
		{
		}

		/// <summary>
		/// Whether the handle owns its memory comes from comparing a stored integer with zero, not
		/// from the caller; the length is stored after the base constructor has run.
		/// </summary>
		protected BufferHandle(int byteLength)
			: this(EmbeddedDataReader.ReadInt32(19216) != 0)
		{
			_byteLength = byteLength;
		}

		/// <summary>
		/// Chains through the length constructor first, so _byteLength is already set when the raw
		/// handle value is handed to the helper.
		/// </summary>
		protected BufferHandle(IntPtr handleValue, int byteLength)
			: this(byteLength)
		{
			InstanceHolder0284.Invoke(this, handleValue);
		}

		public int ByteLength
		{
			get
			{
				return _byteLength;
			}
		}

		/// <summary>
		/// Copies count bytes from the start of the block into buffer beginning at index.
		/// </summary>
		public void ReadArray(byte[] buffer, int index, int count)
		{
			Marshal.Copy(handle, buffer, index, count);
		}

		/// <summary>
		/// Each char takes two bytes in the block, so reading count chars consumes 2 * count bytes.
		/// </summary>
		public void ReadArray(char[] buffer, int index, int count)
		{
			Marshal.Copy(handle, buffer, index, count);
		}

		public void ReadArray(char[] buffer, int index, int count, int offset)
		{
			Marshal.Copy(new IntPtr(InstanceHolder98.Invoke(ref handle) + offset), buffer, index, count);
		}

		/// <summary>
		/// Writes the whole source array offset bytes into the block; a null or empty array is
		/// rejected, and the array's length must not exceed ByteLength.
		/// </summary>
		public void WriteArray(int offset, byte[] source)
		{
			if (source == null || (nint)ByteArrayLengthReader.GetLength(source) == 0)
			{
				throw ExceptionFactory.Invoke(EmbeddedStringReader.ReadString(54807));
			}
			int length = (int)ByteArrayLengthReader.GetLength(source);
			if (length > (int)ByteArrayLengthReader.GetLength(source))
			{
				throw ArgumentExceptionFactory.Invoke(BridleHolder.Invoke(), EmbeddedStringReader.ReadString(54807));
			}
			if (length > ByteLength)
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54807), SingletonHolder0812.Invoke());
			}
			Marshal.Copy(source, EmbeddedDataReader.ReadInt32(19196), new IntPtr(InstanceHolder98.Invoke(ref handle) + offset), length);
		}

		/// <summary>
		/// Checks run in order: null source, then startIndex and count against stored lower bounds,
		/// then the range must lie inside source. For a 10-byte source, startIndex 6 with count 5
		/// reaches 11 and throws, while count 4 passes. Last, count must not exceed ByteLength; the
		/// data lands at the block's start.
		/// </summary>
		public void WriteArray(byte[] source, int startIndex, int count)
		{
			if (source == null)
			{
				throw ExceptionFactory.Invoke(EmbeddedStringReader.ReadString(54807));
			}
			if (startIndex < EmbeddedDataReader.ReadInt32(19200))
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54830), StaticHolder035.Invoke());
			}
			if (count < EmbeddedDataReader.ReadInt32(19204))
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54865), InstanceHolder75.Invoke());
			}
			if (startIndex + count > (int)ByteArrayLengthReader.GetLength(source))
			{
				throw ArgumentExceptionFactory.Invoke(BridleHolder.Invoke(), EmbeddedStringReader.ReadString(54865));
			}
			if (count > ByteLength)
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54865), SingletonHolder0812.Invoke());
			}
			Marshal.Copy(source, startIndex, handle, count);
		}

		/// <summary>
		/// Same checks in the same order as the overload above, but the copy starts offset bytes
		/// into the block.
		/// </summary>
		public void WriteArray(int offset, byte[] source, int startIndex, int count)
		{
			if (source == null)
			{
				throw ExceptionFactory.Invoke(EmbeddedStringReader.ReadString(54807));
			}
			if (startIndex < EmbeddedDataReader.ReadInt32(19208))
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54830), StaticHolder035.Invoke());
			}
			if (count < EmbeddedDataReader.ReadInt32(19212))
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54865), InstanceHolder75.Invoke());
			}
			if (startIndex + count > (int)ByteArrayLengthReader.GetLength(source))
			{
				throw ArgumentExceptionFactory.Invoke(BridleHolder.Invoke(), EmbeddedStringReader.ReadString(54865));
			}
			if (count > ByteLength)
			{
				throw SingletonHolder023.Invoke(EmbeddedStringReader.ReadString(54865), SingletonHolder0812.Invoke());
			}
			Marshal.Copy(source, startIndex, new IntPtr(InstanceHolder98.Invoke(ref handle) + offset), count);
		}

		/// <summary>
		/// Returns null rather than throwing when the handle is invalid. Otherwise it allocates
		/// count bytes and copies from index: index 4 with count 8 yields a new 8-byte array
		/// holding block bytes 4 to 11.
		/// </summary>
		public byte[] ReadBytes(int index, int count)
		{
			if (HandleStateChecker.IsInvalid(this))
			{
				return null;
			}
			byte[] array = ByteArrayFactory.CreateByteArray(count);
			Marshal.Copy(new IntPtr(InstanceHolder98.Invoke(ref handle) + index), array, 0, count);
			return array;
		}

		/// <summary>
		/// These scalar writes, and the reads further down, pass the raw handle, plus the offset
		/// where one is given, straight to a helper; ByteLength is not checked in them.
		/// </summary>
		public void Write2(int offset, short value)
		{
			InstanceHolder413.Invoke(handle, offset, value);
		}

		public void Write(int offset, char value)
		{
			SlotHolder055.Invoke(handle, offset, value);
		}

		public void Write(char value)
		{
			InstanceHolder0324.Invoke(handle, value);
		}

		public void Write(short value)
		{
			Sentinel053.Invoke(handle, value);
		}

		public void Write(int offset, short value)
		{
			TaskSentinel76.Invoke(handle, offset, value);
		}

		public void Write(int value)
		{
			Int32Writer.Invoke(handle, value);
		}

		public void WriteInt64(int offset, long value)
		{
			SingletonHolder0944.Invoke(handle, offset, value);
		}

		public void WriteInt64(long value)
		{
			TaskSlot039.Invoke(handle, value);
		}

		public void WriteByte(int offset, byte value)
		{
			ByteOffsetWriter.Invoke(handle, offset, value);
		}

		public void WriteByte(byte value)
		{
			InstanceHolder24.Invoke(handle, value);
		}

		public void WriteIntPtr(int offset, nint value)
		{
			Holder59.Invoke(handle, offset, value);
		}

		public void WriteIntPtr(nint value)
		{
			ConstantCarrier.Invoke(handle, value);
		}

		public byte ReadByte()
		{
			return DahliaTwoHolder.Invoke(handle);
		}

		public byte ReadByte(int offset)
		{
			return InstanceHolder0164.Invoke(handle, offset);
		}

		public short ReadInt16()
		{
			return StaticHolder74.Invoke(handle);
		}

		public short ReadInt16(int offset)
		{
			return TaskSlot043.Invoke(handle, offset);
		}

		public int ReadInt32()
		{
			return DefaultHolder31.Invoke(handle);
		}

		public int ReadInt32(int offset)
		{
			return Int32OffsetReader.Invoke(handle, offset);
		}

		public long ReadInt64()
		{
			return InstanceHolder041.Invoke(handle);
		}

		public long ReadInt64(int offset)
		{
			return SlotHolder022.Invoke(handle, offset);
		}

		public IntPtr ReadIntPtr()
		{
			return InstanceHolder0774.Invoke(handle);
		}

		public IntPtr ReadIntPtr(int offset)
		{
			return ServiceHolder072.Invoke(handle, offset);
		}

		/// <summary>
		/// Marshals the structure into the block's start; deleteOld is forwarded unchanged to the
		/// helper.
		/// </summary>
		public void WriteObject(object structure, bool deleteOld)
		{
			StaticHolder009.Invoke(structure, handle, deleteOld);
		}

		/// <summary>
		/// Reads from offset bytes in using T's runtime type handle, then casts the returned object
		/// to T.
		/// </summary>
		public T ReadStructure<T>(int offset)
		{
			return (T)StructureMarshaler.Invoke(new IntPtr(InstanceHolder98.Invoke(ref handle) + offset), Sentinel054.FromGuid(typeof(T).TypeHandle));
		}

		public string ReadAnsiString(int offset)
		{
			return Castle.Invoke(new IntPtr(InstanceHolder98.Invoke(ref handle) + offset));
		}

		public string ReadString()
		{
			return ValueHolder025.Invoke(handle);
		}

		/// <summary>
		/// Unlike the parameterless ReadString, passes count to the helper along with the offset
		/// address.
		/// </summary>
		public string ReadString(int offset, int count)
		{
			return TaskSentinel21.Invoke(new IntPtr(InstanceHolder98.Invoke(ref handle) + offset), count);
		}
	}
}

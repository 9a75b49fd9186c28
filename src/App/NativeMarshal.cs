/*
 * Moves data between managed objects and unmanaged HGlobal memory. It reads structures, or arrays
 * of structures laid out back to back, from a pointer, and copies a structure into newly allocated
 * memory. It also manages a pointer and byte size that callers pass by ref. FreeIfAllocated frees
 * the block and clears the pair, and ReleaseAndClear and TryAssignString call it first so the old
 * block is released before a new one is stored. Strings are read and written as ANSI.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion

namespace App
{
    #region Internal Objects

    internal static class NativeMarshal
    {
        #region Private Constants

        /// <summary>
        /// Fallback byte count that ReleaseAndClear allocates when the size reads zero.
        /// </summary>
        private const Int32 RUNTIME_UNMANAGED_MAX_LENGTH = 256;

        #endregion Private Constants

        #region Public Methods

        public static T ReadStructure<T>(IntPtr pointerMemory)
        {
            return (T)Marshal.PtrToStructure(pointerMemory, typeof(T));
        }

        public static IntPtr ToUnmanagedPointer(object updateInformation)
        {
            // The caller owns the returned block and must release it with FreeHGlobal. The last
            // argument is false because the new memory holds no earlier structure to clean up.
            var pointerMemory = Marshal.AllocHGlobal(Marshal.SizeOf(updateInformation));
            Marshal.StructureToPtr(updateInformation, pointerMemory, false);
            return pointerMemory;
        }

        public static void ReleaseAndClear(ref IntPtr pointerMemory, ref UInt32 memorySize)
        {
            FreeIfAllocated(ref pointerMemory, ref memorySize);
            // FreeIfAllocated zeroes the size whenever it frees a block, so a pair that held
            // memory always ends up with 256 bytes. For example, a null pointer with size 64 gets
            // 64 bytes, but an allocated pointer with size 64 gets 256.
            if (memorySize == 0)
            {
                memorySize = (UInt32)RUNTIME_UNMANAGED_MAX_LENGTH;
            }

            pointerMemory = Marshal.AllocHGlobal((int)memorySize);
        }

        public static void FreeIfAllocated(ref IntPtr pointerMemory, ref UInt32 memorySize)
        {
            // A null pointer leaves both pointer and size untouched, so repeated calls free the
            // block only once.
            if (IntPtr.Zero != pointerMemory)
            {
                Marshal.FreeHGlobal(pointerMemory);
                pointerMemory = IntPtr.Zero;
                memorySize = 0;
            }
        }

        public static string PointerToString(IntPtr pointerMemory)
        {
            return Marshal.PtrToStringAnsi(pointerMemory);
        }

        public static bool TryAssignString(ref IntPtr pointerMemory, ref UInt32 memorySize, string initialMemory = null)
        {
            var currentMemory = PointerToString(pointerMemory);
            // An empty string is treated as null, so asking for "" releases the buffer instead of
            // allocating one.
            if (initialMemory == string.Empty)
            {
                initialMemory = null;
            }

            // string.Compare treats two nulls as equal, so a null buffer with a null request
            // returns false and nothing changes. Any difference, including clearing to null, frees
            // the old block and returns true.
            if (string.Compare(currentMemory, initialMemory) != 0)
            {
                FreeIfAllocated(ref pointerMemory, ref memorySize);
                if (initialMemory != null)
                {
                    pointerMemory = Marshal.StringToHGlobalAnsi(initialMemory);
                    // The size counts the characters plus the terminating null, so "abc" records
                    // 4.
                    memorySize = (UInt32)(initialMemory.Length + 1);
                }

                return true;
            }

            return false;
        }

        public static TResult[] ReadStructureArray<TSource, TResult>(IntPtr pointerMemory, int count) where TSource : IConvertible
        {
            var results = new TResult[count];
            int elementSize = Marshal.SizeOf(typeof(TSource));
            for (int index = 0; index < count; index += 1)
            {
                // Elements are read at a stride of SizeOf(TSource), so with 4-byte elements index
                // 3 starts at the pointer plus 12. Each element is then converted to TResult,
                // which is why TSource must be IConvertible.
                TSource element = ReadStructure<TSource>(new IntPtr(pointerMemory.ToInt64() + index * elementSize));
                results[index] = (TResult)Convert.ChangeType(element, typeof(TResult));
            }

            return results;
        }

        public static T[] ReadStructureArray<T>(IntPtr pointerMemory, int count)
        {
            var results = new T[count];
            int elementSize = Marshal.SizeOf(typeof(T));
            IntPtr elementPointer = default(IntPtr);
            for (int index = 0; index < count; index += 1)
            {
                elementPointer = new IntPtr(pointerMemory.ToInt64() + index * elementSize);
                results[index] = ReadStructure<T>(elementPointer);
            }

            return results;
        }

        #endregion Public Methods
    }

    #endregion Internal Objects
}

/*
 * Provides static helpers that compute a digest string from text, count days against a fixed date,
 * trim or extend a path around an embedded character, and load a file into a byte array. Constants
 * and format strings come from EmbeddedDataReader and EmbeddedStringReader.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics.Eventing;
using System.Diagnostics.Tracing;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault;
using FourProjectsAPI;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.Search.Query;
using Autodesk.DataManagement.Client.Framework;
namespace App
{
    class Md5Helper
    {
        public Md5Helper()
        {
        }

        /// <summary>
        /// The three strings are combined by BodyBuilder first, so the same parts in a different
        /// order give a different digest.
        /// </summary>
        protected static string HashConcatenated (string first , string second , string third)
        {
            return ComputeMd5Hex((BodyBuilder.Call(first , second , third)));
        }

        protected static string ComputeMd5Hex(string input)
        {
            System.Text.StringBuilder builder = InstanceHolder1294.Call();
            System.Security.Cryptography.MD5 md5 = InstanceHolder0612.Call();
            // Text is turned into bytes with an embedded encoding constant before hashing, so
            // callers must use the same encoding to match digests.
            byte[] inputBytes = WorkerLocator.Invoke(ConstantHolder014.Call() , input);
            byte[] hash = Wren.Invoke(md5 , inputBytes);
            int index = EmbeddedDataReader.ReadInt32(74152);
            // Start index and step both come from embedded data, so which hash bytes are appended
            // depends on those values.
            while (index < (int) ByteArrayLengthReader.GetLength(hash))
            {
                System.Text.StringBuilder target = builder;
                ref byte current = ref hash[index];
                // Each visited byte is formatted with an embedded format string and appended to
                // the shared builder.
                System.Text.StringBuilder appended = TaskSentinel103.Invoke(target , InstanceHolder1015.Call(ref current , EmbeddedStringReader.ReadString(278321)));
                index += EmbeddedDataReader.ReadInt32(74156);
            }
            return Holder43.Invoke(builder);
        }

        protected static int DaysUntilExpiry()
        {
            // The fixed date's year, month and day are read from embedded data and compared with
            // DefaultHolder39's value.
            System.TimeSpan elapsed = ServiceHolder011.Call(DefaultHolder39.Call() , new System.DateTime(EmbeddedDataReader.ReadInt32(74160) , EmbeddedDataReader.ReadInt32(74164) , EmbeddedDataReader.ReadInt32(74168)));
            // The TimeSpan value is cast to int, so any fractional part is dropped.
            return (int) ConstantHolder010.Call(ref elapsed);
        }

        protected static string EnsureTrailingSeparator(string path)
        {
            // The position passed on is found by searching the path for an embedded character,
            // then shifted by an embedded offset.
            return Sentinel020.Invoke(path , StaticHolder06.Invoke(path , (char) EmbeddedDataReader.ReadInt32(74172)) + EmbeddedDataReader.ReadInt32(74176));
        }

        protected static byte[] ReadFileBytes(string fileName)
        {
            // If any step fails, the method returns this default array rather than throwing.
            byte[] data = LaurelHolder.Data;
            System.IO.FileStream stream = null;
            System.IO.BinaryReader reader = null;
            try
            {
                stream = ValueHolder020.Call(fileName , (System.IO.FileMode) EmbeddedDataReader.ReadInt32(74180) , (System.IO.FileAccess) EmbeddedDataReader.ReadInt32(74184));
                reader = StaticHolder62.Call(stream);
                // The file is sized through a separate file-info lookup, and casting that length
                // to int limits reads to files that fit in an int.
                long length = HolderBoth68.Call(FileInfoFactory.Call(fileName));
                data = BinaryBytesReader.Invoke(reader , (int) length);
                ProtectedSlotHolder110.Invoke(stream);
                EbonyHolder.Invoke(stream);
                Spatula.Invoke(reader);
            } catch (System.Exception e) {
                // The exception is wrapped with an embedded message and handed to
                // InstanceHolder0375 instead of being rethrown.
                InstanceHolder0375.Call(InstanceHolder11.Call(EmbeddedStringReader.ReadString(278326) , e));
            }
            finally
            {
                // Closing again here covers the failure path, where the calls inside the try never
                // ran.
                if (reader != null) reader.Close();
                if (stream != null) stream.Close();
            }
            return data;
        }
    }
}

/*
 * Builds signing values: an MD5 hex digest of three joined strings, a seconds count measured from
 * a fixed date, a cut of a path around a separator character, and a file's whole contents as
 * bytes. Sign feeds BodyBuilder's result into ComputeMd5Hex, and the other helpers stand alone
 * without shared state.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace App {
internal class SignatureHelper {
    public SignatureHelper() {

    }
    protected static string Sign(string first, string second, string third) {
    return ComputeMd5Hex(BodyBuilder.Invoke(first, second, third));
    }
    protected static string ComputeMd5Hex(string input) {
    StringBuilder builder = InstanceHolder1294.Invoke();
    MD5 md5 = InstanceHolder0612.Invoke();
    byte[] inputBytes = WorkerLocator.Call(ConstantHolder014.Invoke(), input);
    byte[] hash = Wren.Call(md5, inputBytes);
    // The loop's start and step come from embedded data, and each visited hash byte is formatted
    // with an embedded format string and appended to the builder.
    for (int index = EmbeddedDataReader.ReadInt32(74032); index < ByteArrayLengthReader.GetLength(hash); index += EmbeddedDataReader.ReadInt32(74036)) {
        TaskSentinel103.Call(builder, InstanceHolder1015.Invoke(ref hash[index], EmbeddedStringReader.ReadString(278321)));
    }
    return Holder43.Call(builder);
    }

    protected static int GetUnixTime() {
    // The reference date's year, month and day are embedded values, and the current time comes
    // from DefaultHolder39.
    TimeSpan elapsed = ServiceHolder011.Invoke(DefaultHolder39.Invoke(), new DateTime(EmbeddedDataReader.ReadInt32(74040), EmbeddedDataReader.ReadInt32(74044), EmbeddedDataReader.ReadInt32(74048)));
    // The cast to int drops any fractional part of the elapsed amount.
    return (int)ConstantHolder010.Invoke(ref elapsed);
    }

    protected static string AppendSeparator(string path) {
    // Sentinel020 receives the path and the position found for an embedded character plus an
    // embedded offset.
    return Sentinel020.Call(path, StaticHolder06.Call(path, (char)EmbeddedDataReader.ReadInt32(74052)) + EmbeddedDataReader.ReadInt32(74056));
    }

    protected static byte[] ReadFileBytes(string filePath) {
    byte[] result = LaurelHolder.Data;
    FileStream stream = null;
    BinaryReader reader = null;
    try {
        stream = ValueHolder020.Invoke(filePath, (FileMode)EmbeddedDataReader.ReadInt32(74060), (FileAccess)EmbeddedDataReader.ReadInt32(74064));
        reader = StaticHolder62.Invoke(stream);
        // The length comes from the file's metadata, not from the open stream.
        long length = HolderBoth68.Invoke(FileInfoFactory.Invoke(filePath));
        result = BinaryBytesReader.Call(reader, (int)length);
        ProtectedSlotHolder110.Call(stream);
        EbonyHolder.Call(stream);
        Spatula.Call(reader);
    } catch (Exception ex) {
        // On failure the error is passed on and the method returns the initial LaurelHolder.Data
        // value.
        InstanceHolder0375.Invoke(InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(278326), ex));
    } finally {
        // These calls close again what the try block already closed when it ran to the end, and
        // they are the only close when an exception cut it short.
        if (reader != null) reader.Close();
        if (stream != null) stream.Close();
    }
    return result;
    }
}
}

/*
 * Provides hashing, text encryption and decryption through StringExtensions.XorCipher, RSA
 * signature checks, Base64 JSON decoding and machine or user identifiers. Lengths, offsets, flags
 * and seeds are read from EmbeddedDataReader and EmbeddedStringReader, so the exact results depend
 * on that embedded data. GetMachineId walks WMI objects and hashes the serial it finds through
 * ComputeDigest, falling back to the machine name on any failure. DeserializeJson relies on
 * ApiConfig.Serializer for parsing.
 */
using System;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Net.Http;
using System.Management;
using System.Text;

//Class containing cryptographic methods
namespace App
{
    internal static class SecurityHelper
    {
        public static byte[] ComputeDigest(byte[] first, byte[] second)
        {
            using (var sha = SHA256.Create())
            {
                // The order of the inputs matters. For example, with a 3-byte first and a 2-byte
                // second, the buffer holds 5 bytes and second starts at index 3. Swapping the
                // inputs gives a different hash.
                byte[] combined = new byte[first.Length + second.Length];
                Buffer.BlockCopy(first, 0, combined, 0, first.Length);
                Buffer.BlockCopy(second, 0, combined, first.Length, second.Length);
                return sha.ComputeHash(combined);
            }
        }

        public static string DecryptText(string key, string text)
        {
            if (String.IsNullOrEmpty(key))
                return "";

            // The key must be at least the embedded minimum length. Substring still throws if an
            // offset plus its length runs past the end of the key.
            if (key.Length < EmbeddedDataReader.ReadInt32(54264))
                throw new ArgumentException("Invalid content. Too short.");

            String seed = String.Format(
                EmbeddedStringReader.ReadString(57037),
                key.Substring(EmbeddedDataReader.ReadInt32(54268), EmbeddedDataReader.ReadInt32(54272)),
                key.Substring(EmbeddedDataReader.ReadInt32(54276), EmbeddedDataReader.ReadInt32(54280)));

            // The seed is doubled to form the cipher key, and null text is treated as empty.
            return StringExtensions.XorCipher(text ?? "", String.Concat(seed, seed), EmbeddedDataReader.ReadInt32(54284) != 0, EmbeddedDataReader.ReadInt32(54288) != 0) ?? "";
        }

        public static string EncryptText(string text)
        {
            // Null or empty text returns "" without calling the cipher.
            if (String.IsNullOrEmpty(text))
                return "";

            // There is no key parameter here. The seed is a fixed embedded string, doubled just as
            // in DecryptText.
            String seed = EmbeddedStringReader.ReadString(136290);
            String key = String.Concat(seed, seed);
            return StringExtensions.XorCipher(text, key, EmbeddedDataReader.ReadInt32(54292) != 0, EmbeddedDataReader.ReadInt32(54296) != 0);
        }

        // Verifies the RSA signature of the data with the given public key.
        public static bool VerifySignature(string data, string signature, string publicKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                // This call is outside the try, so a malformed key throws to the caller. A bad
                // Base64 signature throws FormatException, which is not caught either.
                rsa.FromXmlString(publicKey);

                try
                {
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(data), new SHA256CryptoServiceProvider(), Convert.FromBase64String(signature));
                }
                catch (CryptographicException ex)
                {
                    Console.WriteLine(ex.Message);
                    // After logging, the result comes from an embedded flag rather than from the
                    // check itself.
                    return EmbeddedDataReader.ReadInt32(54300) != 0;
                }
            }
        }

        internal static T DeserializeJson<T>(string text)
        {
            // The text is Base64-decoded to JSON before it is deserialized to T.
            String json = StringExtensions.FromBase64(text, EmbeddedDataReader.ReadInt32(54304) != 0);
            return ApiConfig.Serializer.Deserialize<T>(json);
        }

        internal static string GetMachineId()
        {
            try
            {
                // An empty result yields null, so the next call throws and control falls to the
                // catch.
                ManagementObject root = GetFirstManagementObject(new ManagementObjectSearcher(EmbeddedStringReader.ReadString(136379), EmbeddedStringReader.ReadString(136484)).Get());
                ManagementObject related = GetFirstManagementObject(root.GetRelated(EmbeddedStringReader.ReadString(136507)));
                ManagementObject target = GetFirstManagementObject(related.GetRelated(EmbeddedStringReader.ReadString(136546)));
                String serial = target[EmbeddedStringReader.ReadString(136577)].ToString().Trim()
                    .Replace(EmbeddedStringReader.ReadString(62792), "")
                    .Replace(EmbeddedStringReader.ReadString(1299), "");
                // BitConverter writes hyphen-separated hex pairs; bytes 0x0A, 0xFF give "0A-FF". A
                // 32-byte SHA-256 hash gives 95 characters.
                return BitConverter.ToString(ComputeDigest(Encoding.ASCII.GetBytes(serial), Convert.FromBase64String(EmbeddedStringReader.ReadString(136602))));
            }
            catch (Exception)
            {
                // Any failure returns the encrypted machine name instead, which has a different
                // format from the hex digest.
                return StringExtensions.EncryptText(Environment.MachineName, "", "");
            }
        }

        internal static string GetSystemIdentifier()
        {
            // The new char[n] array holds n '\0' characters, so TrimEnd strips trailing nulls.
            // When n is 0, TrimEnd strips trailing whitespace instead. The formatted text is
            // uppercased last.
            return String.Format(
                EmbeddedStringReader.ReadString(136691),
                Environment.MachineName.TrimEnd(new char[EmbeddedDataReader.ReadInt32(54308)]),
                Environment.UserName.TrimEnd(new char[EmbeddedDataReader.ReadInt32(54312)])).ToUpper();
        }

        /// <summary>
        /// Returns the first item or null when the collection is empty. The collection is not
        /// disposed here.
        /// </summary>
        internal static ManagementObject GetFirstManagementObject(ManagementObjectCollection collection)
        {
            foreach (ManagementObject item in collection)
            {
                return item;
            }
            return null;
        }
    }
}

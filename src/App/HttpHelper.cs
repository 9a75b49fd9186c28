/*
 * Sends a request body and reads the response over HttpWebRequest, and transforms strings with a
 * key through a layered cipher whose offsets come from embedded data readers.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace App {
    internal static partial class HttpHelper {
        /// <summary>
        /// With a null or empty body, nothing is written and ContentLength is left unset. Otherwise
        /// ContentLength is the UTF-8 byte count, which matches what a default StreamWriter writes.
        /// The writer is disposed before GetResponse, so the request stream is closed first.
        /// </summary>
        public static string WriteBodyAndReadResponse ( HttpWebRequest request, string body ) {
            if ( !string.IsNullOrEmpty ( body ) ) {
                byte [ ] bodyBytes = Encoding.UTF8.GetBytes ( body );
                request.ContentLength = bodyBytes.Length;
                StreamWriter writer = new StreamWriter ( request.GetRequestStream ( ) );
                try {
                    writer.Write ( body );
                }
                finally {
                    if ( writer != null ) {
                        writer.Dispose ( );
                    }
                }
            }
            // Blocks until the response arrives and returns its whole body as one string.
            StreamReader reader = new StreamReader ( ( ( HttpWebResponse ) request.GetResponse ( ) ).GetResponseStream ( ) );
            try {
                return reader.ReadToEnd ( );
            }
            finally {
                if ( reader != null ) {
                    reader.Dispose ( );
                }
            }
        }
        internal static string BuildSignedUrl ( string value, string key, bool encrypt = false, bool decrypt = false ) {
            // A null or empty value returns "" before the key is used.
            if ( string.IsNullOrEmpty ( value ) ) {
                return "";
            }
            // The key is rewritten first, and a and b are both derived from the rewritten key, so
            // one key always yields the same a and b.
            key = key.Replace ( EmbeddedStringReader.ReadString ( 14807 ),
                StringExtensions.EncryptText ( StringExtensions.ToBase64 ( string.Concat ( key, key.Substring ( EmbeddedDataReader.ReadInt32 ( 72804 ) ) ) ).ToLowerInvariant ( ).Substring ( EmbeddedDataReader.ReadInt32 ( 72808 ) ), "", "" ) );
            string a = StringExtensions.ToBase64 ( StringExtensions.EncryptText ( key, "", "" ) ).Substring ( EmbeddedDataReader.ReadInt32 ( 72812 ), EmbeddedDataReader.ReadInt32 ( 72816 ) );
            string b = StringExtensions.EncryptText ( a, key, key ).Substring ( EmbeddedDataReader.ReadInt32 ( 72820 ), EmbeddedDataReader.ReadInt32 ( 72824 ) );
            // The steps mirror each other: decrypting removes the outer layer with a and b before
            // the XOR step, while encrypting applies XOR first and the outer layer last.
            if ( decrypt ) {
                value = StringExtensions.Decrypt ( value, a, b );
            }
            value = StringExtensions.XorCipher ( value, key, encrypt, decrypt );
            if ( encrypt ) {
                value = StringExtensions.Encrypt ( value, a, b );
            }
            return value;
        }
        internal static string ExecuteRequest ( string path, string query = null ) {
            return GetSubmittalFolderRecordName ( EmbeddedStringReader.ReadString ( 140649 ), path, query, null, null, ServiceHolder018.Payload );
        }
    }
}

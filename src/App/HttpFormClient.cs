using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace App
{
    // Helper class to abstract away the retrieval of responses
    internal static class HttpFormClient
    {
        /// <summary>
        /// Sends a request to a URL address and saves the response to a file
        /// </summary>
        /// <param name="siteUrl">The base address of the site</param>
        /// <param name="relativePath">The path of the resource below the site</param>
        /// <param name="query">Query appended to the address</param>
        /// <param name="data">Parameters appended to the address</param>
        /// <param name="credentials">Credentials to use, the default ones if not given</param>
        /// <param name="targetFolder">Folder to save the response in</param>
        /// <returns>Path of the saved file</returns>
        public static string SendRequest(string siteUrl, string relativePath, string query, Dictionary<string, string> data = null, NetworkCredential credentials = null, string targetFolder = null)
        {
            var separator = EmbeddedStringReader.ReadString(59972);
            if (siteUrl.EndsWith(separator, StringComparison.OrdinalIgnoreCase))
            {
                siteUrl = siteUrl.Substring(0, siteUrl.Length - separator.Length);
            }

            var prefix = EmbeddedStringReader.ReadString(14077);
            if (!relativePath.StartsWith(prefix)) relativePath = string.Concat(prefix, relativePath);

            var address = string.Format(EmbeddedStringReader.ReadString(59999), siteUrl, separator, relativePath, query);

            if (data != null && data.Any())
            {
                address = string.Concat(address, string.Join("", data.Select(p => string.Concat(EmbeddedStringReader.ReadString(100529), p.Key, EmbeddedStringReader.ReadString(60337), Uri.EscapeDataString(p.Value ?? "")))));
            }

            var request = (HttpWebRequest)WebRequest.Create(address);
            request.PreAuthenticate = true;
            request.Credentials = credentials ?? CredentialCache.DefaultNetworkCredentials;
            string file_path;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                var filename = (response.Headers[EmbeddedStringReader.ReadString(60084)] ?? "")
                    .Replace(EmbeddedStringReader.ReadString(60123), "")
                    .Replace(EmbeddedStringReader.ReadString(60166), "");

                filename = Path.GetFileName(filename.Trim());
                if (filename == "." || filename == "..") filename = "";

                if (string.IsNullOrWhiteSpace(filename)) filename = EmbeddedStringReader.ReadString(60169);

                file_path = Path.Combine(targetFolder ?? Path.GetTempPath(), filename);
                using (var stream = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(stream);
                    File.WriteAllBytes(file_path, stream.ToArray());
                }
            }
            return file_path;
        }
    }
}

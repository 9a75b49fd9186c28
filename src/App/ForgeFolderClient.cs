/*
 * Queries a remote service for a single item and grades it with an integer code. GetFirstItem
 * issues a request built from a project id and an item id, and returns the first entry parsed from
 * the response. ValidateItem chains up to three checks, and each can end it early: the first
 * entry's file type, then, optionally, a value read back by FetchItemData, then a status read from
 * a second request. Any exception along the way becomes one fixed code. FetchItemData and that
 * second request share the same method string, URL pattern and response walk, and differ only in
 * the body built by BuildFetchRequestBody or BuildValidateRequestBody.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace App
{
    internal sealed class ForgeFolderClient : ForgeConnectionBase
    {
        public ForgeFolderClient(ClientSettings settings) : base(settings)
        {

        }

        public FileEntry GetFirstItem(string projectId, string itemId)
        {
            // The URL puts projectId and itemId into a format string in that order.
            // ServiceHolder018.Payload takes the last argument, the slot where ValidateItem passes
            // its request body.
            HttpWebRequest httpWebRequest = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), string.Format(EmbeddedStringReader.ReadString(272490), projectId, itemId), null, null, null, ServiceHolder018.Payload);

            // A stored integer decides whether decompression is configured, and any nonzero value
            // turns it on.
            HttpExtensions.ConfigureDecompression(httpWebRequest, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73404) != 0);

            var responseContent = HttpHelper.WriteBodyAndReadResponse(httpWebRequest, CurrentName.Name);

            var folderList = new FolderListResponse3();
            folderList.ParseItems(responseContent);
            // When the parsed list is empty, FirstOrDefault returns the default value, and
            // ValidateItem dereferences that result directly.
            return folderList.Items.FirstOrDefault();
        }

        /// <summary>
        /// Returns one of five embedded integer codes: wrong file type, data already at an accepted
        /// value, accepted status, any other status, or failure. The failure code also covers
        /// network and parse errors, because the catch absorbs every exception.
        /// </summary>
        public int ValidateItem(string projectId, string itemId, bool checkData)
        {
            object status = null;
            try
            {
                // A null first item throws here, so it is reported through the catch's code rather
                // than the type-mismatch code.
                if (GetFirstItem(projectId, itemId).FileType != EmbeddedStringReader.ReadString(14271))
                {
                    return EmbeddedDataReader.ReadInt32(73408);
                }

                // The extra fetch runs only when checkData is true. It ends the check only if the
                // returned value's text matches one of two strings, and a null value falls through
                // to the status request.
                if (checkData)
                {
                    object itemData = FetchItemData(projectId, itemId);
                    if (itemData != null)
                    {
                        if (itemData.ToString() == EmbeddedStringReader.ReadString(272551) || itemData.ToString() == EmbeddedStringReader.ReadString(272572))
                        {
                            return EmbeddedDataReader.ReadInt32(73412);
                        }
                    }
                }

                string url = string.Format(EmbeddedStringReader.ReadString(271773), projectId);
                string body = BuildValidateRequestBody(itemId);

                // Uses the same method string and URL pattern as FetchItemData; only the body
                // differs.
                HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), url, null, null, EmbeddedStringReader.ReadString(271932), body);

                HttpExtensions.ConfigureDecompression(request, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73416) != 0);

                string result = HttpHelper.WriteBodyAndReadResponse(request, body);

                Dictionary<string, object> values = JsonSerializer.Deserialize<Dictionary<string, object>>(result);

                // TryGetValue leaves status null when the top-level key is missing, and the
                // ToString call below then throws into the catch.
                values.TryGetValue(EmbeddedStringReader.ReadString(59059), out status);
                if (status != null)
                {
                    // Descends through the key just checked and then a second key before reading
                    // the status field, the same walk FetchItemData uses.
                    values = HttpExtensions.ToDictionaryAtPath(values, EmbeddedStringReader.ReadString(59059));
                    values = HttpExtensions.ToDictionaryAtPath(values, EmbeddedStringReader.ReadString(272088));
                    values.TryGetValue(EmbeddedStringReader.ReadString(272589), out status);
                }

                // The second accepted string is the same one the data check above accepts.
                if (status.ToString() == EmbeddedStringReader.ReadString(272602) || status.ToString() == EmbeddedStringReader.ReadString(272572))
                {
                    return EmbeddedDataReader.ReadInt32(73420);
                }

                return EmbeddedDataReader.ReadInt32(73424);
            }
            catch
            {
                return EmbeddedDataReader.ReadInt32(73428);
            }
        }

        /// <summary>
        /// Returns the nested field, or null when the top-level key is absent. If only the final
        /// key is missing, TryGetValue also sets data back to null.
        /// </summary>
        internal object FetchItemData(string projectId, string itemId)
        {
            string url = string.Format(EmbeddedStringReader.ReadString(271773), projectId);
            string body = BuildFetchRequestBody(itemId);

            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), url, null, null, EmbeddedStringReader.ReadString(271932), body);

            HttpExtensions.ConfigureDecompression(request, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73432) != 0);

            string result = HttpHelper.WriteBodyAndReadResponse(request, body);

            Dictionary<string, object> values = JsonSerializer.Deserialize<Dictionary<string, object>>(result);

            object data = null;
            values.TryGetValue(EmbeddedStringReader.ReadString(59059), out data);
            if (data != null)
            {
                values = HttpExtensions.ToDictionaryAtPath(values, EmbeddedStringReader.ReadString(59059));
                values = HttpExtensions.ToDictionaryAtPath(values, EmbeddedStringReader.ReadString(272088));
                values.TryGetValue(EmbeddedStringReader.ReadString(272589), out data);
            }
            return data;
        }

        /// <summary>
        /// Concatenates itemId between a fixed prefix and a fixed suffix, so the id appears
        /// verbatim inside the body.
        /// </summary>
        private static string BuildFetchRequestBody(string itemId)
        {
            return string.Concat(EmbeddedStringReader.ReadString(272621), itemId, EmbeddedStringReader.ReadString(273859));
        }

        /// <summary>
        /// Has the same shape as BuildFetchRequestBody but different fragments, which gives
        /// ValidateItem a distinct request against the same URL.
        /// </summary>
        private static string BuildValidateRequestBody(string itemId)
        {
            return string.Concat(EmbeddedStringReader.ReadString(274099), itemId, EmbeddedStringReader.ReadString(275357));
        }
    }
}

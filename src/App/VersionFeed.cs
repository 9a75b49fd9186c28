/*
 * Turns a JSON response into a list of FileItemInfo entries for one channel. LoadVersions
 * deserializes the text with JavaScriptSerializer, looks up a primary and a fallback section in
 * the root object, and turns each section into an array of dictionaries, wrapping a lone object
 * when needed. CheckVersions screens each candidate array by building partial items and testing
 * them with IsValidVersion. The first section that passes goes to ProcessJObject, which maps every
 * entry through ToVersionItem and CreateLink into Versions. RawJsonResponse and Versions are the
 * state a load writes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
namespace App
{
    /// <summary>
    /// Reads a JSON response and maps its entries to version items.
    /// </summary>
    internal sealed class VersionFeed
    {
        /// <summary>
        /// Holds the last non-blank text passed to LoadVersions; a blank call leaves it unchanged.
        /// </summary>
        public string RawJsonResponse { get; set; }
        /// <summary>
        /// Null until the first non-blank load; each such load resets it to an empty list, so it
        /// stays empty when neither section passes CheckVersions.
        /// </summary>
        public List<FileItemInfo> Versions { get; set; }

        /// <summary>
        /// Parses the JSON response; the primary section is tried first, then the fallback section.
        /// </summary>
        internal void LoadVersions(string jsonResponse, string channel)
        {
            // Blank input returns before any state is touched, so RawJsonResponse and Versions
            // keep the values from the previous load.
            if (string.IsNullOrWhiteSpace(jsonResponse)) return;

            RawJsonResponse = jsonResponse;
            Versions = new List<FileItemInfo>();

            var ser = new JavaScriptSerializer();
            // JavaScriptSerializer yields nested objects as dictionaries and arrays as ArrayList,
            // which the type checks below rely on.
            var root = ser.Deserialize<Dictionary<string, object>>(jsonResponse);

            object versionRaw = null;
            object snapshotRaw = null;

            // A missing key makes the indexer throw; the empty catch leaves the section null, so
            // the code moves on to the next section.
            try { versionRaw = root[EmbeddedStringReader.ReadString(59059)]; } catch { }
            try { snapshotRaw = root[EmbeddedStringReader.ReadString(270968)]; } catch { }

            Dictionary<string, object>[] nodes = null;

            // Primary section
            if (versionRaw != null)
            {
                if (versionRaw is ArrayList)
                {
                    // Serializing and deserializing again converts the untyped ArrayList into a
                    // typed array of dictionaries in one step.
                    var arr = ser.Deserialize<Dictionary<string, object>[]>(
                              ser.Serialize(versionRaw));
                    if (CheckVersions(arr))
                    {
                        nodes = arr.ToArray();
                        if (nodes != null) ProcessJObject(nodes, channel);
                        // Returning here means the fallback section is never read once the primary
                        // one passes.
                        return;
                    }
                }
                else
                {
                    // A section holding a single object is converted the same way and placed into
                    // an array whose length and slot come from stored integers, so it can go
                    // through the same check as an array.
                    var single = ser.Deserialize<Dictionary<string, object>>(ser.Serialize(versionRaw));
                    var wrapped = new Dictionary<string, object>[EmbeddedDataReader.ReadInt32(72908)];
                    wrapped[EmbeddedDataReader.ReadInt32(72912)] = single;
                    if (CheckVersions(wrapped))
                    {
                        nodes = wrapped;
                        if (nodes != null) ProcessJObject(nodes, channel);
                        return;
                    }
                }
            }

            // Fallback section
            if (snapshotRaw != null)
            {
                // Same handling as the primary section. It is reached when the primary section is
                // absent or fails CheckVersions; if this one also fails, Versions is left as the
                // empty list set above.
                if (snapshotRaw is ArrayList)
                {
                    var arr = ser.Deserialize<Dictionary<string, object>[]>(
                              ser.Serialize(snapshotRaw));
                    if (CheckVersions(arr))
                    {
                        nodes = arr.ToArray();
                        if (nodes != null) ProcessJObject(nodes, channel);
                        return;
                    }
                }
                else
                {
                    var single = ser.Deserialize<Dictionary<string, object>>(ser.Serialize(snapshotRaw));
                    var wrapped = new Dictionary<string, object>[EmbeddedDataReader.ReadInt32(72916)];
                    wrapped[EmbeddedDataReader.ReadInt32(72920)] = single;
                    if (CheckVersions(wrapped))
                    {
                        nodes = wrapped;
                        if (nodes != null) ProcessJObject(nodes, channel);
                        return;
                    }
                }
            }
        }

        // ---- Core processing ----------------------------------------------------
        private void ProcessJObject(Dictionary<string, object>[] saTopLevelItems, string channel)
        {
            // Replaces Versions wholesale, keeping the order of the input array and giving every
            // item the same channel.
            Versions = saTopLevelItems
                       .Select(item => ToVersionItem(item, channel))
                       .ToList();
        }

        /// <summary>
        /// Works on throwaway items that carry only the field CreateVersionItem sets, so the full
        /// mapping runs only for the accepted section.
        /// </summary>
        private bool CheckVersions(Dictionary<string, object>[] saTopLevelItems)
        {
            var top = saTopLevelItems
                      .Select(CreateVersionItem)
                      .ToList();

            if (top != null)
            {
                // If at least one entry is accepted by IsValidVersion, the result is the flag read
                // from the first stored integer below; otherwise it is the flag read from the
                // second.
                if (top.Where(IsValidVersion).FirstOrDefault() != null)
                    return EmbeddedDataReader.ReadInt32(72924) != 0;
            }
            return EmbeddedDataReader.ReadInt32(72928) != 0;
        }

        // ---- Helpers -------------------------------------------------------------
        private static FileItemInfo CreateVersionItem(Dictionary<string, object> item)
        {
            var version = new FileItemInfo();
            // Sets the same field from the same key that ToVersionItem uses, so the screening test
            // sees the value the final item will carry.
            SingletonHolder0444.Invoke(version, HttpExtensions.GetValue<string>(item, EmbeddedStringReader.ReadString(82932)));
            return version;
        }

        private static bool IsValidVersion(FileItemInfo version)
        {
            // An item passes only when the value read back through Holder762 matches a stored
            // string under StringMatcher.Equals2.
            return StringMatcher.Equals2(Holder762.Invoke(version), EmbeddedStringReader.ReadString(275949));
        }

        private static FileItemInfo ToVersionItem(Dictionary<string, object> item, string channel)
        {
            var version = new FileItemInfo();
            // Keeps the whole entry as JSON text alongside the mapped fields.
            ProtectedSlotHolder074.Invoke(version, new JavaScriptSerializer().Serialize(item));
            Inkwell.Invoke(version, HttpExtensions.GetValue<string>(
                HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(291657)),
                EmbeddedStringReader.ReadString(271747)));
            SingletonHolder0444.Invoke(version, HttpExtensions.GetValue<string>(item, EmbeddedStringReader.ReadString(82932)));
            SingletonHolder0594.Invoke(version, HttpExtensions.GetValue<string>(item, EmbeddedStringReader.ReadString(106927)));
            DefaultHolder58.Invoke(version, HttpExtensions.GetValue<string>(
                HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(291780)),
                EmbeddedStringReader.ReadString(82932)));

            // The nested node is resolved once and reused for every field read below.
            var fileNode = HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(272088));
            SingletonHolder74.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(55324)));
            Cable.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(82267)));
            // This value and the one read at the second InstanceHolder0633 call pass through
            // InstanceHolder0633 before being stored, unlike the other fields of this node.
            SharedHolder69.Invoke(version, InstanceHolder0633.Invoke(
                HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(291678))));
            ValueSlot1.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(291699)));
            Atoll.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(292119)));
            ValueSlot2.Invoke(version, InstanceHolder0633.Invoke(
                HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(291724))));
            ProtectedSlotHolder071.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(292148)));
            ValueSlot3.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(292185)));
            // The only field of the entry read as an int rather than a string.
            DatabaseHolder.Invoke(version, HttpExtensions.GetValue<int>(fileNode, EmbeddedStringReader.ReadString(292619)));
            SharedHolder683.Invoke(version, HttpExtensions.GetValue<string>(fileNode, EmbeddedStringReader.ReadString(292226)));

            // Resolved once, like the file node, and shared by the five field reads that follow.
            var statusNode = HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(291872));
            Factory.Invoke(version, HttpExtensions.GetValue<string>(statusNode, EmbeddedStringReader.ReadString(292646)));
            XenonProvider.Invoke(version, HttpExtensions.GetValue<string>(statusNode, EmbeddedStringReader.ReadString(292671)));
            StaticHolder85.Invoke(version, HttpExtensions.GetValue<string>(statusNode, EmbeddedStringReader.ReadString(292702)));
            TunnelHolder.Invoke(version, HttpExtensions.GetValue<string>(statusNode, EmbeddedStringReader.ReadString(292731)));
            StaticHolder29.Invoke(version, HttpExtensions.GetValue<string>(statusNode, EmbeddedStringReader.ReadString(292754)));

            // The channel comes from the caller, not from the JSON, so every item in one load
            // shares it.
            InstanceHolder782.Invoke(version, channel);

            // Each link takes a pair of stored path keys: one for the node holding its two
            // identifying fields, and one for the node holding its name.
            StaticHolder40.Invoke(version, CreateLink(item, 292795, 292842));
            Yarrow.Invoke(version, CreateLink(item, 292907, 292968));
            ConstantHolder1172.Invoke(version, CreateLink(item, 293055, 293114));
            ConstantHolder88.Invoke(version, CreateLink(item, 293199, 293252));
            return version;
        }

        private static ResourceLink CreateLink(Dictionary<string, object> item, int idPathKey, int namePathKey)
        {
            var link = new ResourceLink();
            var idNode = HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(idPathKey));
            // Reads the same two keys that ToVersionItem reads from the top level of the entry,
            // but here from the node at the first path.
            InstanceHolder110.Invoke(link, HttpExtensions.GetValue<string>(idNode, EmbeddedStringReader.ReadString(106927)));
            SingletonHolder0534.Invoke(link, HttpExtensions.GetValue<string>(idNode, EmbeddedStringReader.ReadString(82932)));
            // The name uses the same key that ToVersionItem uses for its first field read from a
            // nested node.
            Slot96.Invoke(link, HttpExtensions.GetValue<string>(
                HttpExtensions.ToDictionaryAtPath(item, EmbeddedStringReader.ReadString(namePathKey)),
                EmbeddedStringReader.ReadString(271747)));
            return link;
        }
    }
}

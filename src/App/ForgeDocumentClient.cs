/*
 * Fetches a single file item from a remote service in three ways: directly by item id, by folder
 * lookup, or by filter lookup. Each public method builds an HttpWebRequest with HttpHelper, sets
 * decompression from a flag stored in embedded data, sends the request and reads the response as a
 * string. It then loads the response into a fresh VersionFeed and returns the first entry that
 * ServiceHolder007.Execute yields for that feed. The two private builders assemble the request
 * bodies for the folder and filter lookups as nested nodes and serialize them with
 * ForgeConnectionBase.JsonSerializer; they share no state, so the methods can be called in any
 * order.
 */
using System.Net;
using System.Linq;

namespace App
{
    /// <summary>
    /// Keeps no fields of its own; all connection settings pass to ForgeConnectionBase, and
    /// ConstantHolder1022.Invoke(this) reads per-instance data for each request's decompression
    /// setup.
    /// </summary>
    internal sealed class ForgeDocumentClient : ForgeConnectionBase
    {
        public ForgeDocumentClient(ClientSettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Sends no body of its own: both body-related arguments to CreateRequest are null. The URL
        /// comes from an embedded format filled with projectType and itemId. Returns null when the
        /// feed yields no entries, because FirstOrDefault gives the default for an empty sequence.
        /// </summary>
        public FileItemInfo GetFirstItem(string projectType, string itemId)
        {
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), Peak.Invoke(EmbeddedStringReader.ReadString(275692), projectType, itemId), null, null, null, ServiceHolder018.Payload);
            // The flag is read from embedded data and tested against zero, so any nonzero stored
            // value turns it on; each public method reads its own offset, so the setting can
            // differ between them.
            HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Invoke(this), EmbeddedDataReader.ReadInt32(73444) != 0);
            string resp = HttpHelper.WriteBodyAndReadResponse(request, CurrentName.Name);

            VersionFeed feed = new VersionFeed();
            // Passes CurrentName.Name as the feed's second argument, the same value handed to
            // WriteBodyAndReadResponse above, whereas the folder and filter methods pass folderId
            // here.
            feed.LoadVersions(resp, CurrentName.Name);
            return ServiceHolder007.Execute(feed).FirstOrDefault();
        }

        /// <summary>
        /// projectType is used twice: as text inside the URL, and converted by
        /// SingletonHolder1012.Invoke into a ProjectType for the body builder. Returns null when no
        /// entry comes back.
        /// </summary>
        public FileItemInfo GetFirstItemInFolder(string userId, string projectType, string folderId, string itemName)
        {
            string body = BuildFolderRequestBody(userId, folderId, itemName, SingletonHolder1012.Invoke(projectType));
            // Passes the same embedded string in two argument positions, and the built body as the
            // last argument; the body is also given to WriteBodyAndReadResponse below.
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(275759), projectType), null, EmbeddedStringReader.ReadString(271932), EmbeddedStringReader.ReadString(271932), body);
            HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Invoke(this), EmbeddedDataReader.ReadInt32(73448) != 0);
            string resp = HttpHelper.WriteBodyAndReadResponse(request, body);

            VersionFeed feed = new VersionFeed();
            feed.LoadVersions(resp, folderId);
            return ServiceHolder007.Execute(feed).FirstOrDefault();
        }

        /// <summary>
        /// Same flow as GetFirstItemInFolder, but the body comes from BuildFilterRequestBody, and
        /// useAlternateType changes the extension type written into it.
        /// </summary>
        public FileItemInfo GetFirstItemWithFilter(string userId, string projectType, string folderId, string filterValue, string itemName, bool useAlternateType)
        {
            // The serialized body goes through HolderBoth20.Execute with two embedded strings
            // before sending, so the bytes sent can differ from what BuildFilterRequestBody
            // produced.
            string body = HolderBoth20.Execute(BuildFilterRequestBody(userId, filterValue, itemName, SingletonHolder1012.Invoke(projectType), useAlternateType), EmbeddedStringReader.ReadString(275812), EmbeddedStringReader.ReadString(100529));
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(275825), projectType), null, EmbeddedStringReader.ReadString(271932), EmbeddedStringReader.ReadString(271932), body);
            HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Invoke(this), EmbeddedDataReader.ReadInt32(73452) != 0);
            string resp = HttpHelper.WriteBodyAndReadResponse(request, body);

            VersionFeed feed = new VersionFeed();
            feed.LoadVersions(resp, folderId);
            return ServiceHolder007.Execute(feed).FirstOrDefault();
        }

        /// <summary>
        /// Builds the body tree bottom-up: each node is created by StateHolder48.Invoke, filled
        /// through InstanceHolder0442.Execute(node, key, value), then attached to its parent, so a
        /// child must be complete before it is attached. Keys and fixed values all come from
        /// EmbeddedStringReader.
        /// </summary>
        private static string BuildFolderRequestBody(string userId, string folderId, string itemName, Talnelia.Bim360.Forge.ProjectType projectType)
        {
            var root = StateHolder48.Invoke();

            var header = StateHolder48.Invoke();
            InstanceHolder0442.Execute(header, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Execute(root, EmbeddedStringReader.ReadString(272034), header);

            var data = StateHolder48.Invoke();
            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275884));

            var dataAttributes = StateHolder48.Invoke();
            InstanceHolder0442.Execute(dataAttributes, EmbeddedStringReader.ReadString(82267), userId);
            var dataExtension = StateHolder48.Invoke();
            // The extension type is an embedded prefix combined by InstanceHolder11.Invoke with
            // the project type's name, e.g. the prefix plus the name returned by
            // GetProjectTypeName.
            InstanceHolder0442.Execute(dataExtension, EmbeddedStringReader.ReadString(82932), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(275895), ForgeConnectionBase.GetProjectTypeName(projectType)));
            InstanceHolder0442.Execute(dataExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Execute(dataAttributes, EmbeddedStringReader.ReadString(272109), dataExtension);
            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(272088), dataAttributes);

            var dataRelationships = StateHolder48.Invoke();

            var firstRelation = StateHolder48.Invoke();
            var firstRelationData = StateHolder48.Invoke();
            InstanceHolder0442.Execute(firstRelationData, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275949));
            // This relation points at a fixed type/id pair; the included item below uses the same
            // two strings, which ties the reference to that included entry.
            InstanceHolder0442.Execute(firstRelationData, EmbeddedStringReader.ReadString(106927), EmbeddedStringReader.ReadString(11112));
            InstanceHolder0442.Execute(firstRelation, EmbeddedStringReader.ReadString(59059), firstRelationData);
            InstanceHolder0442.Execute(dataRelationships, EmbeddedStringReader.ReadString(275942), firstRelation);

            var folderRelation = StateHolder48.Invoke();
            var folderRelationData = StateHolder48.Invoke();
            InstanceHolder0442.Execute(folderRelationData, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            // The caller's folderId is the only caller value in the relationships; the other
            // relation uses fixed embedded values.
            InstanceHolder0442.Execute(folderRelationData, EmbeddedStringReader.ReadString(106927), folderId);
            InstanceHolder0442.Execute(folderRelation, EmbeddedStringReader.ReadString(59059), folderRelationData);
            InstanceHolder0442.Execute(dataRelationships, EmbeddedStringReader.ReadString(272332), folderRelation);

            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(272210), dataRelationships);
            InstanceHolder0442.Execute(root, EmbeddedStringReader.ReadString(59059), data);

            // The included section is a collection made by InstanceHolder0155.Invoke;
            // InstanceHolder0023.Execute adds exactly one item to it.
            var included = InstanceHolder0155.Invoke();
            var includedItem = StateHolder48.Invoke();
            InstanceHolder0442.Execute(includedItem, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275949));
            InstanceHolder0442.Execute(includedItem, EmbeddedStringReader.ReadString(106927), EmbeddedStringReader.ReadString(11112));

            var itemAttributes = StateHolder48.Invoke();
            // userId is stored under a different key here than in the data attributes above (82267
            // versus 55324), so the two nodes do not share an attribute layout.
            InstanceHolder0442.Execute(itemAttributes, EmbeddedStringReader.ReadString(55324), userId);
            var itemExtension = StateHolder48.Invoke();
            InstanceHolder0442.Execute(itemExtension, EmbeddedStringReader.ReadString(82932), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(275966), ForgeConnectionBase.GetProjectTypeName(projectType)));
            InstanceHolder0442.Execute(itemExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Execute(itemAttributes, EmbeddedStringReader.ReadString(272109), itemExtension);
            InstanceHolder0442.Execute(includedItem, EmbeddedStringReader.ReadString(272088), itemAttributes);

            var itemRelationships = StateHolder48.Invoke();
            var storageRelation = StateHolder48.Invoke();
            var storageRelationData = StateHolder48.Invoke();
            InstanceHolder0442.Execute(storageRelationData, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275677));
            // itemName is placed as the id of the storage relation, not as a plain attribute.
            InstanceHolder0442.Execute(storageRelationData, EmbeddedStringReader.ReadString(106927), itemName);
            InstanceHolder0442.Execute(storageRelation, EmbeddedStringReader.ReadString(59059), storageRelationData);
            InstanceHolder0442.Execute(itemRelationships, EmbeddedStringReader.ReadString(276019), storageRelation);
            InstanceHolder0442.Execute(includedItem, EmbeddedStringReader.ReadString(272210), itemRelationships);

            InstanceHolder0023.Execute(included, includedItem);
            InstanceHolder0442.Execute(root, EmbeddedStringReader.ReadString(270968), included);

            var a = root;
            return Mosaic2.Execute(ForgeConnectionBase.JsonSerializer, a);
        }

        /// <summary>
        /// Produces a single data node with no included section. Its data type is the one the
        /// folder body uses for its included item, and its filter relation reuses the folder body's
        /// data type, with filterValue as the id.
        /// </summary>
        private static string BuildFilterRequestBody(string userId, string filterValue, string itemName, Talnelia.Bim360.Forge.ProjectType projectType, bool useAlternateType)
        {
            var root = StateHolder48.Invoke();

            var header = StateHolder48.Invoke();
            InstanceHolder0442.Execute(header, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Execute(root, EmbeddedStringReader.ReadString(272034), header);

            var data = StateHolder48.Invoke();
            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275949));

            var dataAttributes = StateHolder48.Invoke();
            InstanceHolder0442.Execute(dataAttributes, EmbeddedStringReader.ReadString(55324), userId);
            var dataExtension = StateHolder48.Invoke();
            // With useAlternateType a fixed embedded type replaces the project-derived one, and
            // projectType then has no effect on the body.
            InstanceHolder0442.Execute(dataExtension, EmbeddedStringReader.ReadString(82932), useAlternateType ? EmbeddedStringReader.ReadString(276034) : InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(275966), ForgeConnectionBase.GetProjectTypeName(projectType)));
            InstanceHolder0442.Execute(dataExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Execute(dataAttributes, EmbeddedStringReader.ReadString(272109), dataExtension);
            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(272088), dataAttributes);

            var dataRelationships = StateHolder48.Invoke();

            var filterRelation = StateHolder48.Invoke();
            var filterRelationData = StateHolder48.Invoke();
            InstanceHolder0442.Execute(filterRelationData, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275884));
            InstanceHolder0442.Execute(filterRelationData, EmbeddedStringReader.ReadString(106927), filterValue);
            InstanceHolder0442.Execute(filterRelation, EmbeddedStringReader.ReadString(59059), filterRelationData);
            InstanceHolder0442.Execute(dataRelationships, EmbeddedStringReader.ReadString(276095), filterRelation);

            // This storage relation has the same type, id field and parent key as the one in the
            // folder body's included item.
            var storageRelation = StateHolder48.Invoke();
            var storageRelationData = StateHolder48.Invoke();
            InstanceHolder0442.Execute(storageRelationData, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(275677));
            InstanceHolder0442.Execute(storageRelationData, EmbeddedStringReader.ReadString(106927), itemName);
            InstanceHolder0442.Execute(storageRelation, EmbeddedStringReader.ReadString(59059), storageRelationData);
            InstanceHolder0442.Execute(dataRelationships, EmbeddedStringReader.ReadString(276019), storageRelation);

            InstanceHolder0442.Execute(data, EmbeddedStringReader.ReadString(272210), dataRelationships);
            InstanceHolder0442.Execute(root, EmbeddedStringReader.ReadString(59059), data);

            var a = root;
            return Mosaic2.Execute(ForgeConnectionBase.JsonSerializer, a);
        }
    }
}

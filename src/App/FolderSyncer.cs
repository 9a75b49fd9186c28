/*
 * Lists a remote folder's contents over HTTP/JSON into a Folder2 object, and creates storage
 * locations for new files. FetchItem sends one request built from a project id and an item id, and
 * returns the first folder parsed from the reply. SyncFolder pages through a folder's listing,
 * advancing an offset until the reply says no more pages remain. On each page, child folders are
 * filtered by name and attached, and items get their versions attached. CreateStorageLocation
 * picks one of two body builders by project type, sends the body and reads an id back. Every
 * request is built by HttpHelper.CreateRequest and configured by ConfigureDecompression before it
 * is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Talnelia.Bim360.Forge;
namespace App
{
    /// <summary>
    /// Holds no instance fields of its own; every call works from its arguments and from what
    /// ForgeConnectionBase exposes, such as the shared JsonSerializer.
    /// </summary>
    internal sealed class FolderSyncer : ForgeConnectionBase
    {
        public FolderSyncer(ClientSettings settings) : base(settings)
        {
        }
        /// <summary>
        /// Builds the URL from projectId and itemId, parses the reply with
        /// FolderListResponse2.LoadFolders, and returns FirstOrDefault of the parsed folders, so an
        /// empty listing yields null rather than an exception.
        /// </summary>
        public Folder2 FetchItem(string projectId, string itemId)
        {
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), Peak.Call(EmbeddedStringReader.ReadString(271306), projectId, itemId), null, null, null, ServiceHolder018.Payload);
            // The third argument is true only when the embedded integer is non-zero; the same
            // pattern recurs before every request in this class.
            HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Call(this), EmbeddedDataReader.ReadInt32(73348) != 0);
            string response = HttpHelper.WriteBodyAndReadResponse(request, CurrentName.Name);
            FolderListResponse2 folders = new FolderListResponse2();
            folders.LoadFolders(response, projectId);
            return Enumerable.FirstOrDefault<Folder2>((IEnumerable<Folder2>)SingletonHolder027.Invoke(folders));
        }
        /// <summary>
        /// A null fileExtensions turns off the extension check, and a null excludedNames turns off
        /// folder-name filtering. latestVersionOnly chooses between attaching one version per item
        /// and attaching all of them.
        /// </summary>
        public void SyncFolder(Folder2 folder, bool includeFolders = true, bool includeItems = true, bool latestVersionOnly = true, string[] fileExtensions = null, string[] excludedNames = null)
        {
            FilterContext filter = new FilterContext();
            filter.ExcludedNames = excludedNames;
            string typeFilter = "";
            string projectTypeName;
            // XOR makes the type filter apply only when exactly one of the two kinds is wanted.
            // With both flags true, or both false, typeFilter stays "" and the query is not
            // narrowed. Example: includeFolders=true and includeItems=false formats the first
            // template with the project type name.
            if (includeFolders ^ includeItems)
            {
                projectTypeName = ForgeConnectionBase.GetProjectTypeName(SingletonHolder1012.Call(SingletonHolder1063.Invoke(folder)));
                if (includeFolders)
                {
                    typeFilter = InstanceHolder11.Call(EmbeddedStringReader.ReadString(271371), projectTypeName);
                }
                else if (includeItems)
                {
                    typeFilter = InstanceHolder11.Call(EmbeddedStringReader.ReadString(271476), projectTypeName);
                }
            }
            // These two setup steps run once, before any page is fetched, and only for the kinds
            // requested. The per-page folder and item handling below is gated by the kinds found
            // in each reply, not by these flags.
            if (includeFolders)
            {
                InstanceHolder592.Invoke(folder, SingletonHolder712.Call());
            }
            if (includeItems)
            {
                ItemListAssigner.Invoke(folder, SingletonHolder1072.Call());
            }
            // The starting offset and the first value of hasMore both come from embedded data; if
            // the flag reads zero, the loop never runs and nothing is fetched.
            int pageOffset = EmbeddedDataReader.ReadInt32(73352);
            bool hasMore = (byte)EmbeddedDataReader.ReadInt32(73356) != 0;
            string responseJson;
            object value = null;
            while (hasMore)
            {
                // Each page's URL uses the folder's SingletonHolder1063 value, the same value
                // LoadFolders receives where FetchItem passes projectId, together with the folder
                // id. The query joins typeFilter with an offset term built from pageOffset.
                HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), Peak.Call(EmbeddedStringReader.ReadString(271577), SingletonHolder1063.Invoke(folder), FolderIdReader.Invoke(folder)), Aurora.Call(typeFilter, InstanceHolder11.Call(EmbeddedStringReader.ReadString(271660), pageOffset)), null, null, ServiceHolder018.Payload);
                HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Call(this), EmbeddedDataReader.ReadInt32(73360) != 0);
                responseJson = HttpHelper.WriteBodyAndReadResponse(request, CurrentName.Name);
                StaticHolder063.Invoke(ForgeConnectionBase.JsonSerializer.Deserialize<Dictionary<string, object>>(responseJson), EmbeddedStringReader.ReadString(271727), out value);
                // hasMore is recomputed from a string found at a nested path of the reply, by
                // comparing StringChecker's result, as 0 or 1, with an embedded integer.
                hasMore = (StringChecker.Call(HttpExtensions.GetValue<string>(HttpExtensions.ToDictionaryAtPath(value, EmbeddedStringReader.ReadString(271738)), EmbeddedStringReader.ReadString(271747))) ? 1 : 0) == EmbeddedDataReader.ReadInt32(73364);
                // The offset grows by a fixed embedded step on every page, whatever number of
                // entries the page actually held.
                pageOffset += EmbeddedDataReader.ReadInt32(73368);
                // The reply is deserialized a second time, and value is reused for the entry list.
                // If the lookup leaves value null, the method returns at once, so no further pages
                // are requested even when hasMore is true.
                StaticHolder063.Invoke(ForgeConnectionBase.JsonSerializer.Deserialize<Dictionary<string, object>>(responseJson), EmbeddedStringReader.ReadString(59059), out value);
                if (value == null)
                {
                    return;
                }
                // Collects the distinct kind strings on this page. Entries lacking the kind key
                // give null from ReadIdValue, and HasValue filters entries before the kinds are
                // compared below.
                IEnumerable<string> kinds = Enumerable.Distinct<string>(Enumerable.Where<string>(Enumerable.Select<Dictionary<string, object>, string>(Enumerable.Select<object, Dictionary<string, object>>((IEnumerable<object>)ObjectSequence.Invoke(ArrayListCast.Cast(value)), DelegateCache.ConvertToDictionary ?? (DelegateCache.ConvertToDictionary = new Func<object, Dictionary<string, object>>(DelegateCache.Shared.AsDictionary))), DelegateCache.SelectId ?? (DelegateCache.SelectId = new Func<Dictionary<string, object>, string>(DelegateCache.Shared.ReadIdValue))), DelegateCache.HasValue ?? (DelegateCache.HasValue = new Func<string, bool>(DelegateCache.Shared.IsEmptyString))));
                // A page can hold both folders and items, so this branch and the version branch
                // below are independent and may both run for the same page.
                if (Enumerable.Any<string>(kinds, DelegateCache.IsFolderKind ?? (DelegateCache.IsFolderKind = new Func<string, bool>(DelegateCache.Shared.IsFolderName))))
                {
                    FolderListResponse2 folderList = new FolderListResponse2();
                    folderList.LoadFolders(responseJson, SingletonHolder1063.Invoke(folder));
                    // When the first excluded name equals an embedded marker string, the names
                    // after it, past an embedded skip count, are applied one at a time through
                    // NameMatcher. Otherwise the whole array goes through IsNotExcluded.
                    if (filter.ExcludedNames != null)
                    {
                        if (StringMatcher.Equals2(StaticHolder52.Invoke(filter.ExcludedNames[EmbeddedDataReader.ReadInt32(73372)]), EmbeddedStringReader.ReadString(271756)))
                        {
                            // For each remaining name, the folders matching that name are handed
                            // back to folderList through QueueHolder2. The finally block disposes
                            // the enumerator even if a step throws.
                            IEnumerator<string> nameEnumerator = DaisyHolder.Invoke(Enumerable.Skip<string>(Enumerable.ToList<string>(filter.ExcludedNames), EmbeddedDataReader.ReadInt32(73376)));
                            try
                            {
                                while (ConstantHolder1272.Invoke(nameEnumerator))
                                {
                                    NameMatcher matcher = new NameMatcher();
                                    matcher.ItemName = ProtectedSlotHolder029.Invoke(nameEnumerator);
                                    QueueHolder2.Invoke(folderList, Enumerable.ToList<Folder2>(Enumerable.Where<Folder2>((IEnumerable<Folder2>)SingletonHolder027.Invoke(folderList), new Func<Folder2, bool>(matcher.MatchesName))));
                                }
                            }
                            finally
                            {
                                if (nameEnumerator != null)
                                {
                                    ComponentDisposer.Invoke(nameEnumerator);
                                }
                            }
                        }
                        else
                        {
                            // The predicate is cached on filter, so it is created once per
                            // SyncFolder call and reused on every later page.
                            QueueHolder2.Invoke(folderList, Enumerable.ToList<Folder2>(Enumerable.Where<Folder2>((IEnumerable<Folder2>)SingletonHolder027.Invoke(folderList), filter.ExcludePredicate ?? (filter.ExcludePredicate = new Func<Folder2, bool>(filter.IsNotExcluded)))));
                        }
                    }
                    // The folders left after name filtering are passed to QueueHolder2, then
                    // attached through the folder's SharedHolder1222 value.
                    SingletonHolder0244.Invoke(SharedHolder1222.Invoke(folder), SingletonHolder027.Invoke(folderList));
                }
                if (Enumerable.Any<string>(kinds, DelegateCache.IsVersionKey ?? (DelegateCache.IsVersionKey = new Func<string, bool>(DelegateCache.Shared.IsVersionName))))
                {
                    // idFilter, itemList and versionFeed are all built fresh for each page; the
                    // version feed is keyed by this folder's id.
                    IdFilter idFilter = new IdFilter();
                    FolderListResponse3 itemList = new FolderListResponse3();
                    itemList.ParseItems(responseJson);
                    VersionFeed versionFeed = new VersionFeed();
                    versionFeed.LoadVersions(responseJson, FolderIdReader.Invoke(folder));
                    idFilter.AllowedIds = TaskSentinel05.Call();
                    // List<FileEntry>.Enumerator is a struct, so the steppers receive it by ref; a
                    // copy would advance without the local seeing it, and the loop would never
                    // finish.
                    List<FileEntry>.Enumerator entryEnumerator = Gateway.Invoke(Enumerable.ToList<FileEntry>((IEnumerable<FileEntry>)ItemSequence.Invoke(itemList)));
                    try
                    {
                        while (EnumeratorStepper.Call(ref entryEnumerator))
                        {
                            ChildLink link = new ChildLink();
                            link.ChildItem = SingletonHolder1086.Call(ref entryEnumerator);
                            // Only when an extension list is given: an item whose extension is not
                            // in fileExtensions has its id passed, with idFilter.AllowedIds, to
                            // BeaconProvider. Contains uses default string equality, so the match
                            // is case-sensitive.
                            if (fileExtensions != null)
                            {
                                // Any exception while the extension is read is swallowed; that
                                // item's id is then not passed on, so it is handled as if its
                                // extension matched.
                                try
                                {
                                    if (!Enumerable.Contains<string>(fileExtensions, HolderBoth20.Invoke(ExtensionReader.Call(FileNameReader.Invoke(link.ChildItem)), EmbeddedStringReader.ReadString(1299), "")))
                                    {
                                        BeaconProvider.Invoke(idFilter.AllowedIds, InstanceHolder048.Invoke(link.ChildItem));
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // The ?? keeps the item's existing InstanceHolder1043 value and falls
                            // back to ValueHolder082 only when that value is null.
                            ValueHolder023.Invoke(link.ChildItem, InstanceHolder1043.Invoke(link.ChildItem) ?? ValueHolder082.Call());
                            // Picks the feed versions whose child id equals this item's id, sorted
                            // ascending by GetSortOrder. Example: sort values 1, 3, 2 become 1, 2,
                            // 3, so LastOrDefault yields the one with 3. With no match, null is
                            // passed on.
                            IOrderedEnumerable<FileItemInfo> versions = Enumerable.OrderBy<FileItemInfo, int>(Enumerable.Where<FileItemInfo>((IEnumerable<FileItemInfo>)ServiceHolder007.Invoke(versionFeed), new Func<FileItemInfo, bool>(link.MatchesChildId)), DelegateCache.SortOrder ?? (DelegateCache.SortOrder = new Func<FileItemInfo, int>(DelegateCache.Shared.GetSortOrder)));
                            if (latestVersionOnly)
                            {
                                InstanceHolder0644.Invoke(InstanceHolder1043.Invoke(link.ChildItem), Enumerable.LastOrDefault<FileItemInfo>(versions));
                            }
                            else
                            {
                                Keeper.Invoke(InstanceHolder1043.Invoke(link.ChildItem), versions);
                            }
                        }
                    }
                    finally
                    {
                        entryEnumerator.Dispose();
                    }
                    // Only entries for which IsNotListed holds are attached through the folder's
                    // DefaultHolder782 value. ItemSequence is enumerated again here, and the Where
                    // stays lazy.
                    StaticHolder076.Invoke(DefaultHolder782.Invoke(folder), Enumerable.Where<FileEntry>((IEnumerable<FileEntry>)ItemSequence.Invoke(itemList), new Func<FileEntry, bool>(idFilter.IsNotListed)));
                }
            }
        }
        /// <summary>
        /// The default ProjectType selects the primary URL and body, and a type equal to an
        /// embedded integer selects the alternate pair. Any other type throws before a request is
        /// made.
        /// </summary>
        public string CreateStorageLocation(string projectId, string parentFolderId, string fileName)
        {
            string url = CurrentName.Name;
            string body = CurrentName.Name;
            ProjectType projectType = SingletonHolder1012.Call(projectId);
            if (projectType == default(ProjectType))
            {
                url = InstanceHolder11.Call(EmbeddedStringReader.ReadString(271773), projectId);
                body = BuildPrimaryStorageBody(fileName, parentFolderId);
            }
            else if ((int)projectType == EmbeddedDataReader.ReadInt32(73380))
            {
                url = InstanceHolder11.Call(EmbeddedStringReader.ReadString(271832), projectId);
                body = BuildAlternateStorageBody(fileName, parentFolderId);
            }
            else
            {
                throw Holder80.Call(EmbeddedStringReader.ReadString(271889));
            }
            // Unlike the listing calls, this request carries a body, and the same body text is
            // also handed to WriteBodyAndReadResponse.
            HttpWebRequest request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), url, null, null, EmbeddedStringReader.ReadString(271932), body);
            HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.Call(this), EmbeddedDataReader.ReadInt32(73384) != 0);
            string response = HttpHelper.WriteBodyAndReadResponse(request, body);
            Dictionary<string, object> result = ForgeConnectionBase.JsonSerializer.Deserialize<Dictionary<string, object>>(response);
            // The project type is read again and decides how the reply is unwrapped. A type
            // matching neither branch leaves the whole top-level dictionary in result.
            projectType = SingletonHolder1012.Call(projectId);
            if (projectType == default(ProjectType))
            {
                result = HttpExtensions.ToDictionaryAtPath(result, EmbeddedStringReader.ReadString(271981));
                // For the default type, the reply is reduced to the dictionary at one path. Then
                // the list under the data key is indexed at an embedded position, and that element
                // is converted to a property dictionary.
                result = HttpExtensions.ToPropertyDictionary(ListElementReader.Invoke(ArrayListCast.Cast(DictionaryValueReader.Invoke(result, EmbeddedStringReader.ReadString(59059))), EmbeddedDataReader.ReadInt32(73392)));
            }
            else if ((int)projectType == EmbeddedDataReader.ReadInt32(73388))
            {
                result = HttpExtensions.ToDictionaryAtPath(result, EmbeddedStringReader.ReadString(59059));
            }
            object id = ServiceHolder018.Payload;
            // The id is looked up under the same key the body builders use for ids, and
            // StringCaster turns whatever StaticHolder063 leaves in id into the returned string.
            StaticHolder063.Invoke(result, EmbeddedStringReader.ReadString(106927), out id);
            return StringCaster.CastToString(id);
        }
        /// <summary>
        /// Produces nested dictionaries with a header object and a data object; data carries a
        /// type, attributes with an extension, and relationships holding a one-element reference
        /// list. An included array holds one item with fileName and a parent reference to
        /// parentFolderId. Mosaic2 serializes the result with the shared serializer.
        /// </summary>
        private static string BuildPrimaryStorageBody(string fileName, string parentFolderId)
        {
            Dictionary<string, object> body = StateHolder48.Call();
            Dictionary<string, object> header = StateHolder48.Call();
            InstanceHolder0442.Invoke(header, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Invoke(body, EmbeddedStringReader.ReadString(272034), header);

            Dictionary<string, object> data = StateHolder48.Call();
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272071));
            Dictionary<string, object> dataAttributes = StateHolder48.Call();
            Dictionary<string, object> dataExtension = StateHolder48.Call();
            InstanceHolder0442.Invoke(dataExtension, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272128));
            InstanceHolder0442.Invoke(dataExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272199));
            InstanceHolder0442.Invoke(dataAttributes, EmbeddedStringReader.ReadString(272109), dataExtension);
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(272088), dataAttributes);
            Dictionary<string, object> dataRelationships = StateHolder48.Call();
            Dictionary<string, object> relationEntry = StateHolder48.Call();
            List<Dictionary<string, object>> relationList = InstanceHolder0155.Call();
            Dictionary<string, object> relationReference = StateHolder48.Call();
            // This reference and the included item at the end use the same embedded type and id
            // strings, which ties the relationship to that included entry.
            InstanceHolder0442.Invoke(relationReference, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            InstanceHolder0442.Invoke(relationReference, EmbeddedStringReader.ReadString(106927), EmbeddedStringReader.ReadString(11112));
            InstanceHolder0023.Invoke(relationList, relationReference);
            InstanceHolder0442.Invoke(relationEntry, EmbeddedStringReader.ReadString(59059), relationList);
            InstanceHolder0442.Invoke(dataRelationships, EmbeddedStringReader.ReadString(272237), relationEntry);
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(272210), dataRelationships);
            InstanceHolder0442.Invoke(body, EmbeddedStringReader.ReadString(59059), data);

            List<Dictionary<string, object>> included = InstanceHolder0155.Call();
            Dictionary<string, object> includedItem = StateHolder48.Call();
            InstanceHolder0442.Invoke(includedItem, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            InstanceHolder0442.Invoke(includedItem, EmbeddedStringReader.ReadString(106927), EmbeddedStringReader.ReadString(11112));
            Dictionary<string, object> includedAttributes = StateHolder48.Call();
            // fileName appears only in the included item's attributes, not in the top-level data
            // object.
            InstanceHolder0442.Invoke(includedAttributes, EmbeddedStringReader.ReadString(55324), fileName);
            Dictionary<string, object> includedExtension = StateHolder48.Call();
            InstanceHolder0442.Invoke(includedExtension, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272271));
            InstanceHolder0442.Invoke(includedExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Invoke(includedAttributes, EmbeddedStringReader.ReadString(272109), includedExtension);
            InstanceHolder0442.Invoke(includedItem, EmbeddedStringReader.ReadString(272088), includedAttributes);
            Dictionary<string, object> includedRelationships = StateHolder48.Call();
            Dictionary<string, object> parentLink = StateHolder48.Call();
            Dictionary<string, object> parentReference = StateHolder48.Call();
            InstanceHolder0442.Invoke(parentReference, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            InstanceHolder0442.Invoke(parentReference, EmbeddedStringReader.ReadString(106927), parentFolderId);
            InstanceHolder0442.Invoke(parentLink, EmbeddedStringReader.ReadString(59059), parentReference);
            InstanceHolder0442.Invoke(includedRelationships, EmbeddedStringReader.ReadString(272332), parentLink);
            InstanceHolder0442.Invoke(includedItem, EmbeddedStringReader.ReadString(272210), includedRelationships);
            InstanceHolder0023.Invoke(included, includedItem);
            InstanceHolder0442.Invoke(body, EmbeddedStringReader.ReadString(270968), included);
            return Mosaic2.Invoke(ForgeConnectionBase.JsonSerializer, body);
        }
        /// <summary>
        /// Same header as the primary body, but data itself is the item: it holds fileName, its own
        /// extension type and the parent reference, and there is no included array.
        /// </summary>
        private static string BuildAlternateStorageBody(string fileName, string parentFolderId)
        {
            Dictionary<string, object> body = StateHolder48.Call();
            Dictionary<string, object> header = StateHolder48.Call();
            InstanceHolder0442.Invoke(header, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Invoke(body, EmbeddedStringReader.ReadString(272034), header);

            Dictionary<string, object> data = StateHolder48.Call();
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            Dictionary<string, object> dataAttributes = StateHolder48.Call();
            InstanceHolder0442.Invoke(dataAttributes, EmbeddedStringReader.ReadString(55324), fileName);
            Dictionary<string, object> dataExtension = StateHolder48.Call();
            InstanceHolder0442.Invoke(dataExtension, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272345));
            InstanceHolder0442.Invoke(dataExtension, EmbeddedStringReader.ReadString(272049), EmbeddedStringReader.ReadString(272064));
            InstanceHolder0442.Invoke(dataAttributes, EmbeddedStringReader.ReadString(272109), dataExtension);
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(272088), dataAttributes);
            Dictionary<string, object> dataRelationships = StateHolder48.Call();
            Dictionary<string, object> parentLink = StateHolder48.Call();
            Dictionary<string, object> parentReference = StateHolder48.Call();
            InstanceHolder0442.Invoke(parentReference, EmbeddedStringReader.ReadString(82932), EmbeddedStringReader.ReadString(272256));
            InstanceHolder0442.Invoke(parentReference, EmbeddedStringReader.ReadString(106927), parentFolderId);
            InstanceHolder0442.Invoke(parentLink, EmbeddedStringReader.ReadString(59059), parentReference);
            InstanceHolder0442.Invoke(dataRelationships, EmbeddedStringReader.ReadString(272332), parentLink);
            InstanceHolder0442.Invoke(data, EmbeddedStringReader.ReadString(272210), dataRelationships);
            InstanceHolder0442.Invoke(body, EmbeddedStringReader.ReadString(59059), data);
            return Mosaic2.Invoke(ForgeConnectionBase.JsonSerializer, body);
        }
        /// <summary>
        /// Per-call state for the folder name filter: the excluded names and a predicate created
        /// once and reused across pages.
        /// </summary>
        private sealed class FilterContext
        {
            public string[] ExcludedNames;
            public Func<Folder2, bool> ExcludePredicate;
            public FilterContext()
            {
            }
            /// <summary>
            /// A folder passes when its ValueHolder080 value is absent from ExcludedNames under the
            /// comparer StaticHolder039 supplies.
            /// </summary>
            internal bool IsNotExcluded(Folder2 candidate)
            {
                return !Enumerable.Contains<string>(ExcludedNames, ValueHolder080.Invoke(candidate), (IEqualityComparer<string>)StaticHolder039.Call());
            }
        }
        private sealed class NameMatcher
        {
            public string ItemName;
            public NameMatcher()
            {
            }
            /// <summary>
            /// Both the candidate's name and ItemName go through StaticHolder52 before
            /// ErrorCodeComparer compares them, so any normalization it does applies to both sides
            /// alike.
            /// </summary>
            internal bool MatchesName(Folder2 candidate)
            {
                return ErrorCodeComparer.Invoke(StaticHolder52.Invoke(ValueHolder080.Invoke(candidate)), StaticHolder52.Invoke(ItemName));
            }
        }
        private sealed class IdFilter
        {
            public List<string> AllowedIds;
            public IdFilter()
            {
            }
            /// <summary>
            /// Compares DefaultHolder128's result for the entry's id, as 0 or 1, with an embedded
            /// integer. The id is the same InstanceHolder048 value that BeaconProvider receives
            /// during the extension check.
            /// </summary>
            internal bool IsNotListed(FileEntry entry)
            {
                return (DefaultHolder128.Invoke(AllowedIds, InstanceHolder048.Invoke(entry)) ? 1 : 0) == EmbeddedDataReader.ReadInt32(80672);
            }
        }
        private sealed class ChildLink
        {
            public FileEntry ChildItem;
            public ChildLink()
            {
            }
            /// <summary>
            /// A version belongs to ChildItem when the id reached through InstanceHolder0263 then
            /// InstanceHolder184 equals the child's InstanceHolder048 value.
            /// </summary>
            internal bool MatchesChildId(FileItemInfo version)
            {
                return StringMatcher.Equals2(InstanceHolder184.Invoke(InstanceHolder0263.Invoke(version)), InstanceHolder048.Invoke(ChildItem));
            }
        }
        /// <summary>
        /// Each static field holds a delegate bound to Shared. The field ?? (field = new ...)
        /// pattern at the call sites creates each delegate on first use and reuses it afterwards.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<object, Dictionary<string, object>> ConvertToDictionary;
            public static Func<Dictionary<string, object>, string> SelectId;
            public static Func<string, bool> HasValue;
            public static Func<string, bool> IsFolderKind;
            public static Func<string, bool> IsVersionKey;
            public static Func<FileItemInfo, int> SortOrder;
            public static readonly DelegateCache Shared = ServiceHolder104.Call();
            public DelegateCache()
            {
            }
            internal Dictionary<string, object> AsDictionary(object value)
            {
                return HttpExtensions.ToPropertyDictionary(value);
            }
            /// <summary>
            /// Returns null when the dictionary lacks the key; that key is the one the body
            /// builders use for each object's type.
            /// </summary>
            internal string ReadIdValue(Dictionary<string, object> value)
            {
                if (!TaskSentinel83.Invoke(value, EmbeddedStringReader.ReadString(82932)))
                {
                    return null;
                }
                return StringCaster.CastToString(DictionaryValueReader.Invoke(value, EmbeddedStringReader.ReadString(82932)));
            }
            internal bool IsEmptyString(string value)
            {
                return (StringChecker.Call(value) ? 1 : 0) == EmbeddedDataReader.ReadInt32(80676);
            }
            /// <summary>
            /// The string compared here is the same embedded value the body builders use as the
            /// type of folder references.
            /// </summary>
            internal bool IsFolderName(string value)
            {
                return StringMatcher.Equals2(value, EmbeddedStringReader.ReadString(272256));
            }
            internal bool IsVersionName(string value)
            {
                return StringMatcher.Equals2(value, EmbeddedStringReader.ReadString(275884));
            }
            /// <summary>
            /// Supplies the ascending sort key in SyncFolder, so the entry with the largest key is
            /// treated as the latest version.
            /// </summary>
            internal int GetSortOrder(FileItemInfo value)
            {
                return LockedAnchor.Invoke(value);
            }
        }
    }
}

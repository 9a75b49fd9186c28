/*
 * Wraps calls on a Vault WebServiceManager into helpers for links, custom entities, file and
 * folder lookups, lifecycle definitions, states and transitions, category behaviors, property list
 * values, group membership, and a check-out-based rewrite of one file. The public methods are
 * static and keep no state between calls; each asks the manager for the service it needs every
 * time. The small nested classes carry the values their predicates compare against, and
 * DelegateCache and TypedCache<T> hold delegates that are built on first use and then reused.
 * Several methods feed one another: the paged SearchCustomEntities serves CreateCustomEntity and
 * HasPropertyMatch, GetFilesByFolderPath resolves a folder and hands off to GetFilesByFolderId,
 * which walks GetFolderTree, and the lifecycle lookups find the owning definition before searching
 * inside it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;

namespace App
{
	/// <summary>
	/// Holds no fields of its own; the only shared state is the lazily filled static delegate slots
	/// in DelegateCache and TypedCache&lt;T&gt;, which are assigned without locking, so concurrent
	/// first calls may each build a delegate, all bound to the same shared Instance method.
	/// </summary>
	internal static class VaultQueries
	{
		/// <summary>
		/// Returns an existing link under parentId whose target equals fileId, or creates one when
		/// none matches. The links are read through InstanceHolder065 for an id array built around
		/// parentId; creation goes through SingletonHolder754 with fileId, entityClassId, parentId
		/// and linkName, with a null linkName replaced by an empty string. When several links
		/// target the same file, the first in service order is returned.
		/// </summary>
		public static Lnk FindOrCreateLink(WebServiceManager manager, long fileId, long parentId, string entityClassId, string linkName = null)
		{
			// The filter object keeps fileId so the Count and First predicates below both compare
			// each link's target, read through LinkTargetReader, against the same value.
			VaultQueries.LinkFilter linkFilter = new VaultQueries.LinkFilter();
			linkFilter.FileId = fileId;
			DocumentService docService = TaskSlot108.Invoke(manager);
			long[] array = LongArrayFactory.CreateLongArray(EmbeddedDataReader.ReadInt32(70236));
			// The parent id is written into the slot of the freshly created array that the read
			// index selects; the rest of the array keeps default zeros.
			array[EmbeddedDataReader.ReadInt32(70240)] = parentId;
			Lnk[] array2 = InstanceHolder065.Invoke(docService, array);
			// The null test comes first because Enumerable.Count throws ArgumentNullException on a
			// null source; a null result and a result with no matching target both lead to
			// creation.
			bool flag = array2 == null || System.Linq.Enumerable.Count<Lnk>(array2, new Func<Lnk, bool>(linkFilter.MatchesFileId)) == 0;
			Lnk result;
			if (flag)
			{
				result = SingletonHolder754.Invoke(TaskSlot108.Invoke(manager), linkFilter.FileId, entityClassId, parentId, linkName ?? "");
			}
			else
			{
				// First cannot throw here, since this branch is only reached when the Count above
				// found at least one match.
				result = System.Linq.Enumerable.First<Lnk>(array2, new Func<Lnk, bool>(linkFilter.MatchesFileIdForFirst));
			}
			return result;
		}

		/// <summary>
		/// Collects custom entity ids from entityIds and from a search on conditions into one list,
		/// then applies properties and a lifecycle state to all of them and returns the value
		/// IndigoHolder gives for that list. Nothing is written when the list ends up with nothing
		/// in it. A null comment is sent as an empty string. Property writes happen before the
		/// state change, so a failing property call leaves the state untouched.
		/// </summary>
		public static int CreateCustomEntity(WebServiceManager manager, long[] entityIds = null, SrchCond[] conditions = null, Tuple<PropDef, object>[] properties = null, LfCycState state = null, string comment = null)
		{
			List<long> ids = TaskSlot075.Call();
			bool flag = entityIds != null;
			if (flag)
			{
				ServiceHolder052.Invoke(ids, entityIds);
			}
			bool flag2 = conditions != null;
			if (flag2)
			{
				// No sort is passed, so SearchCustomEntities derives its own sort from the
				// conditions; the limit is a stored value read here rather than the search's own
				// default.
				CustEnt[] array = SearchCustomEntities(manager, conditions, null, EmbeddedDataReader.ReadInt32(70244));
				// A null or empty search result simply adds no ids, so conditions that match
				// nothing still let the ids from entityIds through.
				bool flag4 = array != null && CustEntArrayLengthReader.GetLength(array) != 0;
				if (flag4)
				{
					// SelectEntityId projects each found entity to its id; the cached delegate is
					// created only on the first call and reused afterwards.
					ServiceHolder052.Invoke(ids, System.Linq.Enumerable.ToArray<long>(System.Linq.Enumerable.Select<CustEnt, long>(array, VaultQueries.DelegateCache.EntityIdSelector ?? (VaultQueries.DelegateCache.EntityIdSelector = new Func<CustEnt, long>(VaultQueries.DelegateCache.Instance.SelectEntityId)))));
				}
			}
			// With nothing collected, the method returns a stored value before any web service
			// call, so no property or state update is attempted.
			bool flag5 = IndigoHolder.Invoke(ids) == 0;
			int result;
			if (flag5)
			{
				result = EmbeddedDataReader.ReadInt32(70248);
			}
			else
			{
				bool flag6 = properties != null;
				if (flag6)
				{
					// Select is deferred: SelectPropInstParam turns each (PropDef, value) tuple
					// into a PropInstParam only when ToArray runs during the Slot2 call below.
					IEnumerable<PropInstParam> propParams = System.Linq.Enumerable.Select<Tuple<PropDef, object>, PropInstParam>(properties, VaultQueries.DelegateCache.PropertyInstParamSelector ?? (VaultQueries.DelegateCache.PropertyInstParamSelector = new Func<Tuple<PropDef, object>, PropInstParam>(VaultQueries.DelegateCache.Instance.SelectPropInstParam)));
					CustomEntityService entityService = Holder10.Invoke(manager);
					long[] idArray = LongListConverter.Invoke(ids);
					// The outer array is sized by a read value and one slot, chosen by another
					// read value, receives the built PropInstParamArray; Dealer then receives the
					// id array alongside these parameter arrays.
					PropInstParamArray[] paramArrays = PropInstParamArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70252));
					PropInstParamArray[] targetArrays = paramArrays;
					int index = EmbeddedDataReader.ReadInt32(70256);
					PropInstParamArray paramArray = StaticHolder03.Call();
					Slot2.Invoke(paramArray, System.Linq.Enumerable.ToArray<PropInstParam>(propParams));
					targetArrays[index] = paramArray;
					Dealer.Invoke(entityService, idArray, paramArrays);
				}
				bool flag7 = state != null;
				if (flag7)
				{
					// Enumerable.Repeat gives every collected id the same target state id, read
					// from the state through Slot15, so the id and state arrays have equal length.
					Birch2.Invoke(Holder10.Invoke(manager), LongListConverter.Invoke(ids), System.Linq.Enumerable.ToArray<long>(System.Linq.Enumerable.Repeat<long>(Slot15.Invoke(state), IndigoHolder.Invoke(ids))), comment ?? "");
				}
				// The count is read again rather than reused from the check above; the list has
				// not changed in between.
				result = IndigoHolder.Invoke(ids);
			}
			return result;
		}

		/// <summary>
		/// Searches custom entities for those whose property propDef equals value, optionally
		/// narrowed by extraConditions, filters them with EntityFilter against entityId and reports
		/// whether the remaining count exceeds a stored threshold. The extra conditions are added
		/// to the list before the new property condition, which decides which condition
		/// SearchCustomEntities uses when it derives a default sort.
		/// </summary>
		public static bool HasPropertyMatch(WebServiceManager manager, PropDef propDef, string value, long entityId = -1L, SrchCond[] extraConditions = null)
		{
			// entityId defaults to -1; EntityFilter compares whether each entity's id equals it
			// and checks that outcome against a stored flag value.
			VaultQueries.EntityFilter entityFilter = new VaultQueries.EntityFilter();
			entityFilter.EntityId = entityId;
			List<SrchCond> conditions = InstanceHolder1102.Call();
			bool flag = extraConditions != null;
			if (flag)
			{
				Sextant.Invoke(conditions, extraConditions);
			}
			List<SrchCond> targetConditions = conditions;
			// Builds one search condition: search type, the property definition id taken from
			// propDef through SingletonHolder0132 (the same reader SelectPropInstParam uses), an
			// operator value, a rule type and the value text.
			SrchCond srchCond = Sentinel058.Call();
			DefaultHolder902.Invoke(srchCond, (PropertySearchType)EmbeddedDataReader.ReadInt32(70260));
			ConstantHolder36.Invoke(srchCond, SingletonHolder0132.Invoke(propDef));
			ServiceHolder103.Invoke(srchCond, EmbeddedDataReader.ReadInt32(70264));
			SearchRuleSetter.Invoke(srchCond, (SearchRuleType)EmbeddedDataReader.ReadInt32(70268));
			DefaultHolder008.Invoke(srchCond, value);
			SingletonHolder096.Invoke(targetConditions, srchCond);
			// The whole search runs with a stored limit before counting; both the count and the
			// threshold are cast to uint before comparing.
			return (uint)System.Linq.Enumerable.Count<CustEnt>(System.Linq.Enumerable.Where<CustEnt>(SearchCustomEntities(manager, SingletonHolder0111.Invoke(conditions), null, EmbeddedDataReader.ReadInt32(70272)), new Func<CustEnt, bool>(entityFilter.MatchesEntityId))) > (uint)EmbeddedDataReader.ReadInt32(70276);
		}

		/// <summary>
		/// Pages through custom entity search results until the reported total is reached or the
		/// limit budget runs out. When sorts is null and conditions is non-empty, a single sort is
		/// built on the property of one condition, chosen by a read index, with its direction from
		/// a read flag. A limit of 0 is replaced by a stored default.
		/// </summary>
		public static CustEnt[] SearchCustomEntities(WebServiceManager manager, SrchCond[] conditions, SrchSort[] sorts = null, int limit = 0)
		{
			bool flag = sorts == null;
			if (flag)
			{
				bool flag2 = SrchCondArrayLength.GetLength(conditions) != 0;
				if (flag2)
				{
					SrchSort[] array = SrchSortArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70280));
					int num = EmbeddedDataReader.ReadInt32(70284);
					SrchSort srchSort = StaticHolder090.Call();
					DefaultHolder010.Invoke(srchSort, SharedHolder16.Invoke(conditions[EmbeddedDataReader.ReadInt32(70288)]));
					TaskSlot131.Invoke(srchSort, EmbeddedDataReader.ReadInt32(70292) != 0);
					array[num] = srchSort;
					sorts = array;
				}
			}
			List<CustEnt> entities = SingletonHolder42.Call();
			bool flag3 = limit == 0;
			if (flag3)
			{
				limit = EmbeddedDataReader.ReadInt32(70296);
			}
			// The bookmark starts from CurrentName.Name and is passed by reference so each service
			// call continues where the previous page ended.
			string text = CurrentName.Name;
			SrchStatus searchStatus = default(SrchStatus);
			do
			{
				CustEnt[] found = CustomEntitySearcher.Invoke(Holder10.Invoke(manager), conditions, sorts, ref text, ref searchStatus);
				bool flag4 = found != null;
				if (flag4)
				{
					// Only non-null pages are appended and charge the limit; a null page leaves
					// both the list and the limit as they were.
					CustEntListAppender.Invoke(entities, found);
					limit -= EmbeddedDataReader.ReadInt32(70300);
				}
			}
			while (SingletonHolder0394.Invoke(searchStatus) > StaticHolder086.Invoke(entities) && limit > EmbeddedDataReader.ReadInt32(70304));
			return SingletonHolder0853.Invoke(entities);
		}

		/// <summary>
		/// Pages through file search results the same way as SearchCustomEntities but with no
		/// limit, passing folderIds, recurseFolders and latestOnly straight to every page request.
		/// The default sort is built from the conditions in the same way. When folderIds is null,
		/// the search is scoped to the single folder whose id SharedHolder44 reads from the folder
		/// StateHolder78 returns for the document service.
		/// </summary>
		public static Autodesk.Connectivity.WebServices.File[] SearchFiles(WebServiceManager manager, SrchCond[] conditions, SrchSort[] sorts = null, long[] folderIds = null, bool recurseFolders = true, bool latestOnly = true)
		{
			bool flag = sorts == null;
			if (flag)
			{
				bool flag2 = SrchCondArrayLength.GetLength(conditions) != 0;
				if (flag2)
				{
					SrchSort[] array = SrchSortArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70308));
					int num = EmbeddedDataReader.ReadInt32(70312);
					SrchSort srchSort = StaticHolder090.Call();
					DefaultHolder010.Invoke(srchSort, SharedHolder16.Invoke(conditions[EmbeddedDataReader.ReadInt32(70316)]));
					TaskSlot131.Invoke(srchSort, EmbeddedDataReader.ReadInt32(70320) != 0);
					array[num] = srchSort;
					sorts = array;
				}
			}
			bool flag3 = folderIds == null;
			if (flag3)
			{
				long[] array2 = LongArrayFactory.CreateLongArray(EmbeddedDataReader.ReadInt32(70324));
				array2[EmbeddedDataReader.ReadInt32(70328)] = SharedHolder44.Invoke(StateHolder78.Invoke(TaskSlot108.Invoke(manager)));
				folderIds = array2;
			}
			List<Autodesk.Connectivity.WebServices.File> files = InstanceHolder0765.Call();
			string text = CurrentName.Name;
			SrchStatus searchStatus = default(SrchStatus);
			do
			{
				Autodesk.Connectivity.WebServices.File[] found = FileSearcher.Invoke(TaskSlot108.Invoke(manager), conditions, sorts, folderIds, recurseFolders, latestOnly, ref text, ref searchStatus);
				bool flag4 = found != null;
				if (flag4)
				{
					Holder122.Invoke(files, found);
				}
			}
			while (SingletonHolder0394.Invoke(searchStatus) > SingletonHolder20.Invoke(files));
			return InstanceHolder923.Invoke(files);
		}

		/// <summary>
		/// Resolves the path to a folder through ProtectedSlotHolder078 and delegates to
		/// GetFilesByFolderId with that folder's id; a failure in the path lookup is not covered by
		/// throwOnError.
		/// </summary>
		public static Dictionary<string, Autodesk.Connectivity.WebServices.File> GetFilesByFolderPath(WebServiceManager manager, string folderPath, bool recursive = true, bool includeHidden = false, bool throwOnError = true)
		{
			Folder folder = ProtectedSlotHolder078.Invoke(TaskSlot108.Invoke(manager), folderPath);
			return GetFilesByFolderId(manager, SharedHolder44.Invoke(folder), recursive, includeHidden, throwOnError);
		}

		/// <summary>
		/// Lists the files of a folder, or of a folder tree when recursive is set, keyed by a
		/// string formatted from the folder path, read by DefaultHolder252, and the file name. In
		/// recursive mode GetFolderTree receives FolderListHolder2.Folders as its first level and
		/// only fetches folderId's subfolders itself when that is null; since GetFolderTree returns
		/// descendants only, the folder itself is then not part of the walk. Errors per folder
		/// either abort with a wrapped exception or skip that folder, depending on throwOnError.
		/// </summary>
		public static Dictionary<string, Autodesk.Connectivity.WebServices.File> GetFilesByFolderId(WebServiceManager manager, long folderId, bool recursive = true, bool includeHidden = false, bool throwOnError = true)
		{
			Dictionary<string, Autodesk.Connectivity.WebServices.File> files = SingletonHolder1325.Call();
			Folder[] array;
			if (recursive)
			{
				array = GetFolderTree(manager, folderId, EmbeddedDataReader.ReadInt32(70332), FolderListHolder2.Folders);
			}
			else
			{
				Folder[] single = FolderArrayFactory2.CreateFolderArray(EmbeddedDataReader.ReadInt32(70336));
				// Non-recursive mode wraps just the folder fetched by id in an array so the loop
				// below can treat both modes alike.
				single[EmbeddedDataReader.ReadInt32(70340)] = SingletonHolder0994.Invoke(TaskSlot108.Invoke(manager), folderId);
				array = single;
			}
			for (int i = EmbeddedDataReader.ReadInt32(70344); i < FolderArrayCounter.CountOfFolders(array); i += EmbeddedDataReader.ReadInt32(70360))
			{
				Folder currentFolder = array[i];
				try
				{
					// includeHidden is passed through to the per-folder file query; a null answer
					// is treated as a folder with no files.
					Autodesk.Connectivity.WebServices.File[] array2 = StaticHolder117.Invoke(TaskSlot108.Invoke(manager), SharedHolder44.Invoke(currentFolder), includeHidden);
					bool flag = array2 != null;
					if (flag)
					{
						for (int j = EmbeddedDataReader.ReadInt32(70348); j < FileArrayLength.GetLength(array2); j += EmbeddedDataReader.ReadInt32(70352))
						{
							Autodesk.Connectivity.WebServices.File file = array2[j];
							// Every file is stored under a key formatted from the stored pattern,
							// the folder path and the file name.
							InstanceHolder1063.Invoke(files, Peak.Call(EmbeddedStringReader.ReadString(136691), DefaultHolder252.Invoke(currentFolder), FileNameReader.Invoke(file)), file);
						}
					}
				}
				catch (Exception ex)
				{
					bool flag2 = throwOnError;
					if (flag2)
					{
						// The message combines a stored text, the value SingletonHolder1176 gives,
						// the folder name (or a fallback text when the folder is null) and the
						// output of ErrorReporter.ReportException for the caught exception. When
						// throwOnError is false, the exception is dropped and the loop moves to
						// the next folder with the files gathered so far kept.
						throw Holder80.Call(Slot6.Call(EmbeddedStringReader.ReadString(264847), SingletonHolder1176.Call(), currentFolder != null ? FolderNameReader.Invoke(currentFolder) : EmbeddedStringReader.ReadString(264916), ErrorReporter.ReportException(ex, null, null, EmbeddedDataReader.ReadInt32(70356) != 0)));
					}
				}
			}
			return files;
		}

		/// <summary>
		/// Splits folderPath on a stored separator character and requests the folders for every
		/// cumulative prefix of the path in one call. For segments a, b and c the requested paths
		/// are a, a+S+b and a+S+b+S+c, where S is the stored string appended after each segment.
		/// </summary>
		public static Folder[] GetFoldersByPath(WebServiceManager manager, string folderPath)
		{
			List<string> paths = TaskSentinel05.Call();
			string text = "";
			char[] separators = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70364));
			separators[EmbeddedDataReader.ReadInt32(70368)] = (char)EmbeddedDataReader.ReadInt32(70372);
			string[] array = StateHolder92.Invoke(folderPath, separators);
			for (int i = EmbeddedDataReader.ReadInt32(70376); i < StringArrayCounter.CountOfStrings(array); i += EmbeddedDataReader.ReadInt32(70380))
			{
				string item = array[i];
				text = Aurora.Call(text, item);
				BeaconProvider.Invoke(paths, text);
				// The joining string is appended only after the prefix has been added, so no
				// requested path ends with it.
				text = Aurora.Call(text, EmbeddedStringReader.ReadString(14077));
			}
			return BookmarkHolder.Invoke(TaskSlot108.Invoke(manager), InstanceHolder028.Invoke(paths));
		}

		/// <summary>
		/// Looks up the folder by id and reuses GetFoldersByPath on its full path, so the result
		/// holds one folder per prefix of that path rather than only the folder with folderId.
		/// </summary>
		public static Folder[] GetFoldersById(WebServiceManager manager, long folderId)
		{
			Folder folder = SingletonHolder0994.Invoke(TaskSlot108.Invoke(manager), folderId);
			return GetFoldersByPath(manager, DefaultHolder252.Invoke(folder));
		}

		/// <summary>
		/// Fetches files by file id and by master id in two batched calls and returns the union,
		/// file-id results first, keeping only files for which CheckFileVisible (Slot105) returns
		/// true. Either id array may be null to skip that lookup. Exceptions from the service calls
		/// propagate to the caller.
		/// </summary>
		public static Autodesk.Connectivity.WebServices.File[] GetFilesByIds(WebServiceManager manager, long[] fileIds = null, long[] masterIds = null)
		{
			List<Autodesk.Connectivity.WebServices.File> files = InstanceHolder0765.Call();
			bool flag = fileIds != null;
			if (flag)
			{
				Holder122.Invoke(files, InstanceHolder0102.Invoke(TaskSlot108.Invoke(manager), fileIds));
			}
			bool flag2 = masterIds != null;
			if (flag2)
			{
				// The master-id lookup returns one FileArray per master id; SelectMany with
				// SelectFiles flattens them so every version returned is added in order.
				Holder122.Invoke(files, System.Linq.Enumerable.SelectMany<FileArray, Autodesk.Connectivity.WebServices.File>(FileVersionsReader.Invoke(TaskSlot108.Invoke(manager), masterIds, EmbeddedDataReader.ReadInt32(70384) != 0), VaultQueries.DelegateCache.FileArrayToFiles ?? (VaultQueries.DelegateCache.FileArrayToFiles = new Func<FileArray, IEnumerable<Autodesk.Connectivity.WebServices.File>>(VaultQueries.DelegateCache.Instance.SelectFiles))));
			}
			return System.Linq.Enumerable.ToArray<Autodesk.Connectivity.WebServices.File>(System.Linq.Enumerable.Where<Autodesk.Connectivity.WebServices.File>(files, VaultQueries.DelegateCache.IsFileVisible ?? (VaultQueries.DelegateCache.IsFileVisible = new Func<Autodesk.Connectivity.WebServices.File, bool>(VaultQueries.DelegateCache.Instance.CheckFileVisible))));
		}

		/// <summary>
		/// Requests each custom entity on its own so one bad id does not stop the others. Any
		/// exception for an id, including First on an empty answer, is swallowed and that id is
		/// left out, so the result can be shorter than entityIds and does not report which ids
		/// failed.
		/// </summary>
		public static CustEnt[] GetCustomEntitiesByIds(WebServiceManager manager, long[] entityIds)
		{
			List<CustEnt> entities = SingletonHolder42.Call();
			long[] array = entityIds;
			for (int i = EmbeddedDataReader.ReadInt32(70388); i < Int64ArrayLength.GetLength(array); i += EmbeddedDataReader.ReadInt32(70400))
			{
				long entityId = array[i];
				try
				{
					CustomEntityService entityService = Holder10.Invoke(manager);
					long[] single = LongArrayFactory.CreateLongArray(EmbeddedDataReader.ReadInt32(70392));
					single[EmbeddedDataReader.ReadInt32(70396)] = entityId;
					StaticHolder017.Invoke(entities, System.Linq.Enumerable.First<CustEnt>(ConstantHolder06.Invoke(entityService, single)));
				}
				catch
				{
				}
			}
			return SingletonHolder0853.Invoke(entities);
		}

		/// <summary>
		/// Like GetFilesByIds but one request per id, with every failing id silently skipped and no
		/// visibility filter applied. Null id arrays are replaced by arrays whose length is a
		/// stored value, so the loops run over those defaults instead. File-id results come before
		/// master-id results.
		/// </summary>
		public static Autodesk.Connectivity.WebServices.File[] GetFilesByIdsWithFallback(WebServiceManager manager, long[] fileIds = null, long[] masterIds = null)
		{
			List<Autodesk.Connectivity.WebServices.File> files = InstanceHolder0765.Call();
			long[] array = (fileIds == null) ? LongArrayFactory.CreateLongArray(EmbeddedDataReader.ReadInt32(70404)) : fileIds;
			for (int i = EmbeddedDataReader.ReadInt32(70408); i < Int64ArrayLength.GetLength(array); i += EmbeddedDataReader.ReadInt32(70412))
			{
				long fileId = array[i];
				try
				{
					Holder139.Invoke(files, SingletonHolder164.Invoke(TaskSlot108.Invoke(manager), fileId));
				}
				catch
				{
				}
			}
			array = (masterIds ?? LongArrayFactory.CreateLongArray(EmbeddedDataReader.ReadInt32(70416)));
			for (int j = EmbeddedDataReader.ReadInt32(70420); j < Int64ArrayLength.GetLength(array); j += EmbeddedDataReader.ReadInt32(70424))
			{
				long masterId = array[j];
				try
				{
					Holder139.Invoke(files, InstanceHolder0882.Invoke(TaskSlot108.Invoke(manager), masterId));
				}
				catch
				{
				}
			}
			return InstanceHolder923.Invoke(files);
		}

		/// <summary>
		/// Looks up files by name and returns the first one, or null when the answer is null,
		/// empty, or its first file's id read through Spindle2 equals a stored value. On that null
		/// path an error dialog built from a stored text plus fileName is shown when showMessage is
		/// set, which makes this call block on user input in that case.
		/// </summary>
		public static Autodesk.Connectivity.WebServices.File FindFileByName(WebServiceManager manager, string fileName, bool showMessage = true)
		{
			DocumentService docService = TaskSlot108.Invoke(manager);
			string[] array = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70428));
			array[EmbeddedDataReader.ReadInt32(70432)] = fileName;
			Autodesk.Connectivity.WebServices.File[] array2 = LocaleHolder.Invoke(docService, array);
			bool flag = array2 == null || FileArrayLength.GetLength(array2) == 0 || Spindle2.Invoke(System.Linq.Enumerable.First<Autodesk.Connectivity.WebServices.File>(array2)) == EmbeddedDataReader.ReadInt32(70436);
			Autodesk.Connectivity.WebServices.File result;
			if (flag)
			{
				bool flag2 = showMessage;
				if (flag2)
				{
					MessageDialogs2.ShowError(Aurora.Call(EmbeddedStringReader.ReadString(264929), fileName), EmbeddedStringReader.ReadString(14260));
				}
				result = null;
			}
			else
			{
				result = System.Linq.Enumerable.First<Autodesk.Connectivity.WebServices.File>(array2);
			}
			return result;
		}

		/// <summary>
		/// Finds the lifecycle definition whose name matches the first behavior assigned to a
		/// category. The category configuration is requested for one stored behavior name, and
		/// CheckBehaviorCfg selects the configuration with that same name, so the two strings must
		/// change together. Passing definitions lets callers that resolve many categories avoid
		/// fetching the list every time.
		/// </summary>
		public static LfCycDef FindLifeCycleDefinition(WebServiceManager manager, long categoryId, LfCycDef[] definitions = null)
		{
			VaultQueries.BehaviorFilter behaviorFilter = new VaultQueries.BehaviorFilter();
			CategoryService categoryService = TaskSlot119.Invoke(manager);
			string[] array = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70440));
			array[EmbeddedDataReader.ReadInt32(70444)] = EmbeddedStringReader.ReadString(264962);
			CatCfg catCfg = Reef2.Invoke(categoryService, categoryId, array);
			bool flag = catCfg == null;
			LfCycDef result;
			if (flag)
			{
				result = null;
			}
			else
			{
				Autodesk.Connectivity.WebServices.BhvCfg[] array2 = BehaviorConfigReader.Invoke(catCfg);
				Func<Autodesk.Connectivity.WebServices.BhvCfg, bool> func;
				if ((func = VaultQueries.DelegateCache.BehaviorCfgFilter) == null)
				{
					func = new Func<Autodesk.Connectivity.WebServices.BhvCfg, bool>(VaultQueries.DelegateCache.Instance.CheckBehaviorCfg);
					VaultQueries.DelegateCache.BehaviorCfgFilter = func;
				}
				// First throws InvalidOperationException if no returned configuration carries the
				// requested name; a null configuration only yields null.
				Autodesk.Connectivity.WebServices.BhvCfg bhvCfg = System.Linq.Enumerable.First<Autodesk.Connectivity.WebServices.BhvCfg>(System.Linq.Enumerable.Where<Autodesk.Connectivity.WebServices.BhvCfg>(array2, func));
				bool flag2 = InstanceHolder89.Invoke(bhvCfg) == null || BhvArrayLengthReader.GetLength(InstanceHolder89.Invoke(bhvCfg)) == 0;
				if (flag2)
				{
					result = null;
				}
				else
				{
					// Only the first behavior in the configuration is used, and it is kept on the
					// filter so MatchesBehaviorName can compare each definition's name with it.
					behaviorFilter.Behavior = System.Linq.Enumerable.FirstOrDefault<Autodesk.Connectivity.WebServices.Bhv>(InstanceHolder89.Invoke(bhvCfg));
					bool flag3 = definitions == null;
					if (flag3)
					{
						definitions = LifeCycleDefinitionsReader.Invoke(ConstantHolder74.Invoke(manager));
					}
					// Returns null when no definition name matches, as FirstOrDefault does on no
					// match.
					result = System.Linq.Enumerable.FirstOrDefault<LfCycDef>(System.Linq.Enumerable.Where<LfCycDef>(definitions, new Func<LfCycDef, bool>(behaviorFilter.MatchesBehaviorName)));
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first state of the definition for which DefaultHolder093 returns true; First
		/// throws InvalidOperationException when none does.
		/// </summary>
		public static LfCycState GetDefaultLifeCycleState(LfCycDef definition)
		{
			LfCycState[] array = LifeCycleStatesReader.Invoke(definition);
			Func<LfCycState, bool> func;
			if ((func = VaultQueries.DelegateCache.FirstStateFilter) == null)
			{
				func = new Func<LfCycState, bool>(VaultQueries.DelegateCache.Instance.CheckFirstState);
				VaultQueries.DelegateCache.FirstStateFilter = func;
			}
			return System.Linq.Enumerable.First<LfCycState>(array, func);
		}

		/// <summary>
		/// Keeps every state for which TaskSlot033 returns true, in definition order; the result is
		/// empty, not null, when none qualifies.
		/// </summary>
		public static LfCycState[] GetActiveLifeCycleStates(LfCycDef definition)
		{
			LfCycState[] array = LifeCycleStatesReader.Invoke(definition);
			Func<LfCycState, bool> func;
			if ((func = VaultQueries.DelegateCache.ActiveStateFilter) == null)
			{
				func = new Func<LfCycState, bool>(VaultQueries.DelegateCache.Instance.CheckActiveState);
				VaultQueries.DelegateCache.ActiveStateFilter = func;
			}
			return System.Linq.Enumerable.ToArray<LfCycState>(System.Linq.Enumerable.Where<LfCycState>(array, func));
		}

		/// <summary>
		/// Same as GetActiveLifeCycleStates but filtered by InstanceHolder0262.
		/// </summary>
		public static LfCycState[] GetReleasedLifeCycleStates(LfCycDef definition)
		{
			LfCycState[] array = LifeCycleStatesReader.Invoke(definition);
			Func<LfCycState, bool> func;
			if ((func = VaultQueries.DelegateCache.ReleasedStateFilter) == null)
			{
				func = new Func<LfCycState, bool>(VaultQueries.DelegateCache.Instance.CheckReleasedState);
				VaultQueries.DelegateCache.ReleasedStateFilter = func;
			}
			return System.Linq.Enumerable.ToArray<LfCycState>(System.Linq.Enumerable.Where<LfCycState>(array, func));
		}

		/// <summary>
		/// Returns the first definition whose state list contains stateId, or null; the scan is
		/// linear over definitions and their states.
		/// </summary>
		public static LfCycDef FindLifeCycleDefById(long stateId, LfCycDef[] definitions)
		{
			VaultQueries.StateIdFilter stateIdFilter = new VaultQueries.StateIdFilter();
			stateIdFilter.StateId = stateId;
			return System.Linq.Enumerable.FirstOrDefault<LfCycDef>(System.Linq.Enumerable.Where<LfCycDef>(definitions, new Func<LfCycDef, bool>(stateIdFilter.ContainsStateId)));
		}

		/// <summary>
		/// Resolves the owning definition first and then the state inside it; null means either no
		/// definition contains stateId or, after that, no state matched it.
		/// </summary>
		public static LfCycState FindStateForDefinition(long stateId, LfCycDef[] definitions)
		{
			VaultQueries.StateFilter stateFilter = new VaultQueries.StateFilter();
			stateFilter.StateId = stateId;
			LfCycDef lfCycDef = FindLifeCycleDefById(stateFilter.StateId, definitions);
			bool flag = lfCycDef == null;
			LfCycState result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = System.Linq.Enumerable.FirstOrDefault<LfCycState>(System.Linq.Enumerable.Where<LfCycState>(LifeCycleStatesReader.Invoke(lfCycDef), new Func<LfCycState, bool>(stateFilter.MatchesStateId)));
			}
			return result;
		}

		/// <summary>
		/// Returns the first definition whose transition list, read through SingletonHolder972,
		/// contains an id equal to transitionId; the parameter is compared with transition ids, not
		/// state ids.
		/// </summary>
		public static LfCycDef FindLifeCycleDefByStateId(long transitionId, LfCycDef[] definitions)
		{
			VaultQueries.TransitionIdFilter transitionIdFilter = new VaultQueries.TransitionIdFilter();
			transitionIdFilter.TransitionId = transitionId;
			return System.Linq.Enumerable.FirstOrDefault<LfCycDef>(System.Linq.Enumerable.Where<LfCycDef>(definitions, new Func<LfCycDef, bool>(transitionIdFilter.ContainsTransitionId)));
		}

		/// <summary>
		/// Resolves the owning definition through FindLifeCycleDefByStateId, then the transition
		/// with that id inside it, or null.
		/// </summary>
		public static LfCycTrans FindTransitionById(long transitionId, LfCycDef[] definitions)
		{
			VaultQueries.TransitionFilter transitionFilter = new VaultQueries.TransitionFilter();
			transitionFilter.TransitionId = transitionId;
			LfCycDef lfCycDef = FindLifeCycleDefByStateId(transitionFilter.TransitionId, definitions);
			bool flag = lfCycDef == null;
			LfCycTrans result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = System.Linq.Enumerable.FirstOrDefault<LfCycTrans>(System.Linq.Enumerable.Where<LfCycTrans>(SingletonHolder972.Invoke(lfCycDef), new Func<LfCycTrans, bool>(transitionFilter.MatchesTransitionId)));
			}
			return result;
		}

		/// <summary>
		/// Maps state names to the transitions of currentStateId's definition that appear in
		/// transitionIds and whose Zest value equals currentStateId. Transitions are joined to the
		/// requested ids on their id, so ids not in the definition are dropped. The key is the name
		/// of the state chosen by StateMatcher, and the value is the transition itself.
		/// ToDictionary throws ArgumentException on a repeated key, for example when transitionIds
		/// lists the same id twice. If currentStateId is in no definition, the dictionary from
		/// TransitionDictionaryFactory is returned unchanged.
		/// </summary>
		public static Dictionary<string, LfCycTrans> BuildTransitionMap(long currentStateId, LfCycDef[] definitions, long[] transitionIds, bool useDefaultState = true)
		{
			VaultQueries.TransitionMapBuilder builder = new VaultQueries.TransitionMapBuilder();
			builder.LifeCycleId = currentStateId;
			builder.UseDefaultState = useDefaultState;
			Dictionary<string, LfCycTrans> result = TransitionDictionaryFactory.Call();
			builder.Definition = FindLifeCycleDefById(builder.LifeCycleId, definitions);
			bool flag = builder.Definition != null;
			if (flag)
			{
				// Join pairs each transition with each equal id from transitionIds, keyed by
				// SelectTransitionKey on one side and the identity SelectId on the other.
				LfCycTrans[] transitions = SingletonHolder972.Invoke(builder.Definition);
				long[] ids = transitionIds;
				Func<LfCycTrans, long> func;
				if ((func = VaultQueries.DelegateCache.TransitionIdKey) == null)
				{
					func = new Func<LfCycTrans, long>(VaultQueries.DelegateCache.Instance.SelectTransitionKey);
					VaultQueries.DelegateCache.TransitionIdKey = func;
				}
				result = System.Linq.Enumerable.ToDictionary<LfCycTrans, string, LfCycTrans>(
					System.Linq.Enumerable.Select<TransitionRule<LfCycTrans, long>, LfCycTrans>(
						System.Linq.Enumerable.Where<TransitionRule<LfCycTrans, long>>(
							System.Linq.Enumerable.Join<LfCycTrans, long, long, TransitionRule<LfCycTrans, long>>(
								transitions,
								ids,
								func,
								VaultQueries.DelegateCache.IdIdentity ?? (VaultQueries.DelegateCache.IdIdentity = new Func<long, long>(VaultQueries.DelegateCache.Instance.SelectId)),
								VaultQueries.DelegateCache.JoinResultSelector ?? (VaultQueries.DelegateCache.JoinResultSelector = new Func<LfCycTrans, long, TransitionRule<LfCycTrans, long>>(VaultQueries.DelegateCache.Instance.CreateJoinResult))),
							new Func<TransitionRule<LfCycTrans, long>, bool>(builder.MatchesDefinitionId)),
						VaultQueries.DelegateCache.JoinResultToTransition ?? (VaultQueries.DelegateCache.JoinResultToTransition = new Func<TransitionRule<LfCycTrans, long>, LfCycTrans>(VaultQueries.DelegateCache.Instance.SelectJoinedTransition))),
					new Func<LfCycTrans, string>(builder.GetTransitionName),
					VaultQueries.DelegateCache.TransitionIdentity ?? (VaultQueries.DelegateCache.TransitionIdentity = new Func<LfCycTrans, LfCycTrans>(VaultQueries.DelegateCache.Instance.SelectTransition)));
			}
			return result;
		}

		/// <summary>
		/// Returns the behaviors assigned to a category for one stored behavior name, shaped by T:
		/// for long the behavior ids, for PropDefInfo the property definition infos fetched for
		/// those ids under a stored entity class, for PropDef the definitions taken from those
		/// infos. A null configuration or one with zero behavior configurations yields a new array
		/// of T whose length is a stored value.
		/// </summary>
		public static T[] GetBehaviorValues<T>(WebServiceManager manager, long categoryId)
		{
			CategoryService categoryService = TaskSlot119.Invoke(manager);
			string[] behaviorNames = ArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(70448));
			behaviorNames[EmbeddedDataReader.ReadInt32(70452)] = EmbeddedStringReader.ReadString(264981);
			CatCfg catCfg = Reef2.Invoke(categoryService, categoryId, behaviorNames);
			bool flag = catCfg == null || BhvCfgArrayCounter.CountOfBhvCfgs(BehaviorConfigReader.Invoke(catCfg)) == 0;
			T[] result;
			if (flag)
			{
				result = new T[EmbeddedDataReader.ReadInt32(70456)];
			}
			else
			{
				// Ids are taken from the behaviors of the configuration at a read index; for any T
				// other than long they are used to fetch property definition info before the
				// remaining type checks run.
				long[] array = System.Linq.Enumerable.ToArray<long>(System.Linq.Enumerable.Select<Bhv, long>(InstanceHolder89.Invoke(BehaviorConfigReader.Invoke(catCfg)[EmbeddedDataReader.ReadInt32(70460)]), VaultQueries.TypedCache<T>.BhvIdSelector ?? (VaultQueries.TypedCache<T>.BhvIdSelector = new Func<Bhv, long>(VaultQueries.TypedCache<T>.Instance.SelectBehaviorId))));
				object obj = ServiceHolder018.Payload;
				// The type match compares the handles passed through Sentinel054.FromGuid with
				// StaticHolder46, so T must be exactly long, PropDefInfo or PropDef; other types
				// leave obj at ServiceHolder018.Payload.
				bool flag2 = StaticHolder46.Call(Sentinel054.FromGuid(typeof(T).TypeHandle), Sentinel054.FromGuid(LongTypeHandle.GetTypeHandle()));
				if (flag2)
				{
					obj = array;
				}
				else
				{
					PropDefInfo[] array2 = PropertyDefinitionInfoReader.Invoke(InstanceHolder0782.Invoke(manager), EmbeddedStringReader.ReadString(148505), array);
					bool flag3 = StaticHolder46.Call(Sentinel054.FromGuid(typeof(T).TypeHandle), Sentinel054.FromGuid(PropDefInfoTypeHandleProvider.GetTypeHandle()));
					if (flag3)
					{
						obj = array2;
					}
					else
					{
						bool flag4 = StaticHolder46.Call(Sentinel054.FromGuid(typeof(T).TypeHandle), Sentinel054.FromGuid(PropDefTypeHandleProvider.GetTypeHandle()));
						if (flag4)
						{
							obj = System.Linq.Enumerable.ToArray<PropDef>(System.Linq.Enumerable.Select<PropDefInfo, PropDef>(array2, VaultQueries.TypedCache<T>.PropDefSelector ?? (VaultQueries.TypedCache<T>.PropDefSelector = new Func<PropDefInfo, PropDef>(VaultQueries.TypedCache<T>.Instance.SelectPropDef))));
						}
					}
				}
				bool flag5 = obj == null;
				if (flag5)
				{
					// A still-null obj raises the exception from ExceptionFactory whose message
					// joins the type name from Holder43 with a stored text.
					throw ExceptionFactory.Call(Aurora.Call(Holder43.Invoke(Sentinel054.FromGuid(typeof(T).TypeHandle)), EmbeddedStringReader.ReadString(265020)));
				}
				result = (T[])InertToken.Call(obj, Sentinel054.FromGuid(typeof(T[]).TypeHandle));
			}
			return result;
		}

		/// <summary>
		/// Reads the list values of the first property definition returned for entityId under
		/// entityClassId and a flag derived from its constraint, optionally loading both into
		/// comboBox. Any exception is swallowed after whatever was already assigned, so the result
		/// falls back to the stored defaults for the array and flag. The returned tuple always
		/// carries the same array and flag written to the combo box.
		/// </summary>
		public static Tuple<object[], bool> PopulatePropertyValues(WebServiceManager manager, long entityId, string entityClassId, ComboBox comboBox = null)
		{
			object[] array = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(70464));
			bool flag = EmbeddedDataReader.ReadInt32(70468) != 0;
			try
			{
				PropDefInfo propDefInfo = System.Linq.Enumerable.FirstOrDefault<PropDefInfo>(PropertyDefinitionInfoReader.Invoke(InstanceHolder0782.Invoke(manager), entityClassId, SingleItemArrayExtensions.WrapInArray<long>(entityId)));
				bool flag2 = propDefInfo != null;
				if (flag2)
				{
					bool flag3 = ListValuesReader.Invoke(propDefInfo) != null;
					if (flag3)
					{
						array = ListValuesReader.Invoke(propDefInfo);
						// The flag comes from comparing one constraint value, read through
						// Holder522, with a stored text. First throws if no constraint passes
						// CheckConstraint; the catch then keeps the list values already assigned
						// but leaves the flag at its default.
						flag = StringMatcher.Equals2(Holder522.Invoke(System.Linq.Enumerable.First<PropConstr>(System.Linq.Enumerable.Where<PropConstr>(SingletonHolder0723.Invoke(propDefInfo), VaultQueries.DelegateCache.IsConstraintMatch ?? (VaultQueries.DelegateCache.IsConstraintMatch = new Func<PropConstr, bool>(VaultQueries.DelegateCache.Instance.CheckConstraint))))), EmbeddedStringReader.ReadString(109771));
					}
					else
					{
						// When there are no list values, a property whose data type matches a
						// stored code gets the two Boolean strings as its choices; other types
						// keep the default array.
						bool flag4 = (int)DataTypeReader.Invoke(CarafeHolder.Invoke(propDefInfo)) == EmbeddedDataReader.ReadInt32(70472);
						if (flag4)
						{
							object[] boolValues = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(70476));
							boolValues[EmbeddedDataReader.ReadInt32(70480)] = bool.TrueString;
							boolValues[EmbeddedDataReader.ReadInt32(70484)] = bool.FalseString;
							array = boolValues;
							flag = (EmbeddedDataReader.ReadInt32(70488) != 0);
						}
					}
				}
			}
			catch
			{
			}
			// Being a WinForms control, comboBox must be passed from the thread that owns it; its
			// items are cleared and refilled, and its drop-down style is picked from two stored
			// values by the flag.
			bool flag5 = comboBox != null;
			if (flag5)
			{
				DefaultHolder120.Invoke(SingletonHolder1333.Invoke(comboBox));
				SharedHolder93.Invoke(SingletonHolder1333.Invoke(comboBox), array);
				SingletonHolder0964.Invoke(comboBox, (ComboBoxStyle)(flag ? EmbeddedDataReader.ReadInt32(70496) : EmbeddedDataReader.ReadInt32(70492)));
			}
			return System.Tuple.Create<object[], bool>(array, flag);
		}

		/// <summary>
		/// Returns the folders below folderId down to depth levels as one flat array: the first
		/// level first, then each first-level folder's subtree in turn. A depth of 0 returns an
		/// empty array. A caller can supply subFolders as the first level to skip fetching it;
		/// recursive calls do this with children from a batched request, so each level is fetched
		/// once per parent set.
		/// </summary>
		public static Folder[] GetFolderTree(WebServiceManager manager, long folderId, int depth, Folder[] subFolders = null)
		{
			List<Folder> folders = SingletonHolder44.Call();
			bool flag = depth == 0;
			Folder[] result;
			if (flag)
			{
				result = NotifierHolder.Invoke(folders);
			}
			else
			{
				bool flag2 = subFolders == null;
				if (flag2)
				{
					subFolders = SubFolderReader.Invoke(TaskSlot108.Invoke(manager), folderId, EmbeddedDataReader.ReadInt32(70500) != 0);
				}
				bool flag3 = subFolders == null;
				if (flag3)
				{
					// A null answer for the first level also yields an empty array rather than
					// null.
					result = NotifierHolder.Invoke(folders);
				}
				else
				{
					InstanceHolder193.Invoke(folders, subFolders);
					// Deeper levels are only requested while depth is above a stored floor; below
					// it just the first level is returned.
					bool flag4 = depth > EmbeddedDataReader.ReadInt32(70504);
					if (flag4)
					{
						long[] array = System.Linq.Enumerable.ToArray<long>(System.Linq.Enumerable.Select<Folder, long>(folders, VaultQueries.DelegateCache.FolderIdSelector ?? (VaultQueries.DelegateCache.FolderIdSelector = new Func<Folder, long>(VaultQueries.DelegateCache.Instance.SelectFolderId))));
						// One batched request returns children for all ids; array2[i] is read for
						// each index of the id array, so the batch result is taken to line up with
						// the ids by position.
						FolderArray[] array2 = InstanceHolder1018.Invoke(TaskSlot108.Invoke(manager), array, EmbeddedDataReader.ReadInt32(70508) != 0);
						for (int i = EmbeddedDataReader.ReadInt32(70512); i < Int64ArrayLength.GetLength(array); i += EmbeddedDataReader.ReadInt32(70520))
						{
							Folder[] array3 = (array2 != null && array2[i] != null) ? InstanceHolder1113.Invoke(array2[i]) : null;
							bool flag5 = array3 != null;
							if (flag5)
							{
								// Each child set is passed as subFolders with depth reduced by a
								// stored step, so the recursive call starts from those children
								// without fetching them again.
								InstanceHolder193.Invoke(folders, GetFolderTree(manager, array[i], depth - EmbeddedDataReader.ReadInt32(70516), array3));
							}
						}
					}
					result = NotifierHolder.Invoke(folders);
				}
			}
			return result;
		}

		/// <summary>
		/// Tests whether any group whose name is in groupNames has a membership entry for
		/// categoryId that matches the group's id. Names are compared with the comparer from
		/// TallToken. The loop returns one stored flag at the first group with a match, and a
		/// second stored flag when no named group has one; with no named groups the second flag is
		/// returned.
		/// </summary>
		public static bool HasGroupMembership(long categoryId, string[] groupNames, Group[] groups, UserGroupKey[] memberships)
		{
			VaultQueries.GroupFilter groupFilter = new VaultQueries.GroupFilter();
			groupFilter.GroupNames = groupNames;
			groupFilter.CategoryId = categoryId;
			foreach (Group item in System.Linq.Enumerable.Where<Group>(groups, new Func<Group, bool>(groupFilter.IsNamedGroup)))
			{
				VaultQueries.GroupMatcher groupMatcher = new VaultQueries.GroupMatcher();
				groupMatcher.Context = groupFilter;
				groupMatcher.Group = item;
				// Count is only compared with zero, so all memberships are scanned for each named
				// group even after the first match.
				bool flag = System.Linq.Enumerable.Count<UserGroupKey>(memberships, new Func<UserGroupKey, bool>(groupMatcher.MatchesGroupCondition)) != 0;
				if (flag)
				{
					return EmbeddedDataReader.ReadInt32(70524) != 0;
				}
			}
			return EmbeddedDataReader.ReadInt32(70528) != 0;
		}

		/// <summary>
		/// Checks out file through the document service, rebuilds its association parameters,
		/// writes the given properties, fetches the resulting content and passes it to the final
		/// document-service call, returning that call's file. The checkout fills byteArray, which
		/// the later content fetch reads, so the order of calls must be kept. properties must not
		/// be null, since Enumerable.Select throws ArgumentNullException on a null source. comment
		/// is passed as is, null included. Nothing here catches or undoes the checkout when a later
		/// step throws.
		/// </summary>
		public static Autodesk.Connectivity.WebServices.File CheckOutFile(WebServiceManager manager, Autodesk.Connectivity.WebServices.File file, Dictionary<long, object> properties, string comment = null)
		{
			VaultQueries.FileAssocFilter fileAssocFilter = new VaultQueries.FileAssocFilter();
			fileAssocFilter.Source = file;
			ByteArray byteArray = default(ByteArray);
			SingletonHolder1362.Invoke(TaskSlot108.Invoke(manager), Spindle2.Invoke(fileAssocFilter.Source), (CheckoutFileOptions)EmbeddedDataReader.ReadInt32(70532), ConstantHolder66.Call(), EmbeddedStringReader.ReadString(265087), comment, ref byteArray);
			// The association query is for this file's id with stored algorithm, type and flag
			// arguments; only entries whose source id, read through ValueHolder027, equals the
			// file's id are kept below.
			FileAssocLite[] array = Opal2.Invoke(TaskSlot108.Invoke(manager), SingleItemArrayExtensions.WrapInArray<long>(Spindle2.Invoke(fileAssocFilter.Source)), (FileAssocAlg)EmbeddedDataReader.ReadInt32(70536), (FileAssociationTypeEnum)EmbeddedDataReader.ReadInt32(70540), EmbeddedDataReader.ReadInt32(70544) != 0, (FileAssociationTypeEnum)EmbeddedDataReader.ReadInt32(70548), EmbeddedDataReader.ReadInt32(70552) != 0, EmbeddedDataReader.ReadInt32(70556) != 0, EmbeddedDataReader.ReadInt32(70560) != 0, EmbeddedDataReader.ReadInt32(70564) != 0);
			// When the query returns null, the associations fall back to AnvilHolder.Value instead
			// of being omitted.
			FileAssocParam[] array2 = AnvilHolder.Value;
			bool flag = array != null;
			if (flag)
			{
				array2 = System.Linq.Enumerable.ToArray<FileAssocParam>(System.Linq.Enumerable.Select<FileAssocLite, FileAssocParam>(System.Linq.Enumerable.Where<FileAssocLite>(array, new Func<FileAssocLite, bool>(fileAssocFilter.MatchesSourceFile)), VaultQueries.DelegateCache.FileAssocToParam ?? (VaultQueries.DelegateCache.FileAssocToParam = new Func<FileAssocLite, FileAssocParam>(VaultQueries.DelegateCache.Instance.SelectFileAssocParam))));
			}
			PropInstParamArray propInstParamArray = StaticHolder03.Call();
			// Each dictionary pair becomes a PropInstParam built from its key and value, and all
			// of them go into one array written against the file's master id.
			Slot2.Invoke(propInstParamArray, System.Linq.Enumerable.ToArray<PropInstParam>(System.Linq.Enumerable.Select<KeyValuePair<long, object>, PropInstParam>(properties, VaultQueries.DelegateCache.KeyValueToPropInstParam ?? (VaultQueries.DelegateCache.KeyValueToPropInstParam = new Func<KeyValuePair<long, object>, PropInstParam>(VaultQueries.DelegateCache.Instance.SelectKeyValueParam)))));
			SingletonHolder2.Invoke(TaskSlot108.Invoke(manager), SingleItemArrayExtensions.WrapInArray<long>(InstanceHolder0893.Invoke(fileAssocFilter.Source)), SingleItemArrayExtensions.WrapInArray<PropInstParamArray>(propInstParamArray));
			PropWriteResults propWriteResults = default(PropWriteResults);
			byte[] content = Sentinel041.Invoke(ServiceHolder058.Invoke(manager), PivotHolder.Invoke(byteArray), EmbeddedDataReader.ReadInt32(70568) != 0, null, ref propWriteResults);
			DocumentService docService = TaskSlot108.Invoke(manager);
			long masterId = InstanceHolder0893.Invoke(fileAssocFilter.Source);
			// The write time passed on is taken from InstanceHolder242 at this point, not from the
			// source file; name, classification and hidden flag are copied from the file.
			DateTime lastWrite = InstanceHolder242.Call();
			string fileName = FileNameReader.Invoke(fileAssocFilter.Source);
			FileClassification classification = Sentinel002.Invoke(fileAssocFilter.Source);
			bool hidden = InstanceHolder1104.Invoke(fileAssocFilter.Source);
			ByteArray contentArray = CacheProvider.Call();
			OysterHolder.Invoke(contentArray, content);
			return DefaultHolder111.Invoke(docService, masterId, comment, EmbeddedDataReader.ReadInt32(70572) != 0, lastWrite, array2, null, EmbeddedDataReader.ReadInt32(70576) != 0, fileName, classification, hidden, contentArray);
		}

		/// <summary>
		/// Holds the file id for the two link predicates; both methods compare the same way and
		/// exist as separate delegates for Count and First.
		/// </summary>
		private sealed class LinkFilter
		{
			public long FileId;

			public LinkFilter()
			{
			}

			internal bool MatchesFileId(Lnk link)
			{
				return LinkTargetReader.Invoke(link) == this.FileId;
			}

			internal bool MatchesFileIdForFirst(Lnk link)
			{
				return LinkTargetReader.Invoke(link) == this.FileId;
			}
		}

		/// <summary>
		/// Stores one lazily created delegate per projection or predicate used by the static
		/// methods, all bound to the shared Instance, so repeated calls do not allocate new
		/// delegates.
		/// </summary>
		[Serializable]
		internal sealed class DelegateCache
		{
			public static Func<CustEnt, long> EntityIdSelector;

			public static Func<Tuple<PropDef, object>, PropInstParam> PropertyInstParamSelector;

			public static Func<FileArray, IEnumerable<Autodesk.Connectivity.WebServices.File>> FileArrayToFiles;

			public static Func<Autodesk.Connectivity.WebServices.File, bool> IsFileVisible;

			public static Func<Autodesk.Connectivity.WebServices.BhvCfg, bool> BehaviorCfgFilter;

			public static Func<LfCycState, bool> FirstStateFilter;

			public static Func<LfCycState, bool> ActiveStateFilter;

			public static Func<LfCycState, bool> ReleasedStateFilter;

			public static Func<LfCycState, long> StateIdSelector;

			public static Func<LfCycTrans, long> TransitionIdSelector;

			public static Func<LfCycTrans, long> TransitionIdKey;

			public static Func<long, long> IdIdentity;

			public static Func<LfCycTrans, long, TransitionRule<LfCycTrans, long>> JoinResultSelector;

			public static Func<TransitionRule<LfCycTrans, long>, LfCycTrans> JoinResultToTransition;

			public static Func<LfCycTrans, LfCycTrans> TransitionIdentity;

			public static Func<PropConstr, bool> IsConstraintMatch;

			public static Func<Folder, long> FolderIdSelector;

			public static Func<FileAssocLite, FileAssocParam> FileAssocToParam;

			public static Func<KeyValuePair<long, object>, PropInstParam> KeyValueToPropInstParam;

			/// <summary>
			/// The single shared target for every cached delegate, created once by Spool.Call when
			/// the type initializes.
			/// </summary>
			public static readonly VaultQueries.DelegateCache Instance = Spool.Call();

			public DelegateCache()
			{
			}

			internal long SelectEntityId(CustEnt entity)
			{
				return ProtectedSlotHolder024.Invoke(entity);
			}

			/// <summary>
			/// Builds a PropInstParam from the tuple: the definition id comes from the PropDef
			/// through SingletonHolder0132 and the value from SingletonHolder0110.
			/// </summary>
			internal PropInstParam SelectPropInstParam(Tuple<PropDef, object> property)
			{
				PropInstParam param = SingletonHolder244.Call();
				ConstantHolder095.Invoke(param, SingletonHolder0132.Invoke(InstanceHolder552.Invoke(property)));
				Prism.Invoke(param, SingletonHolder0110.Invoke(property));
				return param;
			}

			internal IEnumerable<Autodesk.Connectivity.WebServices.File> SelectFiles(FileArray fileArray)
			{
				return StaticHolder91.Invoke(fileArray);
			}

			internal bool CheckFileVisible(Autodesk.Connectivity.WebServices.File file)
			{
				return Slot105.Invoke(file);
			}

			/// <summary>
			/// Matches the configuration whose name equals the stored behavior name also requested
			/// in FindLifeCycleDefinition.
			/// </summary>
			internal bool CheckBehaviorCfg(BhvCfg behaviorConfig)
			{
				return StringMatcher.Equals2(BehaviorConfigNameReader.Invoke(behaviorConfig), EmbeddedStringReader.ReadString(264962));
			}

			internal bool CheckFirstState(LfCycState state)
			{
				return DefaultHolder093.Invoke(state);
			}

			internal bool CheckActiveState(LfCycState state)
			{
				return TaskSlot033.Invoke(state);
			}

			internal bool CheckReleasedState(LfCycState state)
			{
				return InstanceHolder0262.Invoke(state);
			}

			internal long SelectStateId(LfCycState state)
			{
				return Slot15.Invoke(state);
			}

			internal long SelectTransitionId(LfCycTrans transition)
			{
				return SingletonHolder494.Invoke(transition);
			}

			/// <summary>
			/// Same projection as SelectTransitionId, cached separately as the join key for
			/// BuildTransitionMap.
			/// </summary>
			internal long SelectTransitionKey(LfCycTrans transition)
			{
				return SingletonHolder494.Invoke(transition);
			}

			/// <summary>
			/// Identity projection for the requested ids in the join, so they are matched by value.
			/// </summary>
			internal long SelectId(long id)
			{
				return id;
			}

			/// <summary>
			/// Pairs a transition with the requested id it matched; SelectJoinedTransition later
			/// unwraps the transition through Holder03.
			/// </summary>
			internal TransitionRule<LfCycTrans, long> CreateJoinResult(LfCycTrans transition, long id)
			{
				return new TransitionRule<LfCycTrans, long>(transition, id);
			}

			internal LfCycTrans SelectJoinedTransition(TransitionRule<LfCycTrans, long> rule)
			{
				return Holder03.Invoke(rule);
			}

			internal LfCycTrans SelectTransition(LfCycTrans transition)
			{
				return transition;
			}

			/// <summary>
			/// Selects the constraint whose type code equals a stored value; PopulatePropertyValues
			/// reads its value to set the flag.
			/// </summary>
			internal bool CheckConstraint(PropConstr constraint)
			{
				return (int)InstanceHolder0413.Invoke(constraint) == EmbeddedDataReader.ReadInt32(80332);
			}

			internal long SelectFolderId(Autodesk.Connectivity.WebServices.Folder folder)
			{
				return SharedHolder44.Invoke(folder);
			}

			/// <summary>
			/// Copies five association values into a new FileAssocParam so the associations read
			/// before the rewrite are passed back to the final call.
			/// </summary>
			internal FileAssocParam SelectFileAssocParam(FileAssocLite association)
			{
				FileAssocParam param = FileAssocParamFactory.Call();
				SingletonHolder116.Invoke(param, AssocCidReader.Invoke(association));
				ServiceHolder086.Invoke(param, InstanceHolder0032.Invoke(association));
				Slot68.Invoke(param, AssocPathReader.Invoke(association));
				SingletonHolder141.Invoke(param, SingletonHolder1026.Invoke(association));
				AssocRefIdSetter.Invoke(param, Bracket.Invoke(association));
				return param;
			}

			/// <summary>
			/// The key becomes the property definition id and the value the property value; the
			/// readers take the pair by reference, which only touches this parameter's copy of the
			/// struct.
			/// </summary>
			internal PropInstParam SelectKeyValueParam(KeyValuePair<long, object> property)
			{
				PropInstParam param = SingletonHolder244.Call();
				ConstantHolder095.Invoke(param, InstanceHolder202.Call(ref property));
				Prism.Invoke(param, PaletteHolder.Call(ref property));
				return param;
			}
		}

		/// <summary>
		/// Carries the id used by HasPropertyMatch; the match is whether an entity's id equals it,
		/// compared against a stored flag value.
		/// </summary>
		private sealed class EntityFilter
		{
			public long EntityId;

			public EntityFilter()
			{
			}

			internal bool MatchesEntityId(CustEnt entity)
			{
				return (ProtectedSlotHolder024.Invoke(entity) == this.EntityId ? 1 : 0) == EmbeddedDataReader.ReadInt32(80336);
			}
		}

		/// <summary>
		/// Holds the first behavior of the category configuration; a definition matches when its
		/// name equals that behavior's name under StringMatcher.Equals2.
		/// </summary>
		private sealed class BehaviorFilter
		{
			public Autodesk.Connectivity.WebServices.Bhv Behavior;

			public BehaviorFilter()
			{
			}

			internal bool MatchesBehaviorName(LfCycDef definition)
			{
				return StringMatcher.Equals2(SharedHolder63.Invoke(definition), ConstantHolder099.Invoke(this.Behavior));
			}
		}

		/// <summary>
		/// Finds the definition that owns a state by projecting all its states to ids and testing
		/// membership.
		/// </summary>
		private sealed class StateIdFilter
		{
			public long StateId;

			public StateIdFilter()
			{
			}

			internal bool ContainsStateId(LfCycDef definition)
			{
				LfCycState[] array = LifeCycleStatesReader.Invoke(definition);
				Func<LfCycState, long> func;
				if ((func = VaultQueries.DelegateCache.StateIdSelector) == null)
				{
					func = new Func<LfCycState, long>(VaultQueries.DelegateCache.Instance.SelectStateId);
					VaultQueries.DelegateCache.StateIdSelector = func;
				}
				return System.Linq.Enumerable.Contains<long>(System.Linq.Enumerable.Select<LfCycState, long>(array, func), this.StateId);
			}
		}

		private sealed class StateFilter
		{
			public long StateId;

			public StateFilter()
			{
			}

			internal bool MatchesStateId(LfCycState state)
			{
				return Slot15.Invoke(state) == this.StateId;
			}
		}

		/// <summary>
		/// Finds the definition owning a transition the same way, using transition ids from
		/// SingletonHolder972.
		/// </summary>
		private sealed class TransitionIdFilter
		{
			public long TransitionId;

			public TransitionIdFilter()
			{
			}

			internal bool ContainsTransitionId(LfCycDef definition)
			{
				LfCycTrans[] array = SingletonHolder972.Invoke(definition);
				Func<LfCycTrans, long> func;
				if ((func = VaultQueries.DelegateCache.TransitionIdSelector) == null)
				{
					func = new Func<LfCycTrans, long>(VaultQueries.DelegateCache.Instance.SelectTransitionId);
					VaultQueries.DelegateCache.TransitionIdSelector = func;
				}
				return System.Linq.Enumerable.Contains<long>(System.Linq.Enumerable.Select<LfCycTrans, long>(array, func), this.TransitionId);
			}
		}

		private sealed class TransitionFilter
		{
			public long TransitionId;

			public TransitionFilter()
			{
			}

			internal bool MatchesTransitionId(LfCycTrans transition)
			{
				return SingletonHolder494.Invoke(transition) == this.TransitionId;
			}
		}

		/// <summary>
		/// Carries BuildTransitionMap's inputs for its predicates; LifeCycleId holds the current
		/// state id, and Definition must be set before GetTransitionName runs.
		/// </summary>
		private sealed class TransitionMapBuilder
		{
			public long LifeCycleId;

			public LfCycDef Definition;

			public bool UseDefaultState;

			public TransitionMapBuilder()
			{
			}

			internal bool MatchesDefinitionId(TransitionRule<LfCycTrans, long> rule)
			{
				return Zest.Invoke(Holder03.Invoke(rule)) == this.LifeCycleId;
			}

			/// <summary>
			/// First throws InvalidOperationException when the definition has no state with the
			/// chosen id, which aborts the whole dictionary build.
			/// </summary>
			internal string GetTransitionName(LfCycTrans transition)
			{
				VaultQueries.StateMatcher stateMatcher = new VaultQueries.StateMatcher();
				stateMatcher.Parent = this;
				stateMatcher.Transition = transition;
				return StateNameReader.Invoke(System.Linq.Enumerable.First<LfCycState>(LifeCycleStatesReader.Invoke(this.Definition), new Func<LfCycState, bool>(stateMatcher.MatchesTransitionState)));
			}
		}

		/// <summary>
		/// Picks the state a transition's key names: with UseDefaultState set it compares against
		/// TransitionTargetReader, otherwise against Zest, the same value MatchesDefinitionId
		/// requires to equal LifeCycleId, so every key then names the state with that id.
		/// </summary>
		private sealed class StateMatcher
		{
			public LfCycTrans Transition;

			public VaultQueries.TransitionMapBuilder Parent;

			public StateMatcher()
			{
			}

			internal bool MatchesTransitionState(LfCycState state)
			{
				long num = Slot15.Invoke(state);
				long num2;
				if (!this.Parent.UseDefaultState)
				{
					num2 = Zest.Invoke(this.Transition);
				}
				else
				{
					num2 = TransitionTargetReader.Invoke(this.Transition);
				}
				return num == num2;
			}
		}

		/// <summary>
		/// Holds the behavior and property-definition selectors used by GetBehaviorValues; each
		/// closed T gets its own static slots and instance, though the selectors do not depend on
		/// T.
		/// </summary>
		[Serializable]
		private sealed class TypedCache<T>
		{
			public static Func<Autodesk.Connectivity.WebServices.Bhv, long> BhvIdSelector;

			public static Func<PropDefInfo, PropDef> PropDefSelector;

			public static readonly VaultQueries.TypedCache<T> Instance = new VaultQueries.TypedCache<T>();

			public TypedCache()
			{
			}

			internal long SelectBehaviorId(Autodesk.Connectivity.WebServices.Bhv behavior)
			{
				return MissingSpindle.Invoke(behavior);
			}

			internal PropDef SelectPropDef(PropDefInfo propDefInfo)
			{
				return CarafeHolder.Invoke(propDefInfo);
			}
		}

		/// <summary>
		/// Carries the group names and category id for HasGroupMembership; GroupNames is matched
		/// with the comparer TallToken supplies.
		/// </summary>
		private sealed class GroupFilter
		{
			public string[] GroupNames;

			public long CategoryId;

			public GroupFilter()
			{
			}

			internal bool IsNamedGroup(Group group)
			{
				return System.Linq.Enumerable.Contains<string>(this.GroupNames, ConstantHolder1202.Invoke(group), TallToken.Call());
			}
		}

		/// <summary>
		/// A membership matches only when its category id equals the context's and its group id
		/// equals this group's; any other category returns a stored flag.
		/// </summary>
		private sealed class GroupMatcher
		{
			public Group Group;

			public VaultQueries.GroupFilter Context;

			public GroupMatcher()
			{
			}

			internal bool MatchesGroupCondition(UserGroupKey membership)
			{
				if (InstanceHolder020.Invoke(membership) == this.Context.CategoryId)
				{
					return RopeToken.Invoke(membership) == StateHolder69.Invoke(this.Group);
				}
				return EmbeddedDataReader.ReadInt32(80340) != 0;
			}
		}

		/// <summary>
		/// Keeps the file being rewritten so association entries can be filtered to those whose
		/// source id equals its id.
		/// </summary>
		private sealed class FileAssocFilter
		{
			public Autodesk.Connectivity.WebServices.File Source;

			public FileAssocFilter()
			{
			}

			internal bool MatchesSourceFile(FileAssocLite association)
			{
				return ValueHolder027.Invoke(association) == Spindle2.Invoke(this.Source);
			}
		}

		/// <summary>
		/// Named integer constants 1 through 10.
		/// </summary>
		public struct Ordinals
		{
			public const int FirstValue = 1;

			public const int SecondValue = 2;

			public const int ThirdValue = 3;

			public const int FourthValue = 4;

			public const int FifthValue = 5;

			public const int SixthValue = 6;

			public const int SeventhValue = 7;

			public const int EighthValue = 8;

			public const int NinthValue = 9;

			public const int TenthValue = 10;
		}
	}
}

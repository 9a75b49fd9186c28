using System;
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;

namespace App
{
	// Vault web services of a WebServiceManager
	internal static class TaskSlot108 { internal static DocumentService Invoke(WebServiceManager manager) { return manager.DocumentService; } }
	internal static class Holder10 { internal static CustomEntityService Invoke(WebServiceManager manager) { return manager.CustomEntityService; } }
	internal static class TaskSlot119 { internal static CategoryService Invoke(WebServiceManager manager) { return manager.CategoryService; } }
	internal static class InstanceHolder0782 { internal static PropertyService Invoke(WebServiceManager manager) { return manager.PropertyService; } }
	internal static class ServiceHolder058 { internal static FilestoreService Invoke(WebServiceManager manager) { return manager.FilestoreService; } }

	// DocumentService
	internal static class InstanceHolder065 { internal static Lnk[] Invoke(DocumentService service, long[] parentIds) { return service.GetLinksByParentIds(parentIds, null); } }
	internal static class SingletonHolder754 { internal static Lnk Invoke(DocumentService service, long toEntId, string toEntClassId, long parentId, string linkName) { return service.AddLink(parentId, toEntClassId, toEntId, linkName); } }
	internal static class StateHolder78 { internal static Folder Invoke(DocumentService service) { return service.GetFolderRoot(); } }
	internal static class FileSearcher { internal static File[] Invoke(DocumentService service, SrchCond[] conditions, SrchSort[] sorts, long[] folderIds, bool recurseFolders, bool latestOnly, ref string bookmark, ref SrchStatus status) { return service.FindFilesBySearchConditions(conditions, sorts, folderIds, recurseFolders, latestOnly, ref bookmark, out status); } }
	internal static class ProtectedSlotHolder078 { internal static Folder Invoke(DocumentService service, string path) { return service.GetFolderByPath(path); } }
	internal static class SingletonHolder0994 { internal static Folder Invoke(DocumentService service, long folderId) { return service.GetFolderById(folderId); } }
	internal static class StaticHolder117 { internal static File[] Invoke(DocumentService service, long folderId, bool includeHidden) { return service.GetLatestFilesByFolderId(folderId, includeHidden); } }
	internal static class BookmarkHolder { internal static Folder[] Invoke(DocumentService service, string[] paths) { return service.GetFoldersByPaths(paths); } }
	internal static class InstanceHolder0102 { internal static File[] Invoke(DocumentService service, long[] fileIds) { return service.GetFilesByIds(fileIds); } }
	internal static class FileVersionsReader { internal static FileArray[] Invoke(DocumentService service, long[] masterIds, bool includeHidden) { return service.GetFilesByMasterIds(masterIds, includeHidden); } }
	internal static class SingletonHolder164 { internal static File Invoke(DocumentService service, long fileId) { return service.GetFileById(fileId); } }
	internal static class InstanceHolder0882 { internal static File Invoke(DocumentService service, long masterId) { return service.GetLatestFileByMasterId(masterId); } }
	internal static class LocaleHolder { internal static File[] Invoke(DocumentService service, string[] paths) { return service.FindLatestFilesByPaths(paths); } }
	internal static class SubFolderReader { internal static Folder[] Invoke(DocumentService service, long parentId, bool recurse) { return service.GetFoldersByParentId(parentId, recurse); } }
	internal static class InstanceHolder1018 { internal static FolderArray[] Invoke(DocumentService service, long[] parentIds, bool recurse) { return service.GetFoldersByParentIds(parentIds, recurse); } }
	internal static class SingletonHolder1362 { internal static File Invoke(DocumentService service, long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, ref ByteArray downloadTicket) { return service.CheckoutFile(fileId, option, machine, localPath, comment, out downloadTicket); } }
	internal static class Opal2 { internal static FileAssocLite[] Invoke(DocumentService service, long[] fileIds, FileAssocAlg algorithm, FileAssociationTypeEnum parentType, bool parentRecurse, FileAssociationTypeEnum childType, bool childRecurse, bool includeLibraryContents, bool includeRelatedDocuments, bool includeHidden) { return service.GetFileAssociationLitesByIds(fileIds, algorithm, parentType, parentRecurse, childType, childRecurse, includeLibraryContents, includeRelatedDocuments, includeHidden); } }
	internal static class SingletonHolder2 { internal static File[] Invoke(DocumentService service, long[] masterIds, PropInstParamArray[] values) { return service.UpdateFileProperties(masterIds, values); } }
	internal static class DefaultHolder111 { internal static File Invoke(DocumentService service, long masterId, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification classification, bool hidden, ByteArray uploadTicket) { return service.CheckinUploadedFile(masterId, comment, keepCheckedOut, lastWrite, associations, bom, copyBom, newFileName, classification, hidden, uploadTicket); } }

	// FilestoreService, CustomEntityService, CategoryService, LifeCycleService, PropertyService
	internal static class Sentinel041 { internal static byte[] Invoke(FilestoreService service, byte[] ticket, bool allowSync, PropWriteRequests writeProps, ref PropWriteResults writeResults) { return service.CopyFile(ticket, allowSync, writeProps, out writeResults); } }
	internal static class Dealer { internal static CustEnt[] Invoke(CustomEntityService service, long[] ids, PropInstParamArray[] values) { return service.UpdateCustomEntityProperties(ids, values); } }
	internal static class Birch2 { internal static CustEnt[] Invoke(CustomEntityService service, long[] ids, long[] stateIds, string comment) { return service.UpdateCustomEntityLifeCycleStates(ids, stateIds, comment); } }
	internal static class CustomEntitySearcher { internal static CustEnt[] Invoke(CustomEntityService service, SrchCond[] conditions, SrchSort[] sorts, ref string bookmark, ref SrchStatus status) { return service.FindCustomEntitiesBySearchConditions(conditions, sorts, ref bookmark, out status); } }
	internal static class Reef2 { internal static CatCfg Invoke(CategoryService service, long categoryId, string[] behaviorNames) { return service.GetCategoryConfigurationById(categoryId, behaviorNames); } }
	internal static class LifeCycleDefinitionsReader { internal static LfCycDef[] Invoke(LifeCycleService service) { return service.GetAllLifeCycleDefinitions(); } }
	internal static class PropertyDefinitionInfoReader { internal static PropDefInfo[] Invoke(PropertyService service, string entityClassId, long[] propDefIds) { return service.GetPropertyDefinitionInfosByEntityClassId(entityClassId, propDefIds); } }

	// members of the Vault data objects
	internal static class LinkTargetReader { internal static long Invoke(Lnk link) { return link.ToEntId; } }
	internal static class Slot15 { internal static long Invoke(LfCycState state) { return state.Id; } }
	internal static class DefaultHolder093 { internal static bool Invoke(LfCycState state) { return state.IsDflt; } }
	internal static class TaskSlot033 { internal static bool Invoke(LfCycState state) { return !state.ObsoleteState; } }
	internal static class InstanceHolder0262 { internal static bool Invoke(LfCycState state) { return state.ReleasedState; } }
	internal static class StateNameReader { internal static string Invoke(LfCycState state) { return state.Name; } }
	internal static class LifeCycleStatesReader { internal static LfCycState[] Invoke(LfCycDef definition) { return definition.StateArray; } }
	internal static class SingletonHolder972 { internal static LfCycTrans[] Invoke(LfCycDef definition) { return definition.TransArray; } }
	internal static class SharedHolder63 { internal static string Invoke(LfCycDef definition) { return definition.SysName; } }
	internal static class ConstantHolder099 { internal static string Invoke(Bhv behavior) { return behavior.Name; } }
	internal static class SingletonHolder494 { internal static long Invoke(LfCycTrans transition) { return transition.Id; } }
	internal static class Zest { internal static long Invoke(LfCycTrans transition) { return transition.FromId; } }
	internal static class TransitionTargetReader { internal static long Invoke(LfCycTrans transition) { return transition.ToId; } }
	internal static class ProtectedSlotHolder024 { internal static long Invoke(CustEnt entity) { return entity.Id; } }
	internal static class SingletonHolder0132 { internal static long Invoke(PropDef definition) { return definition.Id; } }
	internal static class DataTypeReader { internal static DataType Invoke(PropDef definition) { return definition.Typ; } }
	internal static class CarafeHolder { internal static PropDef Invoke(PropDefInfo info) { return info.PropDef; } }
	internal static class ListValuesReader { internal static object[] Invoke(PropDefInfo info) { return info.ListValArray; } }
	internal static class SingletonHolder0723 { internal static PropConstr[] Invoke(PropDefInfo info) { return info.PropConstrArray; } }
	internal static class InstanceHolder0413 { internal static PropConstrTyp Invoke(PropConstr constraint) { return constraint.PropConstrTyp; } }
	internal static class Holder522 { internal static string Invoke(PropConstr constraint) { return constraint.Val; } }
	internal static class SingletonHolder244 { internal static PropInstParam Call() { return new PropInstParam(); } }
	internal static class ConstantHolder095 { internal static void Invoke(PropInstParam param, long propDefId) { param.PropDefId = propDefId; } }
	internal static class Prism { internal static void Invoke(PropInstParam param, object value) { param.Val = value; } }
	internal static class StaticHolder03 { internal static PropInstParamArray Call() { return new PropInstParamArray(); } }
	internal static class Slot2 { internal static void Invoke(PropInstParamArray array, PropInstParam[] items) { array.Items = items; } }
	internal static class Sentinel058 { internal static SrchCond Call() { return new SrchCond(); } }
	internal static class DefaultHolder902 { internal static void Invoke(SrchCond condition, PropertySearchType value) { condition.PropTyp = value; } }
	internal static class ServiceHolder103 { internal static void Invoke(SrchCond condition, long value) { condition.SrchOper = value; } }
	internal static class SearchRuleSetter { internal static void Invoke(SrchCond condition, SearchRuleType value) { condition.SrchRule = value; } }
	internal static class DefaultHolder008 { internal static void Invoke(SrchCond condition, string value) { condition.SrchTxt = value; } }
	internal static class SharedHolder16 { internal static long Invoke(SrchCond condition) { return condition.PropDefId; } }
	internal static class StaticHolder090 { internal static SrchSort Call() { return new SrchSort(); } }
	internal static class DefaultHolder010 { internal static void Invoke(SrchSort sort, long propDefId) { sort.PropDefId = propDefId; } }
	internal static class TaskSlot131 { internal static void Invoke(SrchSort sort, bool ascending) { sort.SortAsc = ascending; } }
	internal static class SingletonHolder0394 { internal static int Invoke(SrchStatus status) { return status.TotalHits; } }
	internal static class SharedHolder44 { internal static long Invoke(Folder folder) { return folder.Id; } }
	internal static class DefaultHolder252 { internal static string Invoke(Folder folder) { return folder.FullName; } }
	internal static class FolderNameReader { internal static string Invoke(Folder folder) { return folder.Name; } }
	internal static class Spindle2 { internal static long Invoke(File file) { return file.Id; } }
	internal static class InstanceHolder0893 { internal static long Invoke(File file) { return file.MasterId; } }
	internal static class Slot105 { internal static bool Invoke(File file) { return !file.Cloaked; } }
	internal static class Sentinel002 { internal static FileClassification Invoke(File file) { return file.FileClass; } }
	internal static class InstanceHolder1104 { internal static bool Invoke(File file) { return file.Hidden; } }
	internal static class StaticHolder91 { internal static File[] Invoke(FileArray array) { return array.Files; } }
	internal static class BehaviorConfigReader { internal static BhvCfg[] Invoke(CatCfg config) { return config.BhvCfgArray; } }
	internal static class BehaviorConfigNameReader { internal static string Invoke(BhvCfg config) { return config.Name; } }
	internal static class MissingSpindle { internal static long Invoke(Bhv behavior) { return behavior.Id; } }
	internal static class StateHolder69 { internal static long Invoke(Group group) { return group.Id; } }
	internal static class InstanceHolder020 { internal static long Invoke(UserGroupKey key) { return key.UserId; } }
	internal static class RopeToken { internal static long Invoke(UserGroupKey key) { return key.GroupId; } }
	internal static class ValueHolder027 { internal static long Invoke(FileAssocLite association) { return association.ParFileId; } }
	internal static class AssocCidReader { internal static long Invoke(FileAssocLite association) { return association.CldFileId; } }
	internal static class InstanceHolder0032 { internal static string Invoke(FileAssocLite association) { return association.Source; } }
	internal static class AssocPathReader { internal static string Invoke(FileAssocLite association) { return association.ExpectedVaultPath; } }
	internal static class SingletonHolder1026 { internal static AssociationType Invoke(FileAssocLite association) { return association.Typ; } }
	internal static class Bracket { internal static string Invoke(FileAssocLite association) { return association.RefId; } }
	internal static class FileAssocParamFactory { internal static FileAssocParam Call() { return new FileAssocParam(); } }
	internal static class SingletonHolder116 { internal static void Invoke(FileAssocParam param, long childFileId) { param.CldFileId = childFileId; } }
	internal static class ServiceHolder086 { internal static void Invoke(FileAssocParam param, string source) { param.Source = source; } }
	internal static class Slot68 { internal static void Invoke(FileAssocParam param, string expectedVaultPath) { param.ExpectedVaultPath = expectedVaultPath; } }
	internal static class SingletonHolder141 { internal static void Invoke(FileAssocParam param, AssociationType type) { param.Typ = type; } }
	internal static class AssocRefIdSetter { internal static void Invoke(FileAssocParam param, string refId) { param.RefId = refId; } }
	internal static class PivotHolder { internal static byte[] Invoke(ByteArray array) { return array.Bytes; } }
	internal static class CacheProvider { internal static ByteArray Call() { return new ByteArray(); } }
	internal static class OysterHolder { internal static void Invoke(ByteArray array, byte[] bytes) { array.Bytes = bytes; } }
	internal static class SingletonHolder0110 { internal static object Invoke(Tuple<PropDef, object> property) { return property.Item2; } }
	internal static class InstanceHolder202 { internal static long Call(ref KeyValuePair<long, object> pair) { return pair.Key; } }
	internal static class PaletteHolder { internal static object Call(ref KeyValuePair<long, object> pair) { return pair.Value; } }
	internal static class Holder03 { internal static LfCycTrans Invoke(TransitionRule<LfCycTrans, long> rule) { return rule.Transition; } }

	// field-only holders nothing assigns
	internal static class AnvilHolder { internal static FileAssocParam[] Value; }
}

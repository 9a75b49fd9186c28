// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.DocumentService (no registry serves it):
// folders, files, versions, adding, deleting, download, check-out/check-in, links and associations of the vault, over its local folder (VaultStore).
using System;
using System.Linq;

namespace Autodesk.Connectivity.WebServices
{
	public class DocumentService
	{
		private readonly VaultStore store;

		internal DocumentService(VaultStore store)
		{
			this.store = store;
		}

		public Folder GetFolderRoot()
		{
			return this.store.FolderByPath("$");
		}

		public Folder GetFolderById(long folderId)
		{
			return this.store.FolderById(folderId);
		}

		public Folder[] GetFoldersByIds(long[] folderIds)
		{
			return folderIds.Select(this.store.FolderById).ToArray();
		}

		public Folder GetFolderByPath(string path)
		{
			return this.store.FolderByPath(path);
		}

		public Folder[] GetFoldersByPaths(string[] paths)
		{
			return paths.Select(this.store.FolderByPath).ToArray();
		}

		public Folder[] GetFoldersByParentId(long parentFolderId, bool recurse)
		{
			return this.store.SubFolders(parentFolderId, recurse);
		}

		public FolderArray[] GetFoldersByParentIds(long[] parentFolderIds, bool recurse)
		{
			return parentFolderIds.Select(id => new FolderArray { Folders = this.store.SubFolders(id, recurse) }).ToArray();
		}

		public File[] GetLatestFilesByFolderId(long folderId, bool includeHidden)
		{
			return this.store.LatestFilesIn(folderId, includeHidden);
		}

		public File GetFileById(long fileId)
		{
			return this.store.FileById(fileId);
		}

		public File[] GetFilesByIds(long[] fileIds)
		{
			return fileIds.Select(this.store.FileById).ToArray();
		}

		public File GetLatestFileByMasterId(long fileMasterId)
		{
			return this.store.LatestFileByMasterId(fileMasterId);
		}

		/// <summary>All versions of each file master, oldest first.</summary>
		public FileArray[] GetFilesByMasterIds(long[] fileMasterIds, bool includeHidden)
		{
			return fileMasterIds.Select(id => new FileArray { Files = this.store.FilesByMasterId(id, includeHidden) }).ToArray();
		}

		/// <summary>The latest version of the file at each vault path ("$/A/b.dwg"); a file with id -1 where there is none.</summary>
		public File[] FindLatestFilesByPaths(string[] filePaths)
		{
			return filePaths.Select(this.store.LatestFileByPath).ToArray();
		}

		/// <summary>The whole result at once: the bookmark comes back empty and the status counts all hits.</summary>
		public File[] FindFilesBySearchConditions(SrchCond[] conditions, SrchSort[] sortConditions, long[] folderIds, bool recurseFolders, bool latestOnly, ref string bookmark, out SrchStatus searchstatus)
		{
			File[] files = this.store.FindFiles(conditions, sortConditions, folderIds, recurseFolders, latestOnly);
			bookmark = "";
			searchstatus = new SrchStatus { TotalHits = files.Length, IndxStatus = "IndexingComplete" };
			return files;
		}

		public File CheckoutFile(long fileId, CheckoutFileOptions option, string machine, string localPath, string comment, out ByteArray downloadTicket)
		{
			return this.store.CheckOut(fileId, machine, localPath, out downloadTicket);
		}

		/// <summary>Checks in content uploaded before (FilestoreService.CopyFile) as the next version of the file.</summary>
		public File CheckinUploadedFile(long fileMasterId, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations, BOM bom, bool copyBom, string newFileName, FileClassification fileClassification, bool hidden, ByteArray uploadTicket)
		{
			return this.store.CheckIn(fileMasterId, comment, keepCheckedOut, lastWrite, associations, newFileName, fileClassification, hidden, uploadTicket);
		}

		/// <summary>Adds a new file to a folder with content uploaded before (FilestoreService.UploadFilePart).</summary>
		public File AddUploadedFile(long folderId, string fileName, string comment, DateTime lastWrite, FileAssocParam[] associations, BOM bom, FileClassification fileClassification, bool hidden, ByteArray uploadTicket)
		{
			return this.store.AddFile(folderId, fileName, comment, lastWrite, fileClassification, hidden, uploadTicket);
		}

		public Folder AddFolder(string name, long parentId, bool isLibrary)
		{
			return this.store.AddFolder(name, parentId);
		}

		public void DeleteFileFromFolder(long fileMasterId, long folderId)
		{
			this.store.DeleteFile(fileMasterId, folderId);
		}

		public void DeleteFolderHierarchyUnconditional(long folderId)
		{
			this.store.DeleteFolder(folderId);
		}

		/// <summary>One download ticket a file version (FilestoreService.DownloadFilePart reads it).</summary>
		public ByteArray[] GetDownloadTicketsByFileIds(long[] fileIds)
		{
			return fileIds.Select(this.store.DownloadTicket).ToArray();
		}

		/// <summary>Writes property values on checked-out files (one PropInstParamArray per master id).</summary>
		public File[] UpdateFileProperties(long[] masterIds, PropInstParamArray[] propInstParamArray)
		{
			return this.store.UpdateFileProperties(masterIds, propInstParamArray);
		}

		/// <summary>The associations of the file versions; this stand-in keeps actual versions, whatever the algorithm.</summary>
		public FileAssocLite[] GetFileAssociationLitesByIds(long[] fileIds, FileAssocAlg fileAssocAlg, FileAssociationTypeEnum parentAssociationType, bool parentRecurse, FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeLibraryContents, bool includeRelatedDocuments, bool includeHidden)
		{
			return this.store.Associations(fileIds, parentAssociationType, parentRecurse, childAssociationType, childRecurse, includeHidden);
		}

		public Lnk[] GetLinksByParentIds(long[] parentIds, string[] entClassIds)
		{
			return this.store.LinksByParentIds(parentIds, entClassIds);
		}

		public Lnk AddLink(long parentId, string toEntClassId, long toEntId, string linkName)
		{
			return this.store.AddLink(parentId, toEntClassId, toEntId, linkName);
		}
	}
}

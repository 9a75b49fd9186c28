/*
 * Exposes a remote folder and file store to the sync engine through string folder ids that are
 * parsed as longs. SynchronizeItems must run first: it clears the folder cache and binds every
 * FileCallbacks delegate to the connection's client and root id, and the other members act only
 * through those delegates. GetEntries tags each SourceFileInfo with its StoredFile, which
 * RemoveEntry, GetEntryName and IsEntryValid cast back out of Tag. GetEntryName downloads into the
 * temp folder and records the path for Cleanup to delete, while DownloadFile2 uploads a local file
 * and returns the stored version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Talnelia.Util.Logging;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;

namespace App
{
	internal sealed class FileIntegration : FeatureToggles, IIntegrationExtension
	{
		private Logger _log;
		private FileCallbacks _callbacks = new FileCallbacks();

		/// <summary>
		/// Folders keyed by numeric id, emptied on each SynchronizeItems so folders fetched under
		/// an earlier root are not returned.
		/// </summary>
		Dictionary<long, StoredFolder> _folderCache = new Dictionary<long, StoredFolder>();

		/// <summary>
		/// Parses the id (a non-numeric id throws FormatException), and on a miss fetches the
		/// folder through the GetFolder callback and stores it under the returned folder's Id.
		/// </summary>
		StoredFolder GetCachedFolder(string folderId)
		{
			long key = long.Parse(folderId);

			StoredFolder folder;

			if (!_folderCache.TryGetValue(key, out folder))
			{
				folder = _callbacks.GetFolder(key);

				_folderCache.Add(folder.Id, folder);
			}

			return folder;
		}

		public Type SettingsType
		{
			get { return typeof(ConnectionPanel); }
		}

		public Type ConnectionType
		{
			get { return typeof(BluebeamClient); }
		}

		public IntegrationExtensions.Requirements Requirements
		{
			get { return IntegrationExtensions.Requirements.Bluebeam; }
		}

		public string ExtensionName
		{
			get { return Requirements.RequirementDisplayString(); }
		}

		public string[] SupportedFormats
		{
			get
			{
				// The single extension this integration reports as supported.
				string[] formats = new string[1];

				formats[0] = ".pdf";

				return formats;
			}
		}

		public bool IsConnected
		{
			get { return true; }
		}

		/// <summary>
		/// Gets or sets the operating log.
		/// </summary>
		public Logger Log
		{
			get { return _log; }
			set { _log = value; }
		}

		/// <summary>
		/// gets holder of file download operations and those files that need cleanup
		/// </summary>
		private string _downloadFileToCleanup;
		public string DownloadFile_ToCleanup
		{
			get { return _downloadFileToCleanup; }
			set { _downloadFileToCleanup = value; }
		}

		public string[] Categories
		{
			get
			{
				return Array.Empty<string>();
			}
		}

		public bool IsFolderEmpty(string folderId)
		{
			return false;
		}

		public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool isFilteredMode)
		{
		}

		public string ResolvePath(string parentFolderId, string folderName)
		{
			// The folder comes from the CreateFolder callback, and its numeric id is handed back
			// as a string for later calls.
			long folderId = _callbacks.CreateFolder(long.Parse(parentFolderId), folderName).Id;

			return folderId.ToString();
		}

		public void RemoveEntry(SourceFileInfo entry)
		{
			// Tag must hold the StoredFile put there by GetEntries, otherwise the cast throws
			// InvalidCastException.
			StoredFile file = (StoredFile)entry.Tag;

			_callbacks.DeleteFile(file.Id);
		}

		public void DeleteFile2(string folderId)
		{
			_callbacks.DeleteFolder(long.Parse(folderId));
		}

		public string GetEntryName(SourceFileInfo entry)
		{
			StoredFile file = (StoredFile)entry.Tag;

			// Overwrites any earlier path, so Cleanup only deletes the most recent download.
			DownloadFile_ToCleanup = GetTempDownloadPath(entry.Name);

			_callbacks.DownloadFile(DownloadFile_ToCleanup, file.Id);

			return DownloadFile_ToCleanup;
		}

		/// <summary>
		/// Keeps only the last path segment of the name and requires the resolved target to sit
		/// directly in the temp folder. For a temp folder "C:\Temp\", "x.pdf" gives
		/// "C:\Temp\x.pdf", whose directory matches "C:\Temp"; "." resolves to "C:\Temp" itself,
		/// whose directory is "C:\", so it throws.
		/// </summary>
		private static string GetTempDownloadPath(string name)
		{
			string tempFolder = Path.GetFullPath(Path.GetTempPath());
			string fileName = Path.GetFileName(name ?? string.Empty);
			string target = Path.GetFullPath(Path.Combine(tempFolder, fileName));

			if (string.IsNullOrEmpty(fileName)
				|| !string.Equals(Path.GetDirectoryName(target), tempFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("The file name is not valid.", "name");
			}

			return target;
		}

		public void Cleanup()
		{
			FileSync.DeleteFile(DownloadFile_ToCleanup, false);

			// Resets the tracked path after the delete.
			DownloadFile_ToCleanup = string.Empty;
		}

		public bool CanRun()
		{
			return true;
		}

		public SourceFileInfo[] GetEntries(string folderId)
		{
			// Each stored file becomes an entry with its id and version as strings, and Tag keeps
			// the StoredFile for the entry methods that read it back.
			return _callbacks.GetFiles(long.Parse(folderId))
				.Select(file => new SourceFileInfo { Name = file.Name, Id = file.Id.ToString(), Version = file.Version.ToString(), Tag = file })
				.ToArray();
		}

		public string ReadText(string folderId)
		{
			return GetCachedFolder(folderId).Path;
		}

		public string GetFileUrl(string folderId)
		{
			return GetCachedFolder(folderId).Name;
		}

		public string[] ListNames(string folderId)
		{
			IEnumerable<StoredFolder> subFolders = _callbacks.GetSubFolders(long.Parse(folderId));

			return subFolders.Select(folder => folder.Id.ToString()).ToArray();
		}

		public IProjectConnection Connect(IIntegrationConnection[] connections)
		{
			ConnectionPanel panel = new ConnectionPanel(connections.GetConnection<BluebeamClient>(null));

			panel.Integration = this;

			return panel;
		}

		public bool IsEntryValid(SourceFileInfo entry)
		{
			StoredFile file = (StoredFile)entry.Tag;

			// An entry is valid only when the file is neither deleted nor locked.
			if (!file.IsDeleted)
				return !file.IsLocked;

			return false;
		}

		public bool FileExists(string folderId) => DirectoryExists(folderId);

		public bool DirectoryExists(string folderId)
		{
			return true;
		}

		public bool SynchronizeItems(IIntegrationConnection[] connections, string rootId, string itemId, string configName, bool isRetryAttempt, string[] backupFields)
		{
			//Get the connection
			BluebeamClient client = connections.GetConnection<BluebeamClient>(null);

			// Without a client the method logs and returns false, leaving the cache and callbacks
			// as they were.
			if (client == null)
			{
				Log.Error("The sync integrtion connection is not valid.", ExtensionName);

				return false;
			}

			// Cleared before rebinding so GetCachedFolder cannot serve folders from a previous
			// root.
			_folderCache.Clear();

			// Each lambda captures this client and rootId, so every later callback call targets
			// this root until the next SynchronizeItems.
			_callbacks.GetFolder = folderId => client.GetFolder(rootId, folderId);
			_callbacks.GetSubFolders = parentFolderId => client.GetFolderItems(rootId, parentFolderId);
			_callbacks.CreateFolder = (parentFolderId, folderName) => client.FindOrCreateFolder(rootId, folderName, "Created by sync", parentFolderId);
			_callbacks.DeleteFolder = folderId => client.DeleteFolder(rootId, folderId);
			_callbacks.GetFiles = folderId => client.GetFileVersions(rootId, folderId);
			_callbacks.GetFile = fileId => client.GetFile(rootId, fileId);
			_callbacks.DeleteFile = fileId => client.DeleteFile(rootId, fileId);
			_callbacks.DownloadFile = (filePath, fileId) => client.DownloadFile(rootId, fileId, filePath);
			_callbacks.UploadFile = (string filePath, long folderId, out long uploadedFileId) =>
				client.UploadFile(filePath, Path.GetFileName(filePath), rootId, out uploadedFileId, "Uploaded by sync", folderId);

			return true;
		}

		public void ClearDirectory(string folderId)
		{
		}

		public string NormalizePath(string path)
		{
			return path;
		}

		public bool CompareEntries(bool isFilteredMode, SourceFileInfo sourceEntry, SourceFileInfo destinationEntry)
		{
			return true;
		}

		public string DownloadFile2(string folderId, string filePath, FileSync.FileFilter filter)
		{
			long uploadedFileId;

			// A false result from the upload throws; otherwise the uploaded file is read back to
			// report its version.
			if (!_callbacks.UploadFile(filePath, long.Parse(folderId), out uploadedFileId))
			{
				throw new Exception("The file could not be uploaded.");
			}

			int version = _callbacks.GetFile(uploadedFileId).Version;

			return version.ToString();
		}

		/// <summary>
		/// Delegate slots that stay unset until SynchronizeItems assigns them, letting the public
		/// members work on ids without holding the client.
		/// </summary>
		private sealed class FileCallbacks
		{
			public GetFilesHandler GetFiles { get; set; }

			public GetFileHandler GetFile { get; set; }

			public GetFolderHandler GetFolder { get; set; }

			public GetSubFoldersHandler GetSubFolders { get; set; }

			public CreateFolderHandler CreateFolder { get; set; }

			public DeleteFolderHandler DeleteFolder { get; set; }

			public DeleteFileHandler DeleteFile { get; set; }

			public DownloadFileHandler DownloadFile { get; set; }

			public UploadFileHandler UploadFile { get; set; }

			public delegate StoredFile GetFileHandler(long fileId);

			public delegate bool DeleteFolderHandler(long folderId);

			public delegate void DownloadFileHandler(string filePath, long fileId);

			public delegate StoredFolder CreateFolderHandler(long parentFolderId, string folderName);

			public delegate IEnumerable<StoredFolder> GetSubFoldersHandler(long parentFolderId);

			public delegate bool DeleteFileHandler(long fileId);

			public delegate StoredFolder GetFolderHandler(long folderId);

			/// <summary>
			/// Returns whether the upload succeeded and passes back the new file's id through the
			/// out parameter.
			/// </summary>
			public delegate bool UploadFileHandler(string filePath, long folderId, out long uploadedFileId);

			public delegate IEnumerable<StoredFile> GetFilesHandler(long folderId);
		}
	}
}

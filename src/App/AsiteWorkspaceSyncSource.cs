/*
 * Adapts a remote workspace of folders and documents to the sync extension interface.
 * SynchronizeItems takes a session from the supplied connections, logs in, and passes the session,
 * a workspace fetched by id and a value derived from the folder at path to helpers on this
 * instance. Most other members then reach the folder and document services through helpers applied
 * to this instance and to WorkspaceHolder's workspace. GetEntries maps each document in a folder
 * to a SourceFileInfo through the cached delegates in Mappers, and GetEntryName downloads an entry
 * whose returned path Cleanup later deletes. Many flags and message texts come from
 * EmbeddedDataReader and EmbeddedStringReader rather than from literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Asite;
using Talnelia.Asite.Dto.Document;
using Talnelia.Asite.Dto.Folder;
using Talnelia.Asite.Dto.Workspace;

namespace App
{
	/// <summary>
	/// Flags such as Requirements, IsConnected and IsEntryValid are read from embedded data on
	/// every call rather than kept in fields.
	/// </summary>
	internal sealed class AsiteSyncSource : FeatureToggles, IIntegrationExtension
	{
		private AsiteSession2 connection;

		private AsiteWorkspace workspace;

		private string currentFolderId;

		private Talnelia.Util.Logging.Logger log;

		private string downloadFileToCleanup;

		internal AsiteSession2 Connection
		{
			get
			{
				return this.connection;
			}
			set
			{
				this.connection = value;
			}
		}

		internal AsiteWorkspace Workspace
		{
			get
			{
				return this.workspace;
			}
			set
			{
				this.workspace = value;
			}
		}

		internal string CurrentFolderId
		{
			get
			{
				return this.currentFolderId;
			}
			set
			{
				this.currentFolderId = value;
			}
		}

		public string ExtensionName
		{
			get
			{
				// The embedded value at 1456 is cast to a Requirements value and passed to
				// RequirementFlags, so the name is computed again on each read.
				return RequirementFlags.Invoke((IntegrationExtensions.Requirements)(ulong)EmbeddedDataReader.ReadInt32(1456));
			}
		}

		public Type SettingsType
		{
			get
			{
				// Resolved on each read from a type handle through Sentinel054.FromGuid, with
				// nothing cached.
				return Sentinel054.FromGuid(TypeHandleHelper18.GetTypeHandle());
			}
		}

		public Type ConnectionType
		{
			get
			{
				return Sentinel054.FromGuid(ServiceTypeHandle.GetTypeHandle());
			}
		}

		public IntegrationExtensions.Requirements Requirements
		{
			get
			{
				return (IntegrationExtensions.Requirements)(ulong)EmbeddedDataReader.ReadInt32(1460);
			}
		}

		public string[] SupportedFormats
		{
			get
			{
				// Array.Empty returns a shared zero-length array, so every call yields the same
				// instance.
				return Array.Empty<string>();
			}
		}

		public bool IsConnected
		{
			get
			{
				// The answer does not depend on the session; it is a fixed flag from embedded
				// data.
				return EmbeddedDataReader.ReadInt32(1464) != 0;
			}
		}

		public Talnelia.Util.Logging.Logger Log
		{
			get
			{
				return this.log;
			}
			set
			{
				this.log = value;
			}
		}

		public string DownloadFile_ToCleanup
		{
			get
			{
				return this.downloadFileToCleanup;
			}
			set
			{
				this.downloadFileToCleanup = value;
			}
		}

		public string[] Categories
		{
			get
			{
				return Array.Empty<string>();
			}
		}

		public bool IsFolderEmpty(string path)
		{
			// The path is ignored, so every folder gets the same embedded answer.
			return EmbeddedDataReader.ReadInt32(1468) != 0;
		}

		public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool force)
		{
		}

		public string ResolvePath(string parentPath, string name)
		{
			// The arguments go as workspace, name, then parentPath, matching
			// AsiteFolderServiceMembers.ResolvePath, and the folder that comes back is turned into
			// a string by HeronHolder.
			return HeronHolder.Invoke(OptionHolder.Invoke(InstanceHolder874.Invoke(this)).ResolvePath(WorkspaceHolder.Invoke(this), name, parentPath));
		}

		public void RemoveEntry(SourceFileInfo entry)
		{
			// Every call throws the exception that InstanceHolder752 builds.
			throw InstanceHolder752.Invoke();
		}

		public void DeleteFile2(string path)
		{
			// A null result from FindFolder means nothing exists at path, and the method throws
			// Holder80's exception with a message formatted around that path.
			AsiteFolder folder = OptionHolder.Invoke(InstanceHolder874.Invoke(this)).FindFolder(WorkspaceHolder.Invoke(this), path);
			if (folder == null)
			{
				throw Holder80.Invoke(Aurora.Invoke(EmbeddedStringReader.ReadString(10736), path));
			}
			// A folder for which InstanceHolder0343 is true also throws; otherwise the method
			// returns with no further step.
			if (InstanceHolder0343.Invoke(folder))
			{
				throw Holder80.Invoke(BodyBuilder.Invoke(EmbeddedStringReader.ReadString(10853), path, EmbeddedStringReader.ReadString(10880)));
			}
		}

		public string GetEntryName(SourceFileInfo entry)
		{
			// The entry's payload from SharedHolder67 is cast to AsiteDocument so it can be passed
			// to DownloadDocument.
			AsiteDocument document = AsiteDocumentCast.CastTo(SharedHolder67.Invoke(entry));
			// This must run before the download, because the result is read afterwards from
			// CleanupPathHolder, which Cleanup also reads.
			InstanceHolder67.Invoke(this, InstanceHolder382.Invoke(SingletonHolder0254.Invoke(), InstanceHolder504.Invoke(entry)));
			// Three boolean options come from embedded data at 1472, 1476 and 1480, and the entry
			// value from InstanceHolder504 is passed again as the last argument.
			SharedHolder134.Invoke(InstanceHolder874.Invoke(this)).DownloadDocument(SingletonHolder0254.Invoke(), document, EmbeddedDataReader.ReadInt32(1472) != 0, EmbeddedDataReader.ReadInt32(1476) != 0, EmbeddedDataReader.ReadInt32(1480) != 0, InstanceHolder504.Invoke(entry));
			return CleanupPathHolder.Invoke(this);
		}

		public void Cleanup()
		{
			// Deletes the path from CleanupPathHolder, then calls InstanceHolder67 with
			// CurrentName.Name, the same helper GetEntryName calls before its download.
			FileSync.DeleteFile(CleanupPathHolder.Invoke(this), EmbeddedDataReader.ReadInt32(1484) != 0);
			InstanceHolder67.Invoke(this, CurrentName.Name);
		}

		public bool CanRun()
		{
			return InstanceHolder874.Invoke(this).ValidateSession();
		}

		public SourceFileInfo[] GetEntries(string path)
		{
			AsiteFolder folder = OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), path);
			IEnumerable<AsiteDocument> documents = SharedHolder134.Invoke(InstanceHolder874.Invoke(this)).GetDocuments(folder);
			Func<AsiteDocument, SourceFileInfo> mapper;
			// The delegate is built on first use and kept in the static field, so later calls
			// reuse it.
			if ((mapper = AsiteSyncSource.Mappers.DocumentMapper) == null)
			{
				mapper = (AsiteSyncSource.Mappers.DocumentMapper = new Func<AsiteDocument, SourceFileInfo>(AsiteSyncSource.Mappers.Instance.MapDocument));
			}
			// ToArray forces the lazy Select, so each document is mapped here, and a folder with
			// no documents yields an empty array.
			return Enumerable.ToArray<SourceFileInfo>(Enumerable.Select<AsiteDocument, SourceFileInfo>(documents, mapper));
		}

		public string ReadText(string path)
		{
			// This matches AsiteFolderServiceMembers.ReadText, which returns the result of
			// ResolveFolderName rather than file contents.
			return OptionHolder.Invoke(InstanceHolder874.Invoke(this)).ReadText(WorkspaceHolder.Invoke(this), path);
		}

		public string GetFileUrl(string path)
		{
			return IndexLocator.Invoke(OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), path));
		}

		public string[] ListNames(string path)
		{
			// Names come from the items InstanceHolder1205 gives for the folder at path, passed
			// through FolderNameSelector, which is created on first use.
			return Enumerable.ToArray<string>(Enumerable.Select<AsiteFolder, string>(InstanceHolder1205.Invoke(OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), path)), AsiteSyncSource.Mappers.FolderNameSelector ?? (AsiteSyncSource.Mappers.FolderNameSelector = new Func<AsiteFolder, string>(AsiteSyncSource.Mappers.Instance.SelectFolderName))));
		}

		public IProjectConnection Connect(Talnelia._360Sync.Platform.Extension.IIntegrationConnection[] connections)
		{
			// The session found among the connections is wrapped in a WorkspaceControl, and
			// InstanceHolder0414 links this source to that control before it is returned.
			WorkspaceControl control = new WorkspaceControl(Talnelia._360Sync.Platform.Extension.IntegrationExtensions.GetConnection<AsiteSession2>(connections, null));
			InstanceHolder0414.Invoke(control, this);
			return control;
		}

		public bool IsEntryValid(SourceFileInfo entry)
		{
			return EmbeddedDataReader.ReadInt32(1488) != 0;
		}

		/// <summary>
		/// Files and directories are both checked through the same folder lookup.
		/// </summary>
		public bool FileExists(string path) => DirectoryExists(path);

		public bool DirectoryExists(string path)
		{
			return InstanceHolder0343.Invoke(OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), path));
		}

		public bool SynchronizeItems(Talnelia._360Sync.Platform.Extension.IIntegrationConnection[] connections, string workspaceId, string path, string targetPath, bool force, string[] filters)
		{
			AsiteSession2 session = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.GetConnection<AsiteSession2>(connections, null);
			// With no session among the connections, a message naming the extension goes through
			// SharedHolder1182 and the flag at 1492 is returned.
			if (session == null)
			{
				SharedHolder1182.Invoke(SingletonHolder0192.Invoke(this), EmbeddedStringReader.ReadString(1167), ExtensionName);
				return EmbeddedDataReader.ReadInt32(1492) != 0;
			}
			// A failed Login reports through SingletonHolder1197 and returns the same flag as a
			// missing session.
			if (!session.Login())
			{
				SingletonHolder1197.Invoke(SingletonHolder0192.Invoke(this), BodyBuilder.Invoke(EmbeddedStringReader.ReadString(10939), ExtensionName, EmbeddedStringReader.ReadString(10978)));
				return EmbeddedDataReader.ReadInt32(1492) != 0;
			}
			// Order matters here: the folder lookup for path goes through WorkspaceHolder, so it
			// relies on the workspace set on the line before it.
			StaticHolder37.Invoke(this, session);
			InstanceHolder58.Invoke(this, SingletonHolder0623.Invoke(session).GetWorkspace(workspaceId));
			DefaultRaw.Invoke(this, HeronHolder.Invoke(OptionHolder.Invoke(session).GetFolder(WorkspaceHolder.Invoke(this), path)));
			return EmbeddedDataReader.ReadInt32(1496) != 0;
		}

		public void ClearDirectory(string path)
		{
		}

		public string NormalizePath(string value)
		{
			// Returns its input unchanged, including null.
			return value;
		}

		public bool CompareEntries(bool force, SourceFileInfo source, SourceFileInfo target)
		{
			// A forced run or a missing target is decided at once from the flag at 1500, with no
			// remote lookup.
			if (force || target == null)
			{
				return EmbeddedDataReader.ReadInt32(1500) != 0;
			}
			AsiteDocument document = AsiteDocumentCast.CastTo(SharedHolder67.Invoke(target));
			AsiteFolder folder = OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), DefaultHolder041.Invoke(document));
			// The document is fetched again from its folder so its current state can be compared
			// with the target's stored copy.
			AsiteDocument current = SharedHolder134.Invoke(InstanceHolder874.Invoke(this)).FindDocument(folder, Juniper.Invoke(document));
			if (current == null)
			{
				// A document that is no longer found gives the flag at 1504.
				return EmbeddedDataReader.ReadInt32(1504) != 0;
			}
			// Equal InstanceHolder1010 values on both documents, as judged by
			// StringMatcher.Equals2, select the flag at 1508; otherwise the flag at 1512 is
			// returned.
			if (StringMatcher.Equals2(InstanceHolder1010.Invoke(current), InstanceHolder1010.Invoke(document)))
			{
				return EmbeddedDataReader.ReadInt32(1508) != 0;
			}
			return EmbeddedDataReader.ReadInt32(1512) != 0;
		}

		public string DownloadFile2(string folderPath, string filePath, FileSync.FileFilter filter)
		{
			// Builds upload properties from filePath, embedded strings and an embedded flag, then
			// uploads filePath into the folder at folderPath; the string returned comes from
			// SingletonHolder562 applied to the upload result.
			DocumentUploadPropertiesDto properties = DefaultHolder33.Invoke();
			SingletonHolder0854.Invoke(properties, DefaultHolder55.Invoke(filePath));
			FormatHolder.Invoke(properties, EmbeddedStringReader.ReadString(11081));
			Slot90.Invoke(properties, EmbeddedStringReader.ReadString(11112));
			DefaultHolder065.Invoke(properties, EmbeddedDataReader.ReadInt32(1516) != 0);
			StateHolder66.Invoke(properties, EmbeddedStringReader.ReadString(11115));
			DocumentUploadPropertiesDto uploadProperties = properties;
			AsiteFolder folder = OptionHolder.Invoke(InstanceHolder874.Invoke(this)).GetFolder(WorkspaceHolder.Invoke(this), folderPath);
			return SingletonHolder562.Invoke(SharedHolder134.Invoke(InstanceHolder874.Invoke(this)).UploadDocument(filePath, folder, uploadProperties, CurrentName.Name));
		}


		/// <summary>
		/// Holds the methods behind the cached delegates, with one shared Instance created by
		/// ServiceHolder095.
		/// </summary>
		[Serializable]
		internal sealed class Mappers
		{
			public static readonly AsiteSyncSource.Mappers Instance = ServiceHolder095.Invoke();

			/// <summary>
			/// Null until GetEntries first runs, after which it holds the MapDocument delegate.
			/// </summary>
			public static Func<AsiteDocument, SourceFileInfo> DocumentMapper;

			/// <summary>
			/// Null until ListNames first runs.
			/// </summary>
			public static Func<AsiteFolder, string> FolderNameSelector;

			internal SourceFileInfo MapDocument(AsiteDocument document)
			{
				// Each document yields a new SourceFileInfo filled from SingletonHolder0432, from
				// the InstanceHolder1010 value that CompareEntries also compares, and from the
				// document itself.
				SourceFileInfo info = new SourceFileInfo();
				MissingWasher.Invoke(info, SingletonHolder0432.Invoke(document));
				KeystoneHolder.Invoke(info, InstanceHolder1010.Invoke(document));
				StaticHolder87.Invoke(info, document);
				return info;
			}

			internal string SelectFolderName(AsiteFolder folder)
			{
				return HeronHolder.Invoke(folder);
			}
		}
	}

	/// <summary>
	/// The names the Asite sync source uses for the folder service's members.
	/// </summary>
	internal static class AsiteFolderServiceMembers
	{
		/// <summary>
		/// Forwards to GetOrCreateFolder, so a missing folder is created rather than reported; the
		/// name comes before the parent path here.
		/// </summary>
		internal static AsiteFolder ResolvePath(this FolderService service, AsiteWorkspace workspace, string folderName, string parentFolderPath)
		{
			return service.GetOrCreateFolder(workspace, folderName, parentFolderPath);
		}

		/// <summary>
		/// Returns whatever GetFolder returns, and DeleteFile2 treats a null result as not found.
		/// </summary>
		internal static AsiteFolder FindFolder(this FolderService service, AsiteWorkspace workspace, string folderPath)
		{
			return service.GetFolder(workspace, folderPath);
		}

		internal static string ReadText(this FolderService service, AsiteWorkspace workspace, string folderPath)
		{
			// Returns the folder name resolved for folderPath, not the text of a file.
			return service.ResolveFolderName(workspace, folderPath);
		}
	}
}

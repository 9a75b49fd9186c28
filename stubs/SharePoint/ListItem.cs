// Stand-in for SharePoint's client object model (Microsoft.SharePoint.Client, CSOM: ListItem), which no registry serves:
// the list item of a folder or file of the site folder.
using System;
using System.IO;

namespace Microsoft.SharePoint.Client
{
	/// <summary>The list item behind a folder or a file.</summary>
	public class ListItem : ClientObject
	{
		private readonly Func<string> localPath;
		private FileSystemObjectType fileSystemObjectType;

		internal ListItem(ClientRuntimeContext context, Func<string> localPath) : base(context)
		{
			this.localPath = localPath;
		}

		internal override void Refresh()
		{
			string path = localPath();
			// the site folder itself and a library's own root folder have no list item
			string parent = Path.GetDirectoryName(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar));
			string site = Path.GetFullPath(Context.SiteFolder).TrimEnd(Path.DirectorySeparatorChar);
			if (Directory.Exists(path) && (string.Equals(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar), site, StringComparison.Ordinal) || string.Equals(parent, site, StringComparison.Ordinal)))
				fileSystemObjectType = FileSystemObjectType.Invalid;
			else if (Directory.Exists(path))
				fileSystemObjectType = FileSystemObjectType.Folder;
			else if (System.IO.File.Exists(path))
				fileSystemObjectType = FileSystemObjectType.File;
			else
				throw new ServerException("Item does not exist.");
			MarkLoaded("FileSystemObjectType");
		}

		public FileSystemObjectType FileSystemObjectType
		{
			get
			{
				CheckLoaded("FileSystemObjectType");
				if (fileSystemObjectType == FileSystemObjectType.Invalid)
					throw new ServerObjectNullReferenceException("Attempted to use an object that has not been initialized.");
				return fileSystemObjectType;
			}
		}
	}
}

// Stand-in for AlphaFS 2.1.3 (Alphaleonis.Win32.Filesystem): the members 360Sync calls, done with System.IO
// so that they answer correctly under Mono (the real package calls Win32 and fails there).
using System;
using System.Security.AccessControl;

namespace Alphaleonis.Win32.Filesystem
{
	/// <summary>Options of <see cref="File.Copy(string, string, CopyOptions)"/>.</summary>
	[Flags]
	public enum CopyOptions
	{
		None = 0,
		FailIfExists = 1,
		Restartable = 2,
		OpenSourceForWrite = 4,
		AllowDecryptedDestination = 8,
		CopySymbolicLink = 2048,
		NoBuffering = 4096
	}

	/// <summary>Options of <see cref="File.Move(string, string, MoveOptions)"/>.</summary>
	[Flags]
	public enum MoveOptions
	{
		None = 0,
		ReplaceExisting = 1,
		CopyAllowed = 2,
		DelayUntilReboot = 4,
		WriteThrough = 8,
		CreateHardlink = 16,
		FailIfNotTrackable = 32
	}

	/// <summary>Options of a directory enumeration.</summary>
	[Flags]
	public enum DirectoryEnumerationOptions
	{
		None = 0,
		Files = 1,
		Folders = 2,
		FilesAndFolders = 3,
		AsLongPath = 4,
		SkipReparsePoints = 8,
		ContinueOnException = 16,
		Recursive = 32,
		LargeCache = 64,
		BasicSearch = 128
	}

	/// <summary>The outcome of a copy or move.</summary>
	public sealed class CopyMoveResult
	{
		public CopyMoveResult(string source, string destination, bool isMove, long bytes)
		{
			Source = source;
			Destination = destination;
			IsMove = isMove;
			TotalBytes = bytes;
		}

		public string Source { get; private set; }
		public string Destination { get; private set; }
		public bool IsMove { get; private set; }
		public long TotalBytes { get; private set; }
		public int ErrorCode { get { return 0; } }
		public bool IsCanceled { get { return false; } }
	}

	public static class File
	{
		public static bool Exists(string path)
		{
			return System.IO.File.Exists(path);
		}

		/// <summary>Deletes a file; with <paramref name="ignoreReadOnly"/> a read-only file is deleted too.</summary>
		public static void Delete(string path, bool ignoreReadOnly)
		{
			if (ignoreReadOnly && System.IO.File.Exists(path))
			{
				System.IO.FileAttributes attributes = System.IO.File.GetAttributes(path);
				if ((attributes & System.IO.FileAttributes.ReadOnly) != 0)
				{
					System.IO.File.SetAttributes(path, attributes & ~System.IO.FileAttributes.ReadOnly);
				}
			}
			System.IO.File.Delete(path);
		}

		public static System.IO.FileAttributes GetAttributes(string path)
		{
			return System.IO.File.GetAttributes(path);
		}

		public static void SetAttributes(string path, System.IO.FileAttributes fileAttributes)
		{
			System.IO.File.SetAttributes(path, fileAttributes);
		}

		public static CopyMoveResult Copy(string sourceFileName, string destinationFileName)
		{
			return Copy(sourceFileName, destinationFileName, CopyOptions.FailIfExists);
		}

		/// <summary>Copies a file; it overwrites the destination unless <see cref="CopyOptions.FailIfExists"/> is given.</summary>
		public static CopyMoveResult Copy(string sourceFileName, string destinationFileName, CopyOptions copyOptions)
		{
			System.IO.File.Copy(sourceFileName, destinationFileName, (copyOptions & CopyOptions.FailIfExists) == 0);
			return new CopyMoveResult(sourceFileName, destinationFileName, false, new System.IO.FileInfo(destinationFileName).Length);
		}

		/// <summary>Moves a file; an existing destination is replaced only with <see cref="MoveOptions.ReplaceExisting"/>.</summary>
		public static CopyMoveResult Move(string sourceFileName, string destinationFileName, MoveOptions moveOptions)
		{
			long bytes = new System.IO.FileInfo(sourceFileName).Length;
			if (System.IO.File.Exists(destinationFileName) && (moveOptions & MoveOptions.ReplaceExisting) != 0)
			{
				Delete(destinationFileName, true);
			}
			System.IO.File.Move(sourceFileName, destinationFileName);
			return new CopyMoveResult(sourceFileName, destinationFileName, true, bytes);
		}

		public static System.IO.FileStream OpenRead(string path)
		{
			return System.IO.File.OpenRead(path);
		}

		/// <summary>The file's owner entry; where the platform keeps no Windows security data, an empty descriptor (no owner).</summary>
		public static FileSecurity GetAccessControl(string path)
		{
			if (!System.IO.File.Exists(path))
			{
				throw new System.IO.FileNotFoundException(path, path);
			}
			try
			{
				return new FileSecurity(path, AccessControlSections.Owner);
			}
			catch (Exception ex) when (ex is PlatformNotSupportedException || ex is NotImplementedException || ex is UnauthorizedAccessException || ex is PrivilegeNotHeldException)
			{
				return new FileSecurity();
			}
		}
	}

	public static class Directory
	{
		public static DirectoryInfo CreateDirectory(string path)
		{
			System.IO.Directory.CreateDirectory(path);
			return new DirectoryInfo(path);
		}

		/// <summary>Deletes a directory; with <paramref name="ignoreReadOnly"/> read-only files in it are deleted too.</summary>
		public static void Delete(string path, bool recursive, bool ignoreReadOnly)
		{
			if (ignoreReadOnly && recursive && System.IO.Directory.Exists(path))
			{
				foreach (string file in System.IO.Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories))
				{
					System.IO.FileAttributes attributes = System.IO.File.GetAttributes(file);
					if ((attributes & System.IO.FileAttributes.ReadOnly) != 0)
					{
						System.IO.File.SetAttributes(file, attributes & ~System.IO.FileAttributes.ReadOnly);
					}
				}
			}
			System.IO.Directory.Delete(path, recursive);
		}

		public static bool Exists(string path)
		{
			return System.IO.Directory.Exists(path);
		}

		public static string[] GetFiles(string path)
		{
			return System.IO.Directory.GetFiles(path);
		}

		public static string[] GetDirectories(string path)
		{
			return System.IO.Directory.GetDirectories(path);
		}
	}

	public static class Path
	{
		public static string Combine(params string[] paths)
		{
			return System.IO.Path.Combine(paths);
		}

		public static string GetFileName(string path)
		{
			return System.IO.Path.GetFileName(path);
		}

		public static string GetFileNameWithoutExtension(string path)
		{
			return System.IO.Path.GetFileNameWithoutExtension(path);
		}

		public static string GetExtension(string path)
		{
			return System.IO.Path.GetExtension(path);
		}

		public static string GetDirectoryName(string path)
		{
			return System.IO.Path.GetDirectoryName(path);
		}

		public static string GetFullPath(string path)
		{
			return System.IO.Path.GetFullPath(path);
		}

		public static string GetTempPath()
		{
			return System.IO.Path.GetTempPath();
		}
	}

	public sealed class FileInfo
	{
		private readonly System.IO.FileInfo info;

		public FileInfo(string fileName)
		{
			info = new System.IO.FileInfo(fileName);
		}

		public long Length { get { return info.Length; } }
		public string FullName { get { return info.FullName; } }
		public bool Exists { get { return info.Exists; } }
	}

	public sealed class DirectoryInfo
	{
		private readonly System.IO.DirectoryInfo info;

		public DirectoryInfo(string path)
		{
			info = new System.IO.DirectoryInfo(path);
		}

		public string FullName { get { return info.FullName; } }
		public bool Exists { get { info.Refresh(); return info.Exists; } }
	}
}

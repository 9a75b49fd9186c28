/*
 * Connects a Windows folder to a sync framework as an integration extension. SynchronizeItems
 * checks the local target folder and logs the available drives or the folder's missing ancestors
 * when it is absent. GetEntries lists a folder's files with MD5 checksums. GetEntryName may copy
 * an entry into the temp folder and record that copy in DownloadFile_ToCleanup, which Cleanup
 * later deletes, so Cleanup belongs after GetEntryName. DownloadFile2 copies a file into a target
 * folder and returns the copy's checksum. Several members return fixed values.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using Alphaleonis.Win32.Filesystem;
using File = Alphaleonis.Win32.Filesystem.File;
using LogManager = log4net.LogManager;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using Talnelia.Util.Logging;

namespace App
{
  sealed class FileSyncIntegration : FeatureToggles, IIntegrationExtension
  {
    public Type SettingsType { get { return null; } }

    public Type ConnectionType { get { return null; } }

    public IntegrationExtensions.Requirements Requirements { get { return IntegrationExtensions.Requirements.Windows; } }

    public String ExtensionName { get { return "Windows File Sync"; } }

    public String[] SupportedFormats { get { return new string[] { }; } }

    public bool IsConnected { get { return true; } }

    /// <summary>
    /// Hands back a new FolderSelectorControl initialized with this instance; the connections
    /// argument is not read here.
    /// </summary>
    public IProjectConnection Connect(IIntegrationConnection[] connections)
    {
      FolderSelectorControl context = new FolderSelectorControl();
      context.Initialize(this);
      return context;
    }

    /// <summary>
    /// Succeeds only when System.IO and then Alphaleonis both report the local directory. It
    /// returns false at the first failed check, with a different logged reason for each.
    /// </summary>
    public bool SynchronizeItems(IIntegrationConnection[] connections, string targetPathRemote, string targetPathLocal, string cloakedflag, bool logToClient, string[] previousSyncDirectories)
    {
      if (!LogDriveInventory(targetPathLocal))
      {
        Log.Debug("[{1}] {0}: {2} - Reason: Not Found", "Ignoring Directory", ExtensionName, targetPathLocal);
        return false;
      }

      if (!FileExists(targetPathLocal))
      {
        Log.Debug("[{1}] {0}: {2} - Reason: Not Accessible", "Ignoring Directory", ExtensionName, targetPathLocal);
        LogAncestorFolders(targetPathLocal);
        return false;
      }

      return true;
    }

    public void CopyFiles(SyncContext context, FileSync.FileSystemAccess fileSystem, FileSync.FileQueue queue, bool logToClient)
    {
    }

    public bool CanRun()
    {
      return false;
    }

    public Logger Log { get; set; }

    // The string returned by ResolvePath() points to a directory that is created when missing.
    public String ResolvePath(String root, string directory)
    {
      string[] elements = new string[2];
      elements[0] = root;
      elements[1] = directory;
      // Path.Combine drops root when directory is itself rooted.
      String workingDir = Path.Combine(elements);

      // CreateDirectory does nothing when the folder already exists, so repeated calls are
      // harmless.
      DirectoryInfo info = Directory.CreateDirectory(workingDir);
      return workingDir;
    }

    public void DeleteFile2(String path)
    {
      // The second argument makes the delete recursive, so the folder's contents go with it.
      Directory.Delete(path, true, true);
    }

    /// <summary>
    /// Tests for a directory, not a file.
    /// </summary>
    public bool FileExists(String localPath)
    {
      return Directory.Exists(localPath);
    }

    public bool LogDriveInventory(String localPath)
    {
      // The try only guards the logging. The result comes from a fresh Exists call below, so an
      // exception while listing drives, such as reading VolumeLabel on a drive that isn't ready,
      // is logged and leaves the result unchanged.
      try
      {
        System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(localPath);
        if (!System.IO.Directory.Exists(localPath))
        {
          Log.Warn("[{1}] {0}: {2} - Reason: Directory not found", "Ignoring Directory", ExtensionName, localPath);
          Log.Info("Available drives:");
          System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
          foreach (System.IO.DriveInfo drive in drives)
          {
            Log.Info("Drive: {0} Type: {1} Ready: {2} Root: {3} Label: {4}", new object[]
            {
              drive.Name,
              drive.DriveType.ToString(),
              drive.IsReady,
              drive.RootDirectory,
              drive.VolumeLabel
            });
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error("Failed to check the local directory.", ex);
      }
      return System.IO.Directory.Exists(localPath);
    }

    public void LogAncestorFolders(String localPath)
    {
      System.IO.DirectoryInfo parent = new System.IO.DirectoryInfo(localPath).Parent;
      // Walks upward and stops at the first ancestor that exists, or at the root. For C:\a\b\c
      // where only C:\a exists, it logs C:\a\b as missing, logs C:\a as existing, and stops.
      while (parent != null)
      {
        bool exists = parent.Exists;
        if (!exists)
        {
          Log.Debug("Parent folder does not exist: {0}", parent.FullName);
        }
        else
        {
          Log.Debug("Parent folder exists: {0}", parent.FullName);
        }
        parent = exists ? null : parent.Parent;
      }
    }

    public String ReadText(String path)
    {
      return path;
    }

    public String GetFileUrl(String path)
    {
      return Path.GetFileName(path);
    }

    public SourceFileInfo[] GetEntries(String targetPathRemote)
    {
      // Takes only the folder's top-level files. Each file is opened once to hash it, and a
      // missing folder throws.
      string[] files = Directory.GetFiles(targetPathRemote);
      Func<String, SourceFileInfo> projection = file => new SourceFileInfo
      {
        Name = Path.GetFileName(file),
        Checksum = CreateMD5(file),
        FullPath = file
      };

      return files.Select(projection).ToArray();
    }

    public string[] ListNames(string targetPathLocal)
    {
      // Returns full paths of the immediate subfolders only.
      return Directory.GetDirectories(targetPathLocal).ToArray();
    }

    public string GetEntryName(SourceFileInfo entry)
    {
      String currentLocalFile = (string)entry.FullPath;

      // When FileNames.IsValidPath accepts the path, the entry is worked on through a copy in the
      // temp folder that keeps the same file name.
      if (FileNames.IsValidPath(currentLocalFile))
      {
        Log.Debug("Copying file to the temporary folder.");
        String[] parameters = new String[2];
        parameters[0] = Path.GetTempPath();
        parameters[1] = Path.GetFileName(currentLocalFile);
        currentLocalFile = Path.Combine(parameters);
        // The path is recorded before copying, so Cleanup can still target it if the copy throws.
        // Only one path is held, and a later call replaces it.
        DownloadFile_ToCleanup = currentLocalFile;
        File.Copy((string)entry.FullPath, currentLocalFile, CopyOptions.None);
      }

      // The signature goes to the separate "FileSignature" logger and is built from whichever path
      // is returned.
      LogManager.GetLogger("FileSignature").Debug(BuildFileSignature(currentLocalFile));
      return currentLocalFile;
    }

    public string DownloadFile_ToCleanup { get; set; }

    public void Cleanup()
    {
      SourceFileInfo localFile = new SourceFileInfo();
      localFile.FullPath = DownloadFile_ToCleanup;
      RemoveEntry(localFile);
      // The field is reset so that a second Cleanup doesn't aim at the same path again.
      DownloadFile_ToCleanup = null;
    }

    public string DownloadFile2(string targetPath, string sourcePath, FileSync.FileFilter filter)
    {
      String[] parameters = new String[2];
      parameters[0] = targetPath;
      parameters[1] = Path.GetFileName(sourcePath);
      String targetFile = Path.Combine(parameters);

      // Both sides are made absolute, stripped of trailing separators and compared without case,
      // so a file is never copied onto itself. For source C:\data\x.txt and target C:\DATA\, the
      // target file C:\DATA\x.txt matches, so no copy is made, but its checksum is still returned.
      if (!string.Equals(NormalizeSeparators(sourcePath), NormalizeSeparators(targetFile), StringComparison.OrdinalIgnoreCase))
      {
        if (File.Exists(targetFile))
        {
          // Clears read-only on an existing target before it is overwritten.
          FileSync.RemoveAttributes(targetFile, System.IO.FileAttributes.ReadOnly);
        }

        File.Copy(sourcePath, targetFile, CopyOptions.None);
      }

      return CreateMD5(targetFile);
    }

    public void RemoveEntry(SourceFileInfo entry)
    {
      FileSync.DeleteFile((string)entry.FullPath, false);
    }

    public void ClearDirectory(string path)
    {
    }

    public String NormalizePath(String targetDirectory)
    {
      return targetDirectory;
    }

    public bool IsEntryValid(SourceFileInfo entry)
    {
      return true;
    }

    public bool DirectoryExists(string path)
    {
      return false;
    }

    public bool IsFolderEmpty(string path)
    {
      return false;
    }

    public bool CompareEntries(bool logToClient, SourceFileInfo remoteFile, SourceFileInfo localFile)
    {
      return false;
    }

    public string[] Categories { get { return new string[] { }; } }

    private static String CreateMD5(String input)
    {
      using (MD5 md5 = MD5.Create())
      {
        using (System.IO.FileStream stream = File.OpenRead(input))
        {
          var hash = md5.ComputeHash(stream);
          // Gives 32 lowercase hex digits. BitConverter writes "AB-CD…", which becomes "abcd…".
          return BitConverter.ToString(hash)
              .Replace("-", String.Empty)
              .ToLowerInvariant();
        }
      }
    }

    /// <summary>
    /// Builds text like "x.txt [Local file info] PATH = C:\x.txt; LAST_MODIFIED = …; OWNER = …;".
    /// Each label carries a leading space, and the time is formatted in the current culture.
    /// </summary>
    internal static string BuildFileSignature(string filePath)
    {
      System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
      string header = string.Format("{0} [{1}]", System.IO.Path.GetFileName(filePath), "Local file info");
      string fileOwner = GetFileOwner(filePath);
      string signature = string.Concat(header, FormatTemplate(" PATH", filePath));
      string lastModifiedLabel = " LAST_MODIFIED";
      DateTime lastModified = fileInfo.LastWriteTime;
      return string.Concat(string.Concat(signature, FormatTemplate(lastModifiedLabel, lastModified.ToString())), FormatTemplate(" OWNER", fileOwner));
    }

    private static string GetFileOwner(string filePath)
    {
      // This call sits outside the try blocks, so a failure to read the ACL propagates to the
      // caller.
      FileSecurity fileSecurity = File.GetAccessControl(filePath);
      try
      {
        IdentityReference sid = fileSecurity.GetOwner(typeof(SecurityIdentifier));

        string userName = sid?.Value?.Trim();
        if (userName == null)
        {
          userName = "SYSTEM";
        }

        string fallbackName = userName;
        try
        {
          // When sid is null, this throws, and the catch returns "User: SYSTEM". When translation
          // fails, the catch returns "User: " plus the SID string.
          return (sid.Translate(typeof(NTAccount)) as NTAccount).Value;
        }
        catch
        {
          return string.Concat("User: ", fallbackName);
        }
      }
      catch
      {
        // Reached when reading the owner as a SID throws. It retries with the owner as an account
        // name and ends with "User: SYSTEM".
        try
        {
          return (fileSecurity.GetOwner(typeof(NTAccount)).Translate(typeof(NTAccount)) as NTAccount).Value;
        }
        catch
        {
          return "User: SYSTEM";
        }
      }
    }

    internal static string NormalizeSeparators(string path)
    {
      string fullPath = Path.GetFullPath(path);
      char[] separators = new char[2];
      separators[0] = System.IO.Path.DirectorySeparatorChar;
      separators[1] = System.IO.Path.AltDirectorySeparatorChar;
      // For example, "C:\temp\" becomes "C:\temp", and a drive root like "C:\" becomes "C:".
      return fullPath.TrimEnd(separators);
    }

    internal static string FormatTemplate(string name, string value)
    {
      // The invariant culture only affects the template, because both values arrive already as
      // strings.
      return string.Format(CultureInfo.InvariantCulture, "{0} = {1};", name, value);
    }
  }
}

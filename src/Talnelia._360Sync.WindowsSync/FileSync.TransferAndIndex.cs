/*
 * These partial FileSync members time and count per-file work, reconcile the sync index with
 * current source files, run actions with error logging or retries, and locate and load the index
 * file. TransferFile and ListFilesFiltered take FileStats by ref and add elapsed time, bytes and
 * file counts to it. GetIndexFileMetadata asks GetIndexFile for a path and creation flag, then
 * loads the XML index or starts an empty one. UpdateIndexFiles drops entries whose files left the
 * source, then either processes pending work or resyncs.
 */
using System;
using System.Linq;
using System.Threading;

using Talnelia._360Sync.Platform.Extension;
using Alphaleonis.Win32.Filesystem;
using App;
using Talnelia._360Sync.WindowsSync.Properties;

namespace Talnelia._360Sync.WindowsSync
{
	public partial class FileSync : IIntegration
	{
		private void TransferFile(SourceFileInfo fileInfo, ref FileStats syncProperties, out string sourceFileLocation, out long fileSize)
		{
			var now = DateTime.Now;
			sourceFileLocation = FileSystem.Source.GetEntryName(fileInfo);

			FileSyncIntegration.BuildFileSignature(sourceFileLocation);

			var timespan = DateTime.Now - now;
			syncProperties.TotalTimeTakenToQuerySourceLocation = syncProperties.TotalTimeTakenToQuerySourceLocation.Add(timespan);

			// The pause scales with the measured query time: with factor f, a 200 ms query gives f
			// × 200 ms, and Math.Max keeps it at or above an embedded minimum.
			var delay = Convert.ToInt32(EmbeddedDataReader.ReadDouble(1288) * timespan.TotalMilliseconds);
			Thread.Sleep(Math.Max(EmbeddedDataReader.ReadInt32(1296), delay));

			// Existence is checked after the signature and the pause; on a throw the query time is
			// already added to syncProperties, but no size or count is.
			if (!Alphaleonis.Win32.Filesystem.File.Exists(sourceFileLocation))
				throw new System.IO.FileNotFoundException(string.Format(Resources.NotFoundCouldNotSyncGeneric, FileSystem.Source.ExtensionName));

			fileSize = new FileInfo(sourceFileLocation).Length;
			logger.Debug(Resources.FilesizeSync, fileSize);

			syncProperties.FilesizeProcessedForSync += fileSize;
			syncProperties.FilesProcessedForSync += EmbeddedDataReader.ReadInt32(1300);
		}

		/// <summary>
		/// The path comes from Destination.DownloadFile2, and size is whatever the caller passes,
		/// not a measured length.
		/// </summary>
		private string ListFilesFiltered(string folderId, string directory, long size, ref FileStats syncProperties, FileFilter folderLocationOptions)
		{
			var startTime = DateTime.Now;

			var fullPath = FileSystem.Destination.DownloadFile2(folderId, directory, folderLocationOptions);

			var timeTakenToQueryLocation = DateTime.Now - startTime;
			syncProperties.TotalTimeTakenToQueryFolderLocation = syncProperties.TotalTimeTakenToQueryFolderLocation.Add(timeTakenToQueryLocation);

			syncProperties.FilesizeProcessedForTarget += size;
			syncProperties.FilesProcessedForTarget += EmbeddedDataReader.ReadInt32(1304);

			return fullPath;
		}

		private void UpdateIndexFiles(SourceFileInfo[] allSourceFiles, SyncIndex indexFile, SyncIndexProject indexProject)
		{
			logger.Info(Validations.ProcessingPreviousFailedAttempts);

			// Iterates over an array snapshot so RemoveFile can change indexProject.Files during
			// the loop.
			var previousFailedAttempts = indexProject.Files.ToArray();
			for (var index = 0; index < previousFailedAttempts.Length; index++)
			{
				var previousFailedAttempt = previousFailedAttempts[index];

				// Each entry scans all source files, so cost grows with entries times source
				// files.
				if (allSourceFiles.Any(file => file.Id.Equals(Core.GetPhysicalFileId(previousFailedAttempt)))) continue;

				logger.Debug(Validations.NoLongerExist, Core.GetPhysicalFileId(previousFailedAttempt));
				indexProject.RemoveFile(Core.GetPhysicalFileId(previousFailedAttempt));
			}

			logger.Info(Validations.ProcessingPreviousFailedAttemptsComplete);

			// Looks at every project in the index, not only indexProject; if all are empty,
			// pending work runs and LastModified is left unchanged.
			if (!indexFile.Projects.SelectMany(project => project.Value.Files).Any())
			{
				logger.Info(Resources.NoFailedSyncs);

				ProcessPending(indexFile);

				return;
			}

			indexProject.LastModified = DateTime.Now;

			SyncFile(indexFile);
		}

		private string ResolveFilePath(SourceFileInfo fileInfo)
		{
			// Falls back to FileName when FullPath is null or not a string.
			var filePath = fileInfo.FullPath as string ?? fileInfo.FileName;
			if (Host.Parameters.UseNormalizedPaths)
			{
				logger.Debug(EmbeddedStringReader.ReadString(8769), fileInfo.FullPath);
				// Destination normalization runs first and its result is normalized again by the
				// source.
				filePath = FileSystem.Source.NormalizePath(FileSystem.Destination.NormalizePath(filePath));
			}
			logger.Debug(EmbeddedStringReader.ReadString(8822), filePath);
			return filePath;
		}

		/// <summary>
		/// Any exception is logged and swallowed, so callers cannot tell that the action failed.
		/// </summary>
		private void RunSafely(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		private void RunWithRetry(Action action)
		{
			// The attempt limit is one of two embedded counts, chosen by UseExtendedRetries; a
			// successful attempt reaches break and ends the loop.
			for (int maxAttempts = Host.Parameters.UseExtendedRetries ? EmbeddedDataReader.ReadInt32(1320) : EmbeddedDataReader.ReadInt32(1316), attempt = 1; attempt <= maxAttempts; attempt++)
			{
				try
				{
					action();
				}
				catch (DoNotRetryException)
				{
					throw;
				}
				catch (Exception ex)
				{
					// The final failure is rethrown with its original stack.
					if (attempt == maxAttempts)
						throw;

					logger.Warn(EmbeddedStringReader.ReadString(8885), attempt, maxAttempts);
					logger.Error(ex.Message);
					logger.Warn(EmbeddedStringReader.ReadString(8940));
					Thread.Sleep(EmbeddedDataReader.ReadInt32(1328));
					continue;
				}
				break;
			}
		}

		protected Tuple<string, bool> GetIndexFile(string sourceFolderId, string destinationFolderId)
		{
			var createIndexFile = false;

			// Exact type comparison, so a subclass of FileSyncIntegration is not treated as a file
			// system.
			var sourceIsFileSystem = FileSystem.Source.GetType() == typeof(FileSyncIntegration);

			var destinationIsFileSystem = FileSystem.Destination.GetType() == typeof(FileSyncIntegration);

			String indexFilePath = null;

			// When both sides are file systems the source folder wins; only these branches set
			// createIndexFile to true.
			if (sourceIsFileSystem && !Host.Parameters.StoreIndexLocally)
			{
				indexFilePath = JoinArguments(sourceFolderId);
				createIndexFile = true;
			}
			else if (destinationIsFileSystem && !Host.Parameters.StoreIndexLocally)
			{
				indexFilePath = JoinArguments(destinationFolderId);
				createIndexFile = true;
			}
			else
			{
				// Local indexes go under base directory, integration name, index directory and
				// configuration file name, so each configuration keeps separate indexes.
				var indexDirectory = Path.Combine(new string[]
				{
					AppDomain.CurrentDomain.BaseDirectory,
					IntegrationName,
					WindowsSyncConstants._360SYNC_INDEX_DIRECTORY,
					Path.GetFileNameWithoutExtension(Host.Parameters.ConfigurationFile)
				});
				Directory.CreateDirectory(indexDirectory);

				// File-system source ids are encrypted before becoming the file name.
				var indexFileId = sourceIsFileSystem ? StringExtensions.EncryptText(sourceFolderId, "", "") : sourceFolderId;
				indexFilePath = Path.Combine(new string[]
				{
					indexDirectory,
					FileNames.ReplaceInvalidChars(indexFileId, "") + LookupTextFour
				});

				if (sourceIsFileSystem)
				{
					var legacyIndexFilePath = Path.Combine(new string[]
					{
						indexDirectory,
						FileNames.ReplaceInvalidChars(sourceFolderId, "") + LookupTextFour
					});
					// An index named from the unencrypted id is copied once to the new name; the
					// old file stays.
					if (Alphaleonis.Win32.Filesystem.File.Exists(legacyIndexFilePath) && !Alphaleonis.Win32.Filesystem.File.Exists(indexFilePath))
					{
						Alphaleonis.Win32.Filesystem.File.Copy(legacyIndexFilePath, indexFilePath);
					}
				}
			}

			logger.Debug(Resources.IndexFileLocation, indexFilePath);
			logger.Debug(Resources.IndexFileExists, createIndexFile);

			return Tuple.Create(indexFilePath, createIndexFile);
		}

		protected SyncIndex GetIndexFileMetadata(string sourceFolderId, string destinationFolderId)
		{
			var indexFileInfo = GetIndexFile(sourceFolderId, destinationFolderId);

			logger.Info("Fetching Index file...");

			// A null result from FromXml is replaced by an empty SyncIndex below.
			var indexFile = XmlExtensions.FromXml<SyncIndex>(indexFileInfo.Item1, EmbeddedDataReader.ReadInt32(1392) != 0, EmbeddedDataReader.ReadInt32(1396) != 0);

			if (indexFile == null)
			{
				indexFile = new SyncIndex();
			}

			indexFile.Path = indexFileInfo.Item1;

			var createIndexFile = indexFileInfo.Item2;

			// Stored as the bool's string form, "True" or "False".
			indexFile.CreateIndexFile = createIndexFile.ToString();

			return indexFile;
		}
	}
}

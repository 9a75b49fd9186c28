using Talnelia.Asite.Dto.Folder;
using Talnelia.Asite.Dto.Workspace;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    internal sealed class FolderService : AsiteClientBase
    {
        private AsiteDocumentClient Service;

        public FolderService(string accessToken)
        {
            this.Service = new AsiteDocumentClient(accessToken);
        }

        /// <summary>
        /// Gets the folders in the root of an Asite workspace
        /// </summary>
        public IEnumerable<AsiteFolder> ListFolders(AsiteWorkspace workspace)
        {
            return LoadRootFolder(workspace, true).Folders;
        }

        /// <summary>
        /// Gets a folder by path anywhere in an Asite workspace
        /// </summary>
        public AsiteFolder GetFolder(AsiteWorkspace workspace, string folderPath)
        {
            return GetRootFolderById(workspace, folderPath, false);
        }

        /// <summary>
        /// Gets a subfolder by name (case-insensitive) inside a parent folder of an Asite workspace,
        /// creating it when it does not exist yet
        /// </summary>
        public AsiteFolder GetOrCreateFolder(AsiteWorkspace workspace, string folderName, string parentFolderPath = null)
        {
            var rootFolder = LoadRootFolder(workspace, true);
            AsiteFolder parentFolder;
            if (string.IsNullOrEmpty(parentFolderPath))
            {
                // This is the base case: search from the root of the project
                parentFolder = rootFolder;
            }
            else
            {
                parentFolder = GetRootFolderById(rootFolder, parentFolderPath);
            }

            if (parentFolder == null || parentFolder.HasError)
            {
                throw new Exception("Error in parent folder: " + parentFolderPath + ".");
            }

            var matchingFolder = parentFolder.Folders.FirstOrDefault(f => string.Equals(f.FolderName, folderName, StringComparison.InvariantCultureIgnoreCase));
            if (matchingFolder != null)
            {
                return matchingFolder;
            }

            var response = Service.FetchFolder(parentFolder, folderName);
            var nextFolder = Get(response);
            return GetFolder(workspace, nextFolder.FolderID);
        }

        /// <summary>
        /// Gets a subfolder object anywhere in an Asite folder hierarchy inside an Asite project by folder path
        /// </summary>
        public AsiteFolder ResolveFolder(AsiteWorkspace workspace, string folderPath)
        {
             var folder = GetRootFolderById(workspace, folderPath, true);
             if (folder == null)
             {
                 throw new Exception("Root folder not found");
             }

            if (folder.HasError)
            {
                return folder;
            }

            var response = Service.FetchFolderDetails(folder);
            return Get(response);
        }

        /// <summary>
        /// Gets a folder by path in the folder hierarchy of an Asite workspace
        /// </summary>
        private AsiteFolder GetRootFolderById(AsiteWorkspace workspace, string folderPath, bool isInternal)
        {
            return GetRootFolderById(LoadRootFolder(workspace, isInternal), folderPath);
        }

        /// <summary>
        /// Builds the path of a folder relative to its workspace, starting with the workspace name
        /// </summary>
        public string ResolveFolderName(AsiteWorkspace workspace, string folderPath)
        {
            var projectPath = BuildPath(LoadRootFolder(workspace, true), folderPath, null);
            var relativePath = projectPath.Substring(projectPath.IndexOf(Path.DirectorySeparatorChar) + 1);
            return string.Format("{0}{1}", workspace.Workspace_Name, Path.DirectorySeparatorChar) + relativePath;
        }

        internal AsiteFolder LoadRootFolder(AsiteWorkspace workspace, bool isInternal)
        {
            return GetResponse<FolderListResponse>(Service.FetchWorkspace(workspace, isInternal)).RootFolder;
        }

        /// <summary>
        /// Reads a folder from a service response
        /// </summary>
        private AsiteFolder Get(string response)
        {
            return GetResponseOrFetch<AsiteFolder>(response, "project root folder");
        }

        internal static string BuildPath(AsiteFolder folderWithin, string folderPath, string restOfPath = null)
        {
            if (string.Equals(folderPath, folderWithin.FolderID))
            {
                return string.Format("{0}{1}{2}", folderWithin.FolderName, Path.DirectorySeparatorChar, restOfPath);
            }

            if (folderWithin.Folders.Count() == 0)
            {
                return string.Empty;
            }

            var matchingFolder = GetRootFolderById(folderWithin, folderPath);
            if (matchingFolder == null)
            {
                throw new Exception("Unable to find folder in Asite: " + folderPath);
            }
            restOfPath = string.Format("{0}{1}{2}", matchingFolder.FolderName, Path.DirectorySeparatorChar, restOfPath);

            var pathToReturn = BuildPath(folderWithin, matchingFolder.ParentFolderID, restOfPath);
            var charsToRemove = new char[1];
            charsToRemove[0] = Path.DirectorySeparatorChar;
            return pathToReturn.Trim(charsToRemove);
        }

        /// <summary>
        /// Helper method that applies filter to whole folder subtree
        /// </summary>
        private static AsiteFolder GetRootFolderById(IEnumerable<AsiteFolder> folders, Func<AsiteFolder, bool> filter)
        {
            // We look at this node first. However, if none of its subfolders match the filter,
            // we look in the subtrees of those folders, rather than returning null
            var firstFolder = folders.FirstOrDefault(filter);
            if (firstFolder != null)
            {
                return firstFolder;
            }

            var allFolders = folders.SelectMany(folder => folder.Folders);
            if (allFolders.Count() == 0)
            {
                return null;
            }

            return GetRootFolderById(allFolders, filter);
        }

        /// <summary>
        /// Gets a subfolder object inside an Asite project by folder path
        /// </summary>
        private static AsiteFolder GetRootFolderById(AsiteFolder folderWithin, string value)
        {
            return GetRootFolderById(new[] { folderWithin }, folder => HeaderHelper.HeaderNamesEqual(folder.FolderID, value));
        }
    }
}

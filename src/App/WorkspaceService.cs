/*
 * Looks up Asite workspaces for one user: the constructor wraps the user's profile in an
 * AsiteSession, GetWorkspaces parses the workspace list fetched through that session, and
 * GetWorkspace searches that list by name.
 */
using Talnelia.Asite.Dto.User;
using Talnelia.Asite.Dto.Workspace;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    internal sealed class WorkspaceService : AsiteClientBase
    {
        private UserProfile CurrentUser;
        private AsiteSession Service;

        public WorkspaceService(UserProfile user)
        {
            Service = new AsiteSession(user);
        }

        /// <summary>
        /// Gets all workspaces in the Asite project
        /// </summary>
        public IEnumerable<AsiteWorkspace> GetWorkspaces()
        {
            return GetResponse<WorkspaceListResponse>(Service.GetFirstUri()).Workspaces;
        }

        /// <summary>
        /// Gets a workspace by name in the Asite project
        /// </summary>
        public AsiteWorkspace GetWorkspace(string value)
        {
            // A null or empty name is rejected before any request is made.
            if (string.IsNullOrEmpty(value))
            {
                throw new System.ArgumentException("Folder to create has no name");
            }

            // Each call refetches the full list; returns null when no workspace name matches.
            return GetWorkspaces().FirstOrDefault(w => HeaderHelper.HeaderNamesEqual(w.Workspace_Name, value));
        }
    }
}

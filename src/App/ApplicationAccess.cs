/*
 * Manages one login session with the Asite service. Login needs LoginCredentials set first; it
 * builds a SessionManager from them. On success it keeps the user profile and creates workspace,
 * folder and document service objects for that user. On failure it stores the manager's error in
 * AsiteConnectionError. ValidateSession asks the manager whether the session is still valid and,
 * if so, reloads the profile from Oasis2.CurrentProfile.
 */
using System;
using Talnelia.Asite.Dto.User;
using Talnelia.Asite.Dto.Validation;

namespace App
{
    internal sealed class AsiteSession2
    {
        public AsiteSession2()
        {
        }

        private UserProfile CurrentUser { get; set; }

        public Credentials2 LoginCredentials { get; set; }

        public ConnectionErrorInfo AsiteConnectionError { get; set; }

        public bool Login()
        {
            // Throws before contacting the session manager if no credentials were set.
            if (LoginCredentials == null)
                throw new InvalidOperationException(EmbeddedStringReader.ReadString(138619));
            AuthorizationManager = new SessionManager(LoginCredentials.Username, LoginCredentials.Password);
            // A null User means authentication failed; the service properties are not assigned, so
            // they keep their previous values.
            if (AuthorizationManager.User == null)
            {
                ConnectionErrorInfo error = new ConnectionErrorInfo();
                error.APIError = AuthorizationManager.AuthorizationError;
                AsiteConnectionError = error;
                return false;
            }
            CurrentUser = AuthorizationManager.User;
            WorkspaceManager = new WorkspaceService(CurrentUser);
            FolderManager = new FolderService(CurrentUser.UserID);
            DocumentManager = new DocumentClient2(CurrentUser.UserID);
            return true;
        }

        public bool ValidateSession()
        {
            // Before any successful Login CurrentUser is null, so this returns false without
            // calling AuthorizationManager.
            if (CurrentUser == null)
                return false;
            bool sessionIsValid = AuthorizationManager.ValidateSession();
            if (sessionIsValid)
                CurrentUser = Oasis2.CurrentProfile;
            return sessionIsValid;
        }

        public string UserName
        {
            get
            {
                string result = CurrentUser == null ? null : CurrentUser.User_Name;
                // Returns an empty string, never null, when there is no user or no name.
                return result == null ? "" : result;
            }
        }

        private SessionManager AuthorizationManager { get; set; }

        public WorkspaceService WorkspaceManager { get; private set; }

        public DocumentClient2 DocumentManager { get; private set; }

        public FolderService FolderManager { get; private set; }

        public sealed class Credentials2
        {
            public Credentials2()
            {
            }

            public string Username { get; set; }

            /// <summary>
            /// Can be set from outside but read only within the assembly.
            /// </summary>
            public string Password { internal get; set; }
        }
    }

    internal sealed class ConnectionErrorInfo
    {
        public ConnectionErrorInfo()
        {
        }

        public APIError APIError { get; set; }

        public bool HasError
        {
            get
            {
                // Treats a null error and an ERROR_CODE of 0 both as no error.
                return APIError != null && APIError.ERROR_CODE != 0;
            }
        }
    }
}

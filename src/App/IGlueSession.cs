/*
 * Declares a disposable session contract for a BIM 360 Glue client. It carries the login and API
 * credentials, the service-call objects, the current project's info and folders, and a
 * string-to-string project list. The credential setters return the session itself, so setup can be
 * chained before Login.
 */
namespace App {
    using System;
    using System.Collections.Generic;
    using Talnelia.Bim360.Glue.Dto.Response.V1;

    internal interface IGlueSession : IDisposable {
        
        /// <summary>
        /// Holds all credentials as one request object. SetCredentials accepts the same type.
        /// </summary>
        ILoginRequest LoginCredentials {
            get;
            set;
        }
        
        IApiCredentials CommonCredentials {
            get;
            set;
        }
        
        IAuthCalls SecurityServiceCalls {
            get;
            set;
        }
        
        ProjectService ProjectServiceCalls {
            get;
            set;
        }
        
        IModelFileService ModelServiceCalls {
            get;
            set;
        }
        
        ProjectInfoResponseDto_V1 ProjectInfo {
            get;
            set;
        }
        
        List<FolderNode> ProjectFolders {
            get;
            set;
        }
        
        String LoginName {
            get;
            set;
        }
        
        String Password {
            get;
            set;
        }
        
        String CompanyId {
            get;
            set;
        }
        
        String ApiKey {
            get;
            set;
        }
        
        String ApiSecret {
            get;
            set;
        }
        
        String AuthorizationToken {
            get;
            set;
        }
        
        Dictionary<string, string> ProjectList {
            get;
            set;
        }
        
        /// <summary>
        /// This flag and LoginSucceeded are separate settable flags, and the interface does not
        /// link them.
        /// </summary>
        Boolean AuthTokenIsValid {
            get;
            set;
        }
        
        Boolean LoginSucceeded {
            get;
            set;
        }
        
        /// <summary>
        /// Each Set method returns the session, as in
        /// session.SetLoginName(n).SetPassword(p).SetCompanyId(c).
        /// </summary>
        IGlueSession SetLoginName(string loginName);
        
        IGlueSession SetPassword(string password);
        
        IGlueSession SetCompanyId(string companyId);
        
        IGlueSession SetApiKey(string apiKey);
        
        IGlueSession SetApiSecret(string apiSecret);
        
        void SetCredentials(ILoginRequest credentials);
        
        bool Login(bool reportErrors = true);
        
        /// <summary>
        /// When omitted, filter defaults to an empty string, not null.
        /// </summary>
        void LoadProjectPage(int pageIndex, int pageSize, string filter = "");
        
        /// <summary>
        /// pageSize defaults to 10, whereas LoadProjectPage requires both paging arguments.
        /// </summary>
        bool LoadAllProjects(int pageSize = 10);
        
        void SetAuthorizationToken(string token);
        
        /// <summary>
        /// fileName and filePath are separate arguments, so the name given need not come from the
        /// path.
        /// </summary>
        GlueUploadFileResponseDto_V1 CreateFile(string projectId, string folderId, string fileName, string filePath);

        Boolean FileExists(string projectId, string folderId, string fileName);
        
        /// <summary>
        /// Returns a generic ApiResponse, while the ProjectInfo property holds the typed dto.
        /// </summary>
        ApiResponse GetProjectInfo(string projectId);
        
        /// <summary>
        /// Looks a folder up by name under a parent id, while GetFolder looks it up by its own id.
        /// </summary>
        FolderNode FindFolder(string parentFolderId, string folderName);
        
        FolderNode GetFolder(string folderId);
        
        /// <summary>
        /// Takes a FolderNode, so a result from FindFolder or GetFolder can be passed straight in.
        /// </summary>
        string GetFolderPath(FolderNode folder);
        
        void Dispose();
    }
}

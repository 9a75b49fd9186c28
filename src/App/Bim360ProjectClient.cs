/*
 * Manages a session with a remote project and model service. It holds login details and logs in to
 * get a token. It builds a shared credentials object from that token, pages through the project
 * list, caches one project's folder tree, and uploads or downloads model files. SetCredentials,
 * usually reached through Login, must run before any project call, because it stores the token and
 * fills CommonCredentials, which the listing, project-info, download and logout calls read.
 * SetAuthorizationToken fills ProjectInfo, which GetFolder, FindFolder and the download path
 * search. FolderNodes, ModelNodes and PathNodes are scratch lists that each lookup rebuilds.
 */
namespace App
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Talnelia.Util.Logging;
    using Talnelia.Bim360.Glue.Dto.Response.V1;

    internal sealed class Bim360ProjectClient : LoggingServiceBase, IGlueSession, IDisposable
    {
        private bool disposed;
        private ILoginRequest loginCredentials;
        private IApiCredentials commonCredentials;
        private IAuthCalls securityServiceCalls;
        private ProjectService projectServiceCalls;
        private IModelFileService modelServiceCalls;
        private ProjectInfoResponseDto_V1 projectInfo;
        private List<FolderNode> projectFolders;
        private string loginName;
        private string password;
        private string companyId;
        private string apiKey;
        private string apiSecret;
        private string authorizationToken;
        private Dictionary<string, string> projectList;
        private bool authTokenIsValid;
        private bool loginSucceeded;
        private bool logFullRequest;
        /// <summary>
        /// The scratch lists start empty so the collectors can add to them at once. GetFolder and
        /// GetFolderPath clear them before use, so each lookup overwrites the results of the one
        /// before.
        /// </summary>
        private List<FolderNode> folderNodes = new List<FolderNode>();
        private List<FolderNode> modelNodes = new List<FolderNode>();
        private List<FolderNode> pathNodes = new List<FolderNode>();

        /// <summary>
        /// When logger is null, a new Logger replaces it before the three service objects are
        /// built, so all three receive the same non-null Logger.
        /// </summary>
        public Bim360ProjectClient(Logger logger)
            : base(logger)
        {
            if (logger == null)
            {
                this.Logger = new Logger();
            }
            this.SecurityServiceCalls = new LoginService(this.Logger);
            this.ProjectServiceCalls = new ProjectCatalog(this.Logger);
            this.ModelServiceCalls = new ModelFileUploader(this.Logger);
        }

        /// <summary>
        /// Same as the other constructor, but it also stores the credentials. Nothing is sent until
        /// Login or SetCredentials runs.
        /// </summary>
        public Bim360ProjectClient(ILoginRequest credentials, Logger logger)
            : base(logger)
        {
            if (logger == null)
            {
                this.Logger = new Logger();
            }
            this.LoginCredentials = credentials;
            this.SecurityServiceCalls = new LoginService(this.Logger);
            this.ProjectServiceCalls = new ProjectCatalog(this.Logger);
            this.ModelServiceCalls = new ModelFileUploader(this.Logger);
        }

        public ILoginRequest LoginCredentials
        {
            get
            {
                return this.loginCredentials;
            }

            set
            {
                this.loginCredentials = value;
            }
        }

        /// <summary>
        /// Built by SendAuthorizationRequest from LoginCredentials plus AuthorizationToken. Project
        /// listing, project info, downloads and logout all read it, so it stays null until that
        /// method has run with LoginCredentials set.
        /// </summary>
        public IApiCredentials CommonCredentials
        {
            get
            {
                return this.commonCredentials;
            }

            set
            {
                this.commonCredentials = value;
            }
        }

        public IAuthCalls SecurityServiceCalls
        {
            get
            {
                return this.securityServiceCalls;
            }

            set
            {
                this.securityServiceCalls = value;
            }
        }

        /// <summary>
        /// Results of its calls are read back from its Projects and ProjectInfo members rather than
        /// from the ApiResponse they return.
        /// </summary>
        public ProjectService ProjectServiceCalls
        {
            get
            {
                return this.projectServiceCalls;
            }

            set
            {
                this.projectServiceCalls = value;
            }
        }

        public IModelFileService ModelServiceCalls
        {
            get
            {
                return this.modelServiceCalls;
            }

            set
            {
                this.modelServiceCalls = value;
            }
        }

        public ProjectInfoResponseDto_V1 ProjectInfo
        {
            get
            {
                return this.projectInfo;
            }

            set
            {
                this.projectInfo = value;
            }
        }

        public List<FolderNode> ProjectFolders
        {
            get
            {
                return this.projectFolders;
            }

            set
            {
                this.projectFolders = value;
            }
        }

        public string LoginName
        {
            get
            {
                return this.loginName;
            }

            set
            {
                this.loginName = value;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }

            set
            {
                this.password = value;
            }
        }

        public string CompanyId
        {
            get
            {
                return this.companyId;
            }

            set
            {
                this.companyId = value;
            }
        }

        public string ApiKey
        {
            get
            {
                return this.apiKey;
            }

            set
            {
                this.apiKey = value;
            }
        }

        public string ApiSecret
        {
            get
            {
                return this.apiSecret;
            }

            set
            {
                this.apiSecret = value;
            }
        }

        /// <summary>
        /// Set from the login result by StoreAuthorizationToken and blanked on dispose. It is
        /// copied into CommonCredentials and into each upload request.
        /// </summary>
        public string AuthorizationToken
        {
            get
            {
                return this.authorizationToken;
            }

            set
            {
                this.authorizationToken = value;
            }
        }

        /// <summary>
        /// Maps project id to project name. LoadProjectPage and LoadAllProjects replace the whole
        /// dictionary rather than merging into it.
        /// </summary>
        public Dictionary<string, string> ProjectList
        {
            get
            {
                return this.projectList;
            }

            set
            {
                this.projectList = value;
            }
        }

        /// <summary>
        /// Only SetCredentials changes this, at its start, from an embedded value.
        /// </summary>
        public bool AuthTokenIsValid
        {
            get
            {
                return this.authTokenIsValid;
            }

            set
            {
                this.authTokenIsValid = value;
            }
        }

        public bool LoginSucceeded
        {
            get
            {
                return this.loginSucceeded;
            }

            set
            {
                this.loginSucceeded = value;
            }
        }

        public bool LogFullRequest
        {
            get
            {
                return this.logFullRequest;
            }

            set
            {
                this.logFullRequest = value;
            }
        }

        private List<FolderNode> FolderNodes { get => folderNodes; set => folderNodes = value; }

        private List<FolderNode> ModelNodes { get => modelNodes; set => modelNodes = value; }

        private List<FolderNode> PathNodes { get => pathNodes; set => pathNodes = value; }

        /// <summary>
        /// Runs SetCredentials with the stored LoginCredentials, then shows a notice or an error
        /// dialog when showMessages is set. The flag returned on each branch is read from embedded
        /// data, not copied from LoginSucceeded. An exception is turned into an error dialog
        /// carrying its message and a third embedded flag; it is not passed on to the caller.
        /// </summary>
        public bool Login(bool showMessages = true)
        {
            try
            {
                this.SetCredentials(this.LoginCredentials);
                if (this.LoginSucceeded)
                {
                    if (showMessages)
                    {
                        MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(269265), EmbeddedStringReader.ReadString(15433));
                    }
                    return EmbeddedDataReader.ReadInt32(73616) != 0;
                }

                if (showMessages)
                {
                    MessageDialogs.ShowError(EmbeddedStringReader.ReadString(277305), EmbeddedStringReader.ReadString(14260));
                }
                return EmbeddedDataReader.ReadInt32(73620) != 0;
            }
            catch (Exception exception)
            {
                if (showMessages)
                {
                    MessageDialogs.ShowError(EmbeddedStringReader.ReadString(269310) + exception.Message, EmbeddedStringReader.ReadString(14260));
                }
                return EmbeddedDataReader.ReadInt32(73624) != 0;
            }
        }

        /// <summary>
        /// Resets both status flags from embedded values, then asks the login service to begin a
        /// login. If the response has a body and its status code differs from an embedded reference
        /// code, it stores the token and sets LoginSucceeded. Every other path, including an
        /// exception, sets LoginSucceeded from a different embedded value, so callers read that
        /// flag rather than catch errors.
        /// </summary>
        public void SetCredentials(ILoginRequest credentials)
        {
            try
            {
                this.LoginCredentials = credentials;
                this.AuthTokenIsValid = EmbeddedDataReader.ReadInt32(73628) != 0;
                this.LoginSucceeded = EmbeddedDataReader.ReadInt32(73632) != 0;
                ApiResponse response = this.SecurityServiceCalls.BeginLogin(this.LoginCredentials);
                if (response.Response != null)
                {
                    if ((int)response.StatusCode != EmbeddedDataReader.ReadInt32(73636))
                    {
                        // The token comes from the service's LoginResult, not from the response
                        // object. StoreAuthorizationToken already rebuilds CommonCredentials, and
                        // the next call rebuilds it again from the same LoginCredentials and
                        // token.
                        this.StoreAuthorizationToken(this.SecurityServiceCalls.LoginResult.AuthToken);
                        this.SendAuthorizationRequest();
                        this.LoginSucceeded = EmbeddedDataReader.ReadInt32(73640) != 0;
                        return;
                    }
                }
                this.LoginSucceeded = EmbeddedDataReader.ReadInt32(73644) != 0;
            }
            catch (Exception)
            {
                this.LoginSucceeded = EmbeddedDataReader.ReadInt32(73648) != 0;
            }
        }

        /// <summary>
        /// Requests one page with the given filter and rebuilds ProjectList from the service's
        /// Projects collection, not from the returned response.
        /// </summary>
        public void LoadProjectPage(int page, int pageSize, string filter = "")
        {
            ApiResponse response = this.ProjectServiceCalls.GetProjectList(this.CommonCredentials, page, pageSize, filter, EmbeddedDataReader.ReadInt32(73652) != 0);
            this.ProjectList = new Dictionary<string, string>();
            foreach (GlueProjectListResponseDto_V1 project in this.ProjectServiceCalls.Projects)
            {
                this.ProjectList.Add(project.ProjectId, project.ProjectName);
            }
        }

        /// <summary>
        /// Pages through the project list. The loop keeps fetching the next page while the Projects
        /// count equals page times pageSize. For example, with pageSize 10 and page at 3, a count
        /// of 30 fetches another page and a count of 27 stops. The result flag for each outcome is
        /// read from embedded data.
        /// </summary>
        public bool LoadAllProjects(int pageSize = 10)
        {
            int page = EmbeddedDataReader.ReadInt32(73656);
            string filter = "";
            int count = EmbeddedDataReader.ReadInt32(73660);
            // Cleared first so that a null after the first request means that request produced
            // nothing, not that a list from an earlier call is still held.
            this.ProjectServiceCalls.Projects = null;
            this.ProjectServiceCalls.GetProjectList(this.CommonCredentials, page, pageSize, filter, EmbeddedDataReader.ReadInt32(73664) != 0);
            if (this.ProjectServiceCalls.Projects != null)
            {
                count = this.ProjectServiceCalls.Projects.Count;
                while (count == page * pageSize)
                {
                    page += EmbeddedDataReader.ReadInt32(73668);
                    this.ProjectServiceCalls.GetProjectList(this.CommonCredentials, page, pageSize, filter, EmbeddedDataReader.ReadInt32(73672) != 0);
                    count = this.ProjectServiceCalls.Projects.Count;
                }
                // Project ids become keys, so a repeated id from the service makes Add throw.
                this.ProjectList = new Dictionary<string, string>();
                foreach (GlueProjectListResponseDto_V1 project in this.ProjectServiceCalls.Projects)
                {
                    this.ProjectList.Add(project.ProjectId, project.ProjectName);
                }
                return EmbeddedDataReader.ReadInt32(73676) != 0;
            }
            return EmbeddedDataReader.ReadInt32(73680) != 0;
        }

        /// <summary>
        /// Fetches details for projectId with CommonCredentials and copies the service's
        /// ProjectInfo into this session. ProjectFolders changes only when that value is non-null,
        /// so after a failed fetch it can still hold an earlier project's folders while ProjectInfo
        /// is null.
        /// </summary>
        public void SetAuthorizationToken(string projectId)
        {
            ApiResponse response = this.ProjectServiceCalls.GetProjectInfo(this.CommonCredentials, projectId, EmbeddedDataReader.ReadInt32(73684) != 0, EmbeddedDataReader.ReadInt32(73688), EmbeddedDataReader.ReadInt32(73692) != 0, EmbeddedDataReader.ReadInt32(73696) != 0);
            this.ProjectInfo = this.ProjectServiceCalls.ProjectInfo;
            if (this.ProjectInfo != null)
            {
                this.ProjectFolders = this.ProjectServiceCalls.ProjectInfo.Folders;
            }
        }

        /// <summary>
        /// Joins folder and file name, builds an upload request from LoginCredentials and the
        /// stored token, and passes it to the model service. It returns null when
        /// Path.GetDirectoryName gives null for the folder, as for a root path, or when the request
        /// could not be built.
        /// </summary>
        public GlueUploadFileResponseDto_V1 CreateFile(string folderPath, string fileName, string projectId, string targetFolderGuid)
        {
            if (!folderPath.EndsWith(EmbeddedStringReader.ReadString(62792)))
            {
                folderPath = folderPath + EmbeddedStringReader.ReadString(62792);
            }
            // folderPath already ends with the embedded suffix, so the helper only joins it with
            // fileName. Both arguments are passed by ref and may be rewritten.
            string fullPath = NormalizeFilePath(ref folderPath, ref fileName);
            if (Path.GetDirectoryName(folderPath) == null)
            {
                return null;
            }
            IFileUploadRequest request = this.BuildUploadRequest(fullPath, projectId, targetFolderGuid);
            if (request == null)
            {
                return null;
            }
            return this.ModelServiceCalls.UploadFile(request);
        }

        /// <summary>
        /// Tests for the model by downloading it. It finds the model by fileName in the cached
        /// tree, executes a download request, then fetches the returned URL into the local full
        /// path, which writes that file as a side effect. A name missing from the tree leaves the
        /// request null, and reading its DownloadUrl then lands in the catch branch.
        /// </summary>
        public bool FileExists(string folderPath, string fileName, string projectId)
        {
            try
            {
                if (!folderPath.EndsWith(EmbeddedStringReader.ReadString(62792)))
                {
                    folderPath = folderPath + EmbeddedStringReader.ReadString(62792);
                }
                string fullPath = NormalizeFilePath(ref folderPath, ref fileName);
                if (Path.GetDirectoryName(folderPath) == null)
                {
                    return EmbeddedDataReader.ReadInt32(73700) != 0;
                }
                IUploadRequest request = this.BuildApiRequest(fullPath, fileName, projectId);
                return TryDownloadFile(request.DownloadUrl, request.FileFullPath);
            }
            catch (Exception)
            {
                return EmbeddedDataReader.ReadInt32(73704) != 0;
            }
        }

        /// <summary>
        /// Finds the model node with exactly this name in the cached ProjectInfo and asks the model
        /// service to download that node. It throws FileNotFoundException when nothing matches,
        /// which includes the case where ProjectInfo was never loaded.
        /// </summary>
        public ApiResponse GetProjectInfo(string fileName)
        {
            FolderNode node = this.GetFolder(fileName);
            if (node == null)
            {
                throw new FileNotFoundException("No model with this name was found in the project.", fileName);
            }
            return this.ModelServiceCalls.RequestDownload(this.CommonCredentials, node.Id);
        }

        /// <summary>
        /// Rebuilds LoginCredentials only when login name, password and company id are all
        /// non-empty. Until then, setter calls leave earlier credentials untouched. A missing
        /// ApiKey or ApiSecret falls back to the value a fresh LoginRequest starts with.
        /// CommonCredentials is not changed here.
        /// </summary>
        public void ApplyAuthorization()
        {
            if (!string.IsNullOrEmpty(this.LoginName))
            {
                if (!string.IsNullOrEmpty(this.Password))
                {
                    if (!string.IsNullOrEmpty(this.CompanyId))
                    {
                        ILoginRequest request = new LoginRequest();
                        this.LoginCredentials = request.SetLoginName(this.LoginName).SetPassword(this.Password).SetCompanyId(this.CompanyId).SetApiKey(this.ApiKey ?? request.ApiKey).SetApiSecret(this.ApiSecret ?? request.ApiSecret);
                    }
                }
            }
        }

        /// <summary>
        /// Only builds CommonCredentials from LoginCredentials plus the current token; no request
        /// is sent here. Without LoginCredentials it does nothing and any earlier CommonCredentials
        /// stays in place.
        /// </summary>
        public void SendAuthorizationRequest()
        {
            if (this.LoginCredentials != null)
            {
                this.CommonCredentials = new CredentialsBuilder().SetCompanyId(this.LoginCredentials.CompanyId).SetApiKey(this.LoginCredentials.ApiKey).SetApiSecret(this.LoginCredentials.ApiSecret).SetAuthorizationToken(this.AuthorizationToken);
            }
        }

        /// <summary>
        /// Fills an upload request from the file's full path and name, LoginCredentials, the
        /// project and target folder, and the stored token. If LoginCredentials is null or the path
        /// is invalid, the throw is caught and null is returned.
        /// </summary>
        public IFileUploadRequest BuildUploadRequest(string fullPath, string projectId, string targetFolderGuid)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(fullPath);
                IFileUploadRequest request = new FileUploadRequest2();
                request.SetFileFullPath(fileInfo.FullName);
                request.SetFileName(fileInfo.Name);
                request.SetApiKey(this.LoginCredentials.ApiKey);
                request.SetApiSecret(this.LoginCredentials.ApiSecret);
                request.SetCompanyId(this.LoginCredentials.CompanyId);
                request.SetProjectId(projectId);
                request.SetGlueTargetFolderGuid(targetFolderGuid);
                request.SetResponseFormat(EmbeddedStringReader.ReadString(277451));
                request.SetAuthorizationToken(this.AuthorizationToken);
                if (fileInfo != null && request != null)
                {
                    return request;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the upload request, this one takes key, secret, company and token from
        /// CommonCredentials. It also runs Execute before returning, so the returned object already
        /// carries its DownloadUrl. Any failure, including a model name missing from the tree,
        /// which leaves node null, returns null.
        /// </summary>
        public IUploadRequest BuildApiRequest(string fullPath, string fileName, string projectId)
        {
            try
            {
                FolderNode node = this.GetFolder(fileName);
                ModelDownloadRequest request = new ModelDownloadRequest();
                request.WithFileFullPath(fullPath);
                request.WithFileName(fileName);
                request.WithApiKey(this.CommonCredentials.ApiKey);
                request.WithApiSecret(this.CommonCredentials.ApiSecret);
                request.WithCompanyId(this.CommonCredentials.CompanyId);
                request.WithProjectId(projectId);
                request.WithModelId(node.Id);
                request.WithResponseFormat(EmbeddedStringReader.ReadString(277451));
                request.WithAuthorizationToken(this.CommonCredentials.AuthorizationToken);
                request.Execute();
                return request;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Makes folderPath end with the embedded suffix, writes that back through ref, and returns
        /// it joined with fileName, which is used as is. A null folderPath throws.
        /// </summary>
        internal static string NormalizeFilePath(ref string folderPath, ref string fileName)
        {
            if (!folderPath.EndsWith(EmbeddedStringReader.ReadString(62792)))
            {
                folderPath = folderPath + EmbeddedStringReader.ReadString(62792);
            }
            return folderPath + fileName;
        }

        /// <summary>
        /// Walks the tree depth first. Nodes of one embedded type go to FolderNodes and nodes of
        /// another type go to ModelNodes. Children are followed only for the folder type, because
        /// GetChildFolders returns null for every other type. Results accumulate, so callers clear
        /// the lists first.
        /// </summary>
        internal void CollectFolderNodes(FolderNode node)
        {
            if (string.Equals(node.Type, EmbeddedStringReader.ReadString(18832)))
            {
                this.FolderNodes.Add(node);
            }
            if (string.Equals(node.Type, EmbeddedStringReader.ReadString(18856)))
            {
                this.ModelNodes.Add(node);
            }
            List<FolderNode> children = GetChildFolders(node);
            if (children != null)
            {
                foreach (FolderNode child in children)
                {
                    this.CollectFolderNodes(child);
                }
            }
        }

        /// <summary>
        /// Climbs from node toward the root by matching ParentId against FolderNodes, adding each
        /// folder-type node to PathNodes, so the list runs from the node upward. It needs
        /// FolderNodes filled by an earlier GetFolder; with an empty list, only the start node
        /// itself can be added.
        /// </summary>
        internal void CollectFolderPath(FolderNode node)
        {
            if (string.Equals(node.Type, EmbeddedStringReader.ReadString(18832)))
            {
                this.PathNodes.Add(node);
            }
            foreach (FolderNode folder in this.FolderNodes)
            {
                if (string.Equals(folder.Id, node.ParentId))
                {
                    this.CollectFolderPath(folder);
                }
            }
        }

        /// <summary>
        /// Only folder-type nodes expose children. For any other type the null return stops the
        /// walk in CollectFolderNodes.
        /// </summary>
        internal static List<FolderNode> GetChildFolders(FolderNode node)
        {
            if (string.Equals(node.Type, EmbeddedStringReader.ReadString(18832)))
            {
                return node.Children;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds both flattened lists from ProjectInfo.Folders on every call. It returns the
        /// first entry in ModelNodes whose Name equals name under an ordinal, case-sensitive
        /// comparison. It returns null when ProjectInfo is absent or nothing matches.
        /// </summary>
        public FolderNode GetFolder(string name)
        {
            if (this.ProjectInfo != null)
            {
                this.ModelNodes.Clear();
                this.FolderNodes.Clear();
                foreach (FolderNode node in this.ProjectInfo.Folders)
                {
                    this.CollectFolderNodes(node);
                }
                FolderNode match = this.ModelNodes.Where(candidate => string.Equals(candidate.Name, name)).FirstOrDefault();
                if (match != null)
                {
                    return match;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a path string for node from its folder ancestors. A null node returns an empty
        /// string.
        /// </summary>
        public string GetFolderPath(FolderNode node)
        {
            if (node != null)
            {
                this.PathNodes.Clear();
                this.CollectFolderPath(node);
            }
            else
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();
            // PathNodes holds the node first and the top folder last, so the loop reads the array
            // from its end toward its start; its step and lower bound come from embedded values.
            // Each name is appended behind an embedded separator, then an embedded prefix and
            // node.Name are joined around the result before an embedded replacement runs.
            FolderNode[] nodes = this.PathNodes.ToArray();
            int index = nodes.Length;
            while (index > EmbeddedDataReader.ReadInt32(73804))
            {
                index -= EmbeddedDataReader.ReadInt32(73800);
                string segment = EmbeddedStringReader.ReadString(14077) + nodes[index].Name;
                builder.Append(segment);
            }
            return string.Concat(EmbeddedStringReader.ReadString(136691), builder.ToString(), node.Name).Replace(EmbeddedStringReader.ReadString(16482), EmbeddedStringReader.ReadString(3633));
        }

        /// <summary>
        /// Downloads url to filePath with a TimedWebClient. An empty url, a success and any
        /// exception each map to their own embedded flag. The finally block disposes the client in
        /// every case once it has been created.
        /// </summary>
        private static bool TryDownloadFile(string url, string filePath)
        {
            if (string.IsNullOrEmpty(url))
            {
                return EmbeddedDataReader.ReadInt32(73808) != 0;
            }

            TimedWebClient client = new TimedWebClient();
            try
            {
                client.DownloadFile(url, filePath);
                return EmbeddedDataReader.ReadInt32(73812) != 0;
            }
            catch (Exception)
            {
                return EmbeddedDataReader.ReadInt32(73816) != 0;
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// Scans only the top-level entries of ProjectInfo.Folders, not their children, for a node
        /// with both the given type and the given name; when several match, the last one wins. When
        /// nothing matches or ProjectInfo is null, it returns a new empty FolderNode rather than
        /// null.
        /// </summary>
        public FolderNode FindFolder(string folderType, string name)
        {
            FolderNode result = new FolderNode();
            if (this.ProjectInfo != null)
            {
                foreach (FolderNode node in this.ProjectInfo.Folders)
                {
                    if (string.Equals(node.Type, folderType))
                    {
                        if (string.Equals(node.Name, name))
                        {
                            result = node;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the logger for this session only. The three service objects keep the Logger
        /// instance they were constructed with.
        /// </summary>
        public IGlueSession WithLogger(Logger logger)
        {
            this.Logger = logger;
            return this;
        }

        /// <summary>
        /// Each fluent setter stores its value and reruns ApplyAuthorization. LoginCredentials is
        /// therefore rebuilt once name, password and company id are all present, in whatever order
        /// they arrive.
        /// </summary>
        public IGlueSession SetLoginName(string loginName)
        {
            this.LoginName = loginName;
            this.ApplyAuthorization();
            return this;
        }

        public IGlueSession SetPassword(string password)
        {
            this.Password = password;
            this.ApplyAuthorization();
            return this;
        }

        public IGlueSession SetCompanyId(string companyId)
        {
            this.CompanyId = companyId;
            this.ApplyAuthorization();
            return this;
        }

        /// <summary>
        /// Set after the other three, a key or secret rebuilds LoginCredentials with the new value.
        /// Set before them, it waits in ApiKey or ApiSecret until the rebuild happens.
        /// </summary>
        public IGlueSession SetApiKey(string apiKey)
        {
            this.ApiKey = apiKey;
            this.ApplyAuthorization();
            return this;
        }

        public IGlueSession SetApiSecret(string apiSecret)
        {
            this.ApiSecret = apiSecret;
            this.ApplyAuthorization();
            return this;
        }

        /// <summary>
        /// Stores the token and then rebuilds CommonCredentials, so later project and download
        /// calls carry the new token.
        /// </summary>
        private IGlueSession StoreAuthorizationToken(string token)
        {
            this.AuthorizationToken = token;
            this.SendAuthorizationRequest();
            return this;
        }

        public void Dispose()
        {
            this.ReleaseResources(EmbeddedDataReader.ReadInt32(73820) != 0);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When the guard passes, it logs out through the login service if CommonCredentials holds
        /// a non-empty token, then drops CommonCredentials and blanks AuthorizationToken. The
        /// logout response is not inspected. It then sets disposed from another embedded value.
        /// </summary>
        protected void ReleaseResources(bool disposing)
        {
            // In C#, == binds tighter than &, so this reads as: the disposed state matches an
            // embedded value, and disposing is set.
            if ((this.disposed ? 1 : 0) == EmbeddedDataReader.ReadInt32(73824) & disposing)
            {
                if (this.CommonCredentials != null)
                {
                    if (!string.IsNullOrEmpty(this.CommonCredentials.AuthorizationToken))
                    {
                        ApiResponse response = this.SecurityServiceCalls.BeginLogout(this.CommonCredentials);
                        this.CommonCredentials = null;
                        this.AuthorizationToken = string.Empty;
                    }
                }
                this.disposed = EmbeddedDataReader.ReadInt32(73828) != 0;
            }
        }
    }
}

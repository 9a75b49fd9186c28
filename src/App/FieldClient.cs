namespace App
{
    using System;
    using Talnelia.Util.Logging;
    using Talnelia.Bim360.Field;
    using System.Net;
    using System.Text;
    using System.IO;
    using System.Web.Script.Serialization;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///  API for BIM360/Field Issues
    /// --------------------------------------------------------
    /// Field API Documentation:
    /// http://forge.autodesk.com/en/docs/bim360/v1/reference/http/index/
    /// </summary>
    internal sealed class FieldClient : IDisposable
    {
        public enum ApiServerLocation
        {
            US = 0,
            EU = 1,
        }

        private bool disposed;
        private const string BaseUrlFormat = "https://bim360field{0}.autodesk.com";

        private readonly ApiServerLocation ServerLocation; 
        private string authenticationTicket;
        public Logger Log;
        private string projectId;
        private bool logFullRequest;
        public const string PhotosFolder = "__photos";

        /// <summary>
        /// Initiates our API (which will log us in)
        /// </summary>
        /// <param name="username">Autodesk BIM360 username</param>
        /// <param name="password">Autodesk BIM360 password</param>
        /// <param name="logger">new.Logger()</param>
        /// <param name="serverLocation">BIM360 server location for this user</param>
        public FieldClient(string username, string password, Logger logger = null, ApiServerLocation serverLocation = ApiServerLocation.US)
        {
            Log = logger ?? new Logger();
            LogFullRequest = false;
            ServerLocation = serverLocation;

            var jsonSerializer = CreateSerializer();

            var uri                  = "api/login";
            var method               = "POST";
            bool includeTicket       = false;
            bool includeClientHeaders = false;
            var parameters = new[] { Tuple.Create(EmbeddedStringReader.ReadString(87166), username), Tuple.Create(EmbeddedStringReader.ReadString(118229), password) };
            var login       = jsonSerializer.Deserialize<Login>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, parameters), false));
            _apiAuthenticationTicket = login.ticket;
        }

        public static int DefaultTimeout = EmbeddedDataReader.ReadInt32(72244);

        #region Private

        /// <summary>
        /// Field API authentication ticket.
        /// </summary>
        internal string _apiAuthenticationTicket 
        { 
            get { return authenticationTicket; }
            private set 
            {
                authenticationTicket = value;
            }
        }
        
        /// <summary>
        /// BIM360 Project Guid.
        /// </summary>
        public string ProjectId
        {
            get { return projectId; }
            set 
            {
                projectId = value;           
            }
        }

        /// <summary>
        /// Should we log the full request?
        /// </summary>
        public bool LogFullRequest 
        {
            get { return logFullRequest; }
            set 
            {
                logFullRequest = value;     
            }
        }

        /// <summary>
        /// Internally disposes our API after we use it once.
        /// </summary>
        public void Dispose()
        {
            ReleaseResources( true );
            GC.SuppressFinalize( this );
        }
        /// <summary>
        /// Logs us out of API.
        /// </summary>
        /// <param name="disposing">This API should always "Dispose"</param>
        protected void ReleaseResources(bool disposing)
        {
            if (!this.disposed && disposing)
            {
                if (!string.IsNullOrEmpty(this._apiAuthenticationTicket))
                { 
                    string uri     = "api/logout";
                    string method  = "POST";
                    bool includeTicket = true;
                    bool includeClientHeaders = false;
                    string result = GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false);
                    this._apiAuthenticationTicket = string.Empty;
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// Builds the headers for each API call
        /// </summary>
        /// <param name="includeAuthenticationTicket">Should this call force authentication immediately?</param>
        /// <param name="includeClientHeaders">Should we include client identifying headers?</param>
        /// <param name="customHeaders">Custom headers required for this API call</param>
        /// <returns>Key/Value pair object consisting of HTTP Headers</returns>
        public Dictionary<string, string> BuildParameters(bool includeAuthenticationTicket = true, bool includeClientHeaders = true, Tuple<string, string>[] customHeaders = null)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();

            if (includeAuthenticationTicket)
            {
                headers.Add("token", this._apiAuthenticationTicket);
            }

            if (includeClientHeaders)
            {
                if (!string.IsNullOrEmpty(this.ProjectId))
                {
                    headers.Add("project_id", this.ProjectId);
                }
            }

            if (customHeaders != null)
            {
                foreach (var keypair in customHeaders.Where(kp => !string.IsNullOrEmpty(kp.Item1) && !string.IsNullOrEmpty(kp.Item2)))
                {
                    headers.Add(keypair.Item1, keypair.Item2.Trim());
                }
            }
            
            return headers;
        }

        /// <summary>
        /// Makes an HTTP call to our API
        /// </summary>
        /// <param name="uri">Field API endpoints</param>
        /// <param name="method">HTTP method</param>
        /// <param name="headers">Headers for this API call</param>
        /// <param name="logVerboseDetails">Log this API call? (default: true)</param>
        /// <returns>JSON formatted request</returns>
        public string GetResponseText(string uri, string method, Dictionary<string, string> headers, bool logVerboseDetails = true)
        {
            RequestResult state = BuildRequest(uri, method, headers, null, logVerboseDetails);
            string result = state.ResponseText;
            CloseResult(state);
            return result;
        }

        /// <summary>
        /// Returns the API base URL for the configured server location.
        /// </summary>
        /// <returns>Base URL of the Field API</returns>
        private string GetBaseUrl()
        {
            string prefix = "";
            switch (ServerLocation)
            {
                case ApiServerLocation.US:
                    prefix = "";
                    break;
                case ApiServerLocation.EU:
                    prefix = ".eu";
                    break;
            }

            return System.Configuration.ConfigurationManager.AppSettings["FieldApiUri"] ?? string.Format(EmbeddedStringReader.ReadString(267236), prefix);
        }

        #region http://msdn.microsoft.com/en-us/library/debx8sh9(v=vs.110).aspx

        /// <summary>
        /// Build our HTTP web request
        /// </summary>
        /// <param name="uri">Field API endpoints</param>
        /// <param name="method">HTTP method</param>
        /// <param name="headers">Headers for this API call</param>
        /// <param name="dataBytes">(optional) Data bytes to write to the request</param>
        /// <param name="logVerboseDetails">(optional) Log this API call? (default: true)</param>
        /// <returns>Our HTTP web state for requests</returns>
        private RequestResult BuildRequest(string uri, string method, Dictionary<string, string> headers, byte[] dataBytes = null, bool logVerboseDetails = true)
        {
            string postData = EmbeddedStringReader.ReadString(267307);

            if (dataBytes == null)
            {
                if (method.Equals("GET"))
                {
                    uri = string.Concat(uri, EmbeddedStringReader.ReadString(82709), BuildQueryString(headers));
                    postData = "";
                }
                else
                {
                    postData = BuildQueryString(headers);
                    dataBytes = Encoding.ASCII.GetBytes(postData);
                }
            }

            var webRequest      = (HttpWebRequest)WebRequest.Create(string.Concat(GetBaseUrl(), uri));
            webRequest.Method   = method;
            webRequest.ContentType = EmbeddedStringReader.ReadString(267324);

            if (dataBytes != null)
            {
                webRequest.ContentLength = dataBytes.Length;
            }

            string ticketId = BuildLogTicket(webRequest, postData);

            RequestResult requestState = default(RequestResult);
            try
            {
                if (dataBytes != null)
                {
                    Stream stream = webRequest.GetRequestStream();
                    stream.Write(dataBytes, 0, (int)webRequest.ContentLength);
                    stream.Close();
                }

                HttpWebResponse webResponse;
                try
                {
                    webRequest.Timeout = 900000;
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                }
                catch (WebException)
                {
                    throw;
                }
                
                if (webResponse == null)
                {
                    throw new Exception(EmbeddedStringReader.ReadString(267391));
                }
               
                requestState = new RequestResult { HttpResponse = webResponse, ResponseBody = new MemoryStream() };
                
                Stream responseStream = requestState.HttpResponse.GetResponseStream();
                if (responseStream == null)
                {
                    throw new Exception(EmbeddedStringReader.ReadString(267486));
                }

                responseStream.CopyTo(requestState.ResponseBody);
                requestState.ResponseText = requestState.HttpResponse.ContentType.ToLowerInvariant();
                if (requestState.ResponseText.Equals(EmbeddedStringReader.ReadString(136140)))
                {
                    requestState.ResponseText = Encoding.UTF8.GetString(requestState.ResponseBody.ToArray());
                }

                requestState.ResponseBody.Seek(0, SeekOrigin.Begin);

                CreateLogTicket(requestState, ticketId);
            }
            catch (Exception e)
            {
                if (logVerboseDetails)
                {
                    LogExceptionTicket(e, ticketId);
                }
                CloseResult(requestState);
                throw;
            }

            return requestState;
        }
        
        private static string BuildQueryString(Dictionary<string, string> headers)
        {
            var parameters = headers.Select(kp => $"{kp.Key}={Uri.EscapeDataString(kp.Value)}").ToArray();
            return string.Join("&", parameters);
        }

        /// <summary>
        /// Disposes the http web request(s)
        /// </summary>
        /// <param name="requestState">internal request state</param>
        private static void CloseResult(RequestResult requestState)
        {
            if (requestState.HttpResponse != null)
            {
                requestState.HttpResponse.Close();
            }

            if (requestState.ResponseBody != null)
            {
                requestState.ResponseBody.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// API Call : Get project area listing
        /// </summary>
        public Area[] GetAreas()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "api/areas";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var areas       = jsonSerializer.Deserialize<List<Area>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return areas.ToArray();
        }

        /// <summary>
        /// API Call : Company Listing
        /// </summary>
        /// <returns>Get available companies for the auth user</returns>
        public Company[] GetCompanies()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "fieldapi/admin/v1/companies";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var companies   = jsonSerializer.Deserialize<List<Company>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return companies.ToArray();
        }

        /// <summary>
        /// API Call : Location Listing
        /// </summary>
        /// <returns>data results</returns>
        public Location[] GetLocations()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "fieldapi/admin/v1/locations";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var locations   = jsonSerializer.Deserialize<List<Location>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return locations.ToArray();
        }

        /// <summary>
        /// API Call : Project Listing
        /// </summary>
        /// <returns>data results</returns>
        public ProjectListing[] GetProjectListings()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "api/projects";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = false;
            var projects    = jsonSerializer.Deserialize<List<ProjectListing>>(GetResponseText(uri, method,  BuildParameters(includeTicket, includeClientHeaders, null), false));
            return projects.ToArray();
        }

        /// <summary>
        /// API Call : Project Name Listing
        /// </summary>
        /// <returns>data results</returns>
        public ProjectName[] GetProjectNames()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "fieldapi/admin/v1/project_names";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = false;
            var projects    = jsonSerializer.Deserialize<List<ProjectName>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return projects.ToArray();
        }

        /// <summary>
        /// API Call : Retrieve project details
        /// </summary>
        /// <returns>data results</returns>
        public Project GetProject()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "api/project";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var project     = jsonSerializer.Deserialize<Project>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return project;
        }

        /// <summary>
        /// Return the timestamp of the BIM360 API server.
        /// </summary>
        /// <returns>data results</returns>
        public DateTime GetServerTime()
        {
            var jsonSerializer  = CreateSerializer();
            string uri       = "api/get_current_date";
            string method    = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var timeStamp       = jsonSerializer.Deserialize<ServerTimestamp>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false)).current_date;
            return ParseDate(timeStamp);
        }

        #region Issue APIs
        /// <summary>
        /// "Issues" are documents in the BIM 360 Field module that has the document type Issue. 
        /// They integrate into the system in similar ways to other document types, but also have 
        /// their own fields specific to field workflow. When an Issue document is created, the system 
        /// tracks it as an issue, and helps you take the issue from creation to resolution.
        /// </summary>
        /// <param name="fields">[optional] string[] selectedFields</param>
        /// <param name="offset">[optional]</param>
        /// <param name="limit">[optional]</param>
        /// <returns>List of [Issue]</returns>
        public Issue[] GetIssues
            (
                string[]    fields = null, 
                int         offset = 0, 
                int         limit = 0
            )
        {
            var jsonSerializer = CreateSerializer();
            string uri = "fieldapi/issues/v1/list";
            string method = "POST";
            var customRequestHeaders = new[]
            {
                Tuple.Create("fields", string.Join(",", fields ?? new string[0])),
                Tuple.Create("offset", offset == 0 ? "" : offset.ToString()),
                Tuple.Create("limit",  limit == 0 ? "" : limit.ToString())
            };
            var issues      = jsonSerializer.Deserialize<List<Issue>>(GetResponseText(uri, method, BuildParameters(true, true, customRequestHeaders), false));
            return issues.ToArray();
        }

        /// <summary>
        /// API Call: Retrieve Issue by Identifier
        /// Uses Field API endpoint.
        /// </summary> 
        /// <param name="issueId">BIM360 issue identifier</param>
        /// <returns>List of [Issues] filtered by search query.</returns>
        public Issue[] GetIssueById(string issueId)
        {
            var jsonSerializer = CreateSerializer();
            string uri = "fieldapi/issues/v1/retrieve";
            string method = "POST";
            var customRequestHeaders = new[] { Tuple.Create("issue_id", issueId) };
            var issues      = jsonSerializer.Deserialize<List<Issue>>(GetResponseText(uri, method, BuildParameters(true, true, customRequestHeaders), false));
            return issues.ToArray();
        }

        /// <summary>
        /// API Call: Get all available issue types
        /// Uses Field API endpoint.
        /// </summary>
        /// <returns>List of [IssueType]s</returns>
        public IssueType[] GetIssueTypes()
        {
            var jsonSerializer = CreateSerializer();
            string uri = "fieldapi/issues/v1/types";
            string method = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var types       = jsonSerializer.Deserialize<List<IssueType>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return types.ToArray();
        }

        /// <summary>
        /// API Call: Get all available issue root causes
        /// Uses Field API endpoint.
        /// </summary>
        /// <returns>List of [IssueType]s</returns>
        public IssueType[] GetIssueRootCauses()
        {
            var jsonSerializer = CreateSerializer();
            string uri = "fieldapi/issues/v1/root_causes";
            string method = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var types       = jsonSerializer.Deserialize<List<IssueType>>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, null), false));
            return types.ToArray();
        }
        #endregion

        #region Library APIs

        /// <summary>
        /// API Call : Upload file to the library
        /// Uses HTTP multipart encoding to upload a file to the cloud
        /// </summary>
        /// <param name="fileName">file system filename</param>
        /// <param name="folderId">destination folder</param>
        /// <param name="docId">optional: destination document</param>
        /// <param name="appFolderId">optional: bim360 application folder id</param>
        /// <param name="discipline">optional: bim360 file discipline</param>
        /// <returns>data results</returns>
        public UploadResponse UploadFile(string fileName, string folderId, string docId = null, string appFolderId = null, string discipline = null)
        {
            var fileInfo         = new FileInfo(fileName);
            var jsonSerializer = CreateSerializer();
            folderId = FolderPickerForm.ToDisplayPath(folderId);
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var parameters = new[]
            {
                Tuple.Create(EmbeddedStringReader.ReadString(268186), string.Concat(folderId, EmbeddedStringReader.ReadString(3633))),
                Tuple.Create(EmbeddedStringReader.ReadString(268205), fileInfo.Name),
                Tuple.Create(EmbeddedStringReader.ReadString(268222), docId),
                Tuple.Create("app_folder", appFolderId),
                Tuple.Create("discipline", discipline)
            };
            Dictionary<string, string> headers = BuildParameters(includeTicket, includeClientHeaders, parameters);

            using (TimeoutWebClient client = new TimeoutWebClient(DefaultTimeout))
            {
                var uploadUrl = string.Format(EmbeddedStringReader.ReadString(268269), GetBaseUrl(), EmbeddedStringReader.ReadString(268290), BuildQueryString(headers));

                var ticketId = LogUploadTicket(uploadUrl, fileInfo.FullName);

                byte[] responseBytes = client.UploadFile(uploadUrl, fileInfo.FullName);

                var response = Encoding.UTF8.GetString(responseBytes);

                LogUploadResponse(response, ticketId);
                return jsonSerializer.Deserialize<UploadResponse>(response);
            }
        }

        /// <summary>
        /// API Call : Get file listing at the document's root folder
        /// </summary>
        /// <param name="parentId">Parent folder's identifier</param>
        /// <returns>List of [file]s</returns>
        public Talnelia.Bim360.Field.File[] GetFiles(string parentId = null)
        { 

            parentId = FolderPickerForm.ToDisplayPath(parentId);
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var customRequestHeaders = BuildParameters(includeTicket, includeClientHeaders, null);
            if (parentId != null)
            {
                customRequestHeaders.Add(EmbeddedStringReader.ReadString(268186), parentId);
            }

            string uri = "api/library/all_files";
            string method = "POST";
            const bool logVerboseDetails = true;
            var jsonSerializer = CreateSerializer();
            var files   = jsonSerializer.Deserialize<List<Talnelia.Bim360.Field.File>>(GetResponseText(uri, method, customRequestHeaders, logVerboseDetails));
            return files.ToArray();
        }

        /// <summary>
        /// Uses Field API endpoint.
        /// </summary>
        /// <param name="docId">unique document identifier</param>
        /// <param name="docVersion">document version number</param>
        /// <param name="downloadVersionType">
        /// Version of the document to get
        /// 
        ///  Valid version types:
        ///  * original:        Download the original file. [default]
        /// 	 * viewable:        Download the viewable (i.e. PDF) version of the given document.
        /// 	 * streamable:      Download the streamable (i.e. SVF) version of the given document.
        /// 	 * thumbnail:       Download the thumbnail version of the given document.
        /// 	 * thumbnail_large: Download the large thumbnail version of the given document.
        /// </param>
        /// <param name="filePath">file system path to download file(s)</param>
        /// <returns>True = file downloaded / document metadata for metadata requests / NULL otherwise</returns>
        public object DownloadFile
            (
                string      docId, 
                int         docVersion = -1, 
                string      downloadVersionType = "original", 
                string      filePath = null
            )
        {
            downloadVersionType = downloadVersionType.ToLowerInvariant();
            var docVersionTypesList = new List<string>();
            docVersionTypesList.Add(docId);
            docVersionTypesList.Add(downloadVersionType);
            List<string> docVersionTypes = docVersionTypesList;
            if (docVersion != -1)
            {
                docVersionTypes.Add(docVersion.ToString());
            }

            string uri = string.Concat(EmbeddedStringReader.ReadString(268376), string.Join(EmbeddedStringReader.ReadString(14077), docVersionTypes));

            if (downloadVersionType.Equals(EmbeddedStringReader.ReadString(21236)) || downloadVersionType.Equals(EmbeddedStringReader.ReadString(268411)))
            {
                // Call binary handler
                RequestResult state = BuildRequest(uri, "POST", BuildParameters(true, true, null), null, true);
                
                FileStream fileStream = null;
                try
                {
                    fileStream = new FileStream(filePath, FileMode.Create);
                    state.ResponseBody.CopyTo(fileStream);
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    CloseResult(state);
                }

                return true;
            }

            if (downloadVersionType.Equals(EmbeddedStringReader.ReadString(21164)))
            {
                var metadata = CreateSerializer().Deserialize<FileMetadata>(GetResponseText(uri, "POST", BuildParameters(true, true, null), false));
                return metadata.document;
            }

            return null;
        }
        
        /// <summary>
        /// API Call : Delete an existing file
        /// </summary>
        /// <param name="docId">unique identifier of the file we want to delete</param>
        /// <param name="docVersion">document version number</param>
        public void DeleteFile(string docId, int docVersion = -1)
        {
            var docVersionTypes = new List<string>();
            docVersionTypes.Add(docId);
            if (docVersion != -1)
            {
                docVersionTypes.Add(docVersion.ToString());
            }

            string uri = string.Concat(EmbeddedStringReader.ReadString(268422), string.Join(EmbeddedStringReader.ReadString(14077), docVersionTypes));
            string method = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var parameters = BuildParameters(includeTicket, includeClientHeaders, null);
            GetResponseText(uri, method, parameters, false);
        }

        /// <summary>
        /// API Call : Returns a count per key for the given identifiers
        /// </summary>
        /// <param name="docIds">Identifiers to send</param>
        /// <returns>Count per key</returns>
        public Dictionary<string, int> GetItemCounts(string[] docIds)
        {
            var jsonSerializer = CreateSerializer(); 
            string uri = "api/library/delete_files";
            string method = "POST";
            var customRequestHeaders = new[] { Tuple.Create("issue_id", string.Join(",", docIds)) };
            string response = GetResponseText(uri, method, BuildParameters(true, true, customRequestHeaders), false);
            return jsonSerializer.Deserialize<Dictionary<string, int>>(response);
        }

        /// <summary>
        /// API Call : Get flat list of all folders in the library
        /// </summary>
        /// <returns>List of folder names</returns>
        public string[] GetFolderNames()
        {
            var jsonSerializer = CreateSerializer();
            string uri      = "api/library/all_folders";
            string method   = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var customRequestHeaders = BuildParameters(includeTicket, includeClientHeaders, null);
            List<Talnelia.Bim360.Field.Folder> folders = jsonSerializer.Deserialize<List<Talnelia.Bim360.Field.Folder>>(GetResponseText(uri, method, customRequestHeaders, false));
            return folders.Select(f => f.path).ToArray();
        }

        /// <summary>
        /// API Call : Get folder hierarchy of the library
        /// </summary>
        /// <returns>data results</returns>
        public FolderHierarchy[] GetFolderHierarchy()
        {
            var jsonSerializer  = CreateSerializer();
            string uri       = EmbeddedStringReader.ReadString(268561);
            string method    = "GET";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var customRequestHeaders = BuildParameters(includeTicket, includeClientHeaders, null);
            var hierarchy       = jsonSerializer.Deserialize<List<FolderHierarchy>>(GetResponseText(uri, method, customRequestHeaders, true));
            return hierarchy.ToArray();
        }
        
        /// <summary>
        /// API Call : Create folder in the library
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns>folder information</returns>
        public Talnelia.Bim360.Field.Folder GetFolder(string folderPath)
        {
            folderPath = FolderPickerForm.ToDisplayPath(folderPath);
            if (folderPath.EndsWith(EmbeddedStringReader.ReadString(14077)))
            {
                folderPath = folderPath.Substring(0, folderPath.Length - 1);
            }

            try
            {
                return AddFolder(true);
            }
            catch (Exception)
            {
                //// In the event the folder didn't come back, let's try again without verbose logging.
                Log.Info(EmbeddedStringReader.ReadString(268602), new object[EmbeddedDataReader.ReadInt32(72072)]);
                return AddFolder(false);
            }

            /// <summary>
            /// Co-Routine for creating a folder in the library
            /// </summary>
            Talnelia.Bim360.Field.Folder AddFolder(bool logVerboseDetails)
            {
                var jsonSerializer = CreateSerializer();
                string uri = "api/library/folder/add";
                string method = "POST";
                bool includeTicket = true;
                bool includeClientHeaders = true;
                var customRequestHeaders = new[] { Tuple.Create("folder_id", folderPath) };
                return jsonSerializer.Deserialize<Talnelia.Bim360.Field.Folder>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, customRequestHeaders), logVerboseDetails));
            }
        }

        /// <summary>
        /// API Call : Delete folder(s) from the library
        /// </summary>
        /// <param name="folderPath">folderIds</param>
        /// <returns>data results</returns>
        public int DeleteFolder(string folderPath)
        {
            folderPath = FolderPickerForm.ToDisplayPath(folderPath);
            var jsonSerializer  = CreateSerializer();
            string uri       = "api/library/folder/delete";
            string method    = "POST";
            bool includeTicket = true;
            bool includeClientHeaders = true;
            var customRequestHeaders = new[] { Tuple.Create("folder_id", folderPath) };
            var deleteResponse  = jsonSerializer.Deserialize<DeleteFolderResponse>(GetResponseText(uri, method, BuildParameters(includeTicket, includeClientHeaders, customRequestHeaders), true));
            return deleteResponse.documents_deleted;
        }
        #endregion

        /// <summary>
        /// Logs a given exception
        /// </summary>
        /// <param name="e">API exception</param>
        /// <param name="ticketId">Log Ticket Id of the request</param>
        private void LogExceptionTicket(Exception e, string ticketId)
        {
            Logger logger = Log;

            string msg = EmbeddedStringReader.ReadString(268825);
            string message = e.Message;
            if (message == null)
            {
                message = EmbeddedStringReader.ReadString(268864);
            }

            logger.Error(msg, message, ticketId);
        }

        /// <summary>
        /// Build the request log ticket.
        /// </summary>
        /// <param name="webRequest">Intended  web request.</param>
        /// <param name="postData">Request payload.</param>
        /// <returns>Log Ticket Id</returns>
        private string BuildLogTicket(HttpWebRequest webRequest, string postData)
        {
            string ticketId = NewTicketId();
            if (postData == null)
            {
                postData = EmbeddedStringReader.ReadString(89926);
            }

            Logger logger = Log;
            string format = EmbeddedStringReader.ReadString(268887);
            object[] args = new object[5];
            args[0] = string.Concat(Environment.NewLine, string.Empty.PadLeft(EmbeddedDataReader.ReadInt32(72108)));
            args[1] = webRequest.RequestUri;
            args[2] = this.LogFullRequest ? webRequest.Headers.ToString() : "";
            args[3] = this.LogFullRequest ? postData : "";
            args[4] = ticketId;

            logger.Info(format, args);
            return ticketId;
        }

        /// <summary>
        /// Logs the response of a request.
        /// </summary>
        /// <param name="requestState">request result</param>
        /// <param name="ticketId">Log Ticket Id of the request</param>
        private void CreateLogTicket(RequestResult requestState, string ticketId)
        {
            Logger logger   = Log;
            string format = EmbeddedStringReader.ReadString(268942);
            object[] args = new object[5];
            args[0] = string.Concat(Environment.NewLine, string.Empty.PadLeft(EmbeddedDataReader.ReadInt32(72136)));
            int statusCode = (int)Enum.Parse(typeof(HttpStatusCode), requestState.HttpResponse.StatusCode.ToString());
            args[1] = statusCode.ToString();
            args[2] = requestState.HttpResponse.StatusDescription;   // Response status description.
            args[3] = this.LogFullRequest ? requestState.ResponseText : "";
            args[4] = ticketId;

            logger.Info(format, args);
        }

        private string LogUploadTicket(string uri, string fileName)
        {
            string ticketId = NewTicketId();

            Logger logger   = Log;
            string format = EmbeddedStringReader.ReadString(268999);
            object[] args = new object[4];
            args[0] = string.Concat(Environment.NewLine, string.Empty.PadLeft(EmbeddedDataReader.ReadInt32(72164)));
            args[1] = this.LogFullRequest ? uri : "";
            args[2] = fileName;
            args[3] = ticketId;

            logger.Info(format, args);
            return ticketId;
        }

        private void LogUploadResponse(string response, string ticketId)
        {
            Log.Info(EmbeddedStringReader.ReadString(269060), string.Concat(Environment.NewLine, string.Empty.PadLeft(EmbeddedDataReader.ReadInt32(72180))), response, ticketId);
        }

        /// <summary>
        /// Return a generated unique identifier.
        /// </summary>
        /// <returns>Ticket Id String</returns>
        private static string NewTicketId()
        {
            return StringExtensions.RandomString(EmbeddedDataReader.ReadInt32(72184)).ToUpperInvariant();
        }

        /// <summary>
        /// Helper method for handling Json deserialization
        /// </summary>
        /// <returns>Handles our serialization requirements</returns>
        public static JavaScriptSerializer CreateSerializer()
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            jss.MaxJsonLength = 2147483647;
            return jss;
        }

        /// <summary>
        /// Tests API connectivity to BIM360
        /// </summary>
        /// <param name="username">Autodesk ID username</param>
        /// <param name="password">Autodesk ID password</param>
        /// <param name="logFailure">Show the result to the user?</param>
        /// <param name="serverLocation">BIM360 server location for this user</param>
        /// <returns>true if valid connection / false otherwise</returns>
        public static bool TryLogin(string username, string password, bool logFailure = true, ApiServerLocation serverLocation = ApiServerLocation.US)
        {
            try
            {
                if (string.IsNullOrEmpty(username))
                {
                    throw new Exception("The Autodesk ID password you entered is not valid.");
                }

                FieldClient api = new FieldClient(username, password, null, serverLocation);
                try
                {
                    if (string.IsNullOrEmpty(api._apiAuthenticationTicket))
                    {
                        throw new Exception("The ticket returned after authenticating is not valid");
                    }

                    if (logFailure)
                    {
                        MessageDialogs.ShowNotice(EmbeddedStringReader.ReadString(269265), EmbeddedStringReader.ReadString(15433));
                    }

                    return true;
                }
                finally
                {
                    if (api != null)
                    {
                        api.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                if (logFailure)
                {
                    MessageDialogs.ShowError(string.Concat(EmbeddedStringReader.ReadString(269310), e.Message), EmbeddedStringReader.ReadString(14260));
                }
                else
                {
                    Talnelia._360Sync.Platform.Program.Logger.Error(string.Concat(EmbeddedStringReader.ReadString(269310), e.Message));
                }
                return false;
            }
        }

        /// <summary>
        /// Parse a string into a System.DateTime
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>DateTime if success / DateTime.MinValue if parse failed</returns>
        public static DateTime ParseDate(string value)
        {
            DateTime result;
            DateTime.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Format our custom date time to string
        /// </summary>
        /// <param name="dateTime">inrternal datetime format</param>
        /// <returns>datetime string</returns>
        public static string FormatDate(DateTime dateTime)
        {
            return dateTime.ToString(EmbeddedStringReader.ReadString(269351));
        }

        /// <summary>
        /// Downloads a URL to a file.
        /// </summary>
        /// <param name="url">source address</param>
        /// <param name="fileName">destination file</param>
        internal static void Logout(string url, string fileName)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            TimeoutWebClient client = new TimeoutWebClient(DefaultTimeout);

            try
            {
                client.DownloadFile(url, fileName);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }
        #endregion

        private struct RequestResult
        {
            public HttpWebResponse HttpResponse;
            public MemoryStream ResponseBody;
            public string ResponseText;
        }

        public struct Endpoints
        {
            public struct Get
            {
                public const string Areas = "/api/areas";
                public const string Companies = "/fieldapi/admin/v1/companies";
                public const string IssueRetrieve = "/fieldapi/issues/v1/retrieve";
                public const string IssueList = "/fieldapi/issues/v1/list";
                public const string IssueRootCauses = "/fieldapi/issues/v1/root_causes";
                public const string IssueTypes = "/fieldapi/issues/v1/types";
                public const string File = "/api/library/file";
                public const string Files = "/api/library/all_files";
                public const string AllFolders = "/api/library/all_folders";
                public const string Folders = "/api/library/folders";
                public const string Locations = "/fieldapi/admin/v1/locations";
                public const string Project = "/api/project";
                public const string Projects = "/api/projects";
                public const string ProjectNames = "/fieldapi/admin/v1/project_names";
                public const string CurrentDate = "/api/get_current_date";
            }

            public struct Post
            {
                public const string File = "/api/library/publish";
                public const string Folder = "/api/library/folder/add";
            }

            public struct Delete
            {
                public const string File = "/api/library/delete";
                public const string Files = "/api/library/delete_files";
                public const string Folder = "/api/library/folder/delete";
            }

            public struct Session
            {
                public const string Login = "/api/login";
                public const string Logout = "/api/logout";
            }
        }
    }
}

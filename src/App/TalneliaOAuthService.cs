/*
 * Wraps an OAuth-protected REST API for projects, folders and files, and obtains and renews the
 * bearer token that every call carries. A token comes either straight from the API's token
 * endpoint, using the client secret, or, when no secret is supplied, from a separate SOAP service
 * that receives and returns values encrypted by ProtectText under a one-time key. Every REST call
 * goes through the generic SendRequest, which first refreshes an expired Token and then builds a
 * fresh HttpClient that carries the current bearer header. Whenever a new token is issued, the
 * refresh-token callback receives the new refresh token.
 */
using Talnelia.Util;
using Talnelia.Util.Logging;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Talnelia.Bluebeam;

namespace App
{

    /// <summary>
    /// A service to communicate with Bluebeam's API services. Includes support for OAuth.
    /// </summary>
    internal sealed class BluebeamClient
    {
        #region Private Properties
        private string ClientId { get; set; }
        /// <summary>
        /// A null secret switches the public constructor into service mode, where tokens come from
        /// the SOAP service instead of the token endpoint.
        /// </summary>
        private System.Security.SecureString ClientSecret { get; set; }
        private string CallbackUrl { get; set; }
        private PermissionScopes Scopes { get; set; }
        /// <summary>
        /// Shared by all requests; SendRequest swaps it for a refreshed token once it is near
        /// expiry, so one instance keeps working across expirations.
        /// </summary>
        private AuthToken Token { get; set; }
        /// <summary>
        /// May be null; when set, it is invoked with every newly issued refresh token so the caller
        /// can store it for the next session.
        /// </summary>
        private Action<string> RefreshTokenCallback { get; set; }
        /// <summary>
        /// Passed into a LoggingHandler for every HttpClient this class creates, so all API traffic
        /// is logged through one logger.
        /// </summary>
        private Logger BluebeamConnectionLogger { get; set; } = new Logger(Log.GetCallerName());
        #endregion
        #region Constructors
        /// <summary>
        /// Used only by CreateClient when an authorization code is already known; Scopes and the
        /// refresh callback stay unset, and the code is exchanged at once, throwing if it is blank.
        /// </summary>
        private BluebeamClient(string clientId, string clientSecret, string callbackUrl, string code)
        {
            this.ClientId = clientId;
            this.ClientSecret = StringExtensions.ToSecureString(clientSecret);
            this.CallbackUrl = callbackUrl;
            this.Token = this.GetTokenFromCode(code);
        }

        /// <summary>
        /// Obtains a token before returning, so a constructed client is always authenticated or the
        /// constructor has thrown.
        /// </summary>
        public BluebeamClient(string clientId, System.Security.SecureString clientSecret, PermissionScopes permissionScopes, string callbackUrl, string refreshToken, Action<string> refreshTokenCallback)
        {
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;

            // Service mode also makes the service supply the callback URL, and the callbackUrl
            // argument is then ignored.
            bool useService = this.ClientSecret == null;
            this.CallbackUrl = useService
                ? CreateServiceClient().GetCallbackUrl(clientId)
                : callbackUrl;
            this.RefreshTokenCallback = refreshTokenCallback;

            this.Scopes = permissionScopes;

            // Without a refresh token the user must sign in interactively through the dialog,
            // which yields an authorization code.
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                string code;
                using (var form = new AuthenticationForm(this.ClientId, this.CallbackUrl, this.GetScopeString(), this.baseUrl))
                {
                    // A cancelled dialog gives an empty code; GetTokenFromCode then throws, while
                    // GetTokenFromService falls through to its refresh branch with an empty
                    // refresh token.
                    code = form.ShowDialog() == DialogResult.OK ? form.AuthenticationCode : "";
                }

                this.Token = useService ? this.GetTokenFromService(code, null) : this.GetTokenFromCode(code);
                return;
            }

            // With a stored refresh token no dialog is shown; the token is renewed directly.
            this.Token = useService ? this.GetTokenFromService(null, refreshToken) : this.RefreshToken(refreshToken);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a client and returns the token it obtained.
        /// </summary>
        internal static AuthToken CreateClient(string clientId, string clientSecret, PermissionScopes scopes, string callbackUrl, string refreshToken, string code)
        {
            // A non-blank code takes the code-exchange constructor; otherwise the interactive or
            // refresh path runs, with no callback URL and no refresh callback.
            if (!string.IsNullOrWhiteSpace(code))
            {
                return new BluebeamClient(clientId, clientSecret, callbackUrl, code).Token;
            }

            return new BluebeamClient(clientId, StringExtensions.ToSecureString(clientSecret), scopes, callbackUrl, refreshToken, null).Token;
        }

        /// <summary>
        /// Property names match the JSON keys of the token response, so JavaScriptSerializer fills
        /// them by name.
        /// </summary>
        internal sealed class AuthToken
        {
            public AuthToken()
            {
                // Deserialization runs this constructor, so created_at is the local time of
                // parsing unless the response itself carries a created_at value.
                long ensureUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                created_at = ensureUnix;
            }

            /// <summary>
            /// The OAuth token that will be used in calls to the API
            /// </summary>
            public string access_token { get; set; }

            /// <summary>
            /// Used as the scheme of the Authorization header, for example "Bearer".
            /// </summary>
            public string token_type { get; set; }

            /// <summary>
            /// This is how many seconds the access token will last
            /// </summary>
            public int expires_in { get; set; }

            /// <summary>
            /// The refresh token used to get a new token when it expires
            /// </summary>
            public string refresh_token { get; set; }

            /// <summary>
            /// When the refresh token expires (needs re-authentication)
            /// </summary>
            public int refresh_token_expires_in { get; set; }

            public string userName { get; set; }

            public string scope { get; set; }

            /// <summary>
            /// The time when the token first connects.
            /// </summary>
            public long created_at { get; set; }

            /// <summary>
            /// Returns true/false based on if the token has expired by comparing 
            /// the created_at time + time it will expire against time now. 
            /// Takes 180 seconds off the total time as a margin to prevent failures, erring on the side of caution.
            /// </summary>
            /// <returns></returns>
            public bool IsExpired()
            {
                // Example: created_at 1000 and expires_in 3600 give expiryTime 4420, so the token
                // counts as expired once the clock passes 4420, three minutes before the real
                // limit.
                long expiryTime = this.created_at + this.expires_in - 180;
                long timeNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return (expiryTime < timeNow);
            }
        }

        /// <summary>
        /// Values combine by bitwise OR, and GetScopeString turns a combination into the scope
        /// names sent to the sign-in form.
        /// </summary>
        [Flags]
        public enum PermissionScopes : int
        {
            /// <summary>
            /// Being zero, this flag is reported by HasFlag as present on every value, so full_user
            /// is always requested.
            /// </summary>
            full_user = 0,
            read_prime = 1,
            full_prime = 2,
            jobs = 4,
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Returns an HttpClient with a OAuth bearer token based on the service's Token.
        /// </summary>
        /// <returns></returns>
        private HttpClient CreateHttpClient()
        {
            // A new client is built per request, so it always carries whichever Token is current
            // at that moment.
            var client = new HttpClient(new LoggingHandler(this.BluebeamConnectionLogger, new HttpClientHandler()));
            if (this.Token != null)
            {
                SetAuthorizationHeader(this.Token, client);
            }
            return client;
        }

        private static void SetAuthorizationHeader(AuthToken token, HttpClient client)
        {
            // Clearing first keeps a client from carrying more than one set of default headers.
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(token.token_type, token.access_token);
        }

        #region URL Base
        /// <summary>
        /// An app setting, when present, overrides the built-in API root; relative paths in
        /// SendRequest are appended to it.
        /// </summary>
        private string baseUrl { get { return ConfigurationManager.AppSettings["BluebeamApiUri"] ?? "https://api.bluebeam.com/publicapi/v1"; } }
        #endregion


        //============================== tokens

        private string GetScopeString()
        {
            List<string> scopes = new List<string>();

            void AddScope(PermissionScopes scope, string name)
            {
                // HasFlag on a zero flag is always true, which is why full_user is added for any
                // Scopes value.
                if (this.Scopes.HasFlag(scope))
                    scopes.Add(name);
            }

            AddScope(PermissionScopes.full_user, "full_user");
            AddScope(PermissionScopes.read_prime, "read_prime");
            AddScope(PermissionScopes.full_prime, "full_prime");
            AddScope(PermissionScopes.jobs, "jobs");

            // Names are joined with an already escaped space; for read_prime|jobs (5) the result
            // is "full_user%20read_prime%20jobs".
            return string.Join(Uri.EscapeDataString(" "), scopes);
        }

        /// <summary>
        /// Shared by both grant types: the grant, client id and secret are posted as a form to the
        /// token endpoint, and the parsed AuthToken is returned.
        /// </summary>
        private AuthToken RequestToken(string grantType, Dictionary<string, string> parameters)
        {
            var formContent = new Dictionary<string, string>();
            formContent["grant_type"] = grantType;
            formContent["client_id"] = this.ClientId;
            formContent["client_secret"] = StringExtensions.ToPlainString(this.ClientSecret);
            // Blank parameters are left out of the form, and a parameter whose key matches a field
            // above replaces that field.
            foreach (var parameter in parameters.Where(x => !string.IsNullOrWhiteSpace(x.Value)))
            {
                formContent[parameter.Key] = parameter.Value;
            }

            using (var frmEncodedContent = new FormUrlEncodedContent(formContent))
            {
                // SendRequest is reached here only with Token null or fresh, so no nested refresh
                // starts; any non-success status throws.
                var authToken = this.SendRequest<AuthToken>("POST", string.Concat(this.baseUrl, "/token"), null, frmEncodedContent, response =>
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception("The token request was not successful.");
                    }
                    return true;
                });
                // The callback sees every new refresh token, whether it came from a code exchange
                // or from a refresh.
                this.RefreshTokenCallback?.Invoke(authToken.refresh_token);
                return authToken;
            }
        }

        /// <summary>
        /// Exchanges a sign-in code for a token; a blank code throws before any request is sent.
        /// </summary>
        private AuthToken GetTokenFromCode(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new Exception("An authorization code is required.");
            }

            string grantType = "authorization_code";
            var formContent = new Dictionary<string, string>();
            formContent["code"] = code;
            // Sends the same callback URL that the sign-in dialog used.
            formContent["redirect_uri"] = this.CallbackUrl;
            return RequestToken(grantType, formContent);
        }

        /// <summary>
        /// A blank argument is accepted only when a Token already exists; its refresh token is then
        /// used.
        /// </summary>
        private AuthToken RefreshToken(string refreshToken = null)
        {
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                if (this.Token == null)
                {
                    throw new Exception("A refresh token is required when no token has been issued yet.");
                }
            }

            string grantType = "refresh_token";
            var formContent = new Dictionary<string, string>();
            // Only a null argument falls back to the current token's refresh token; a non-null
            // value is sent as given.
            formContent["refresh_token"] = refreshToken ?? this.Token.refresh_token;
            return RequestToken(grantType, formContent);
        }

        /// <summary>
        /// Every REST call passes through here: the token is renewed if needed, the request is
        /// sent, and the JSON body is deserialized into T.
        /// </summary>
        private T SendRequest<T>(string method, string url, Dictionary<string, string> headers = null, HttpContent content = null, Predicate<HttpResponseMessage> validateResponse = null)
        {
            if (this.Token != null && this.Token.IsExpired())
            {
                AuthToken expiredToken = this.Token;
                // Nulling Token first makes the nested token request skip this refresh check and
                // go out without the stale bearer header.
                this.Token = null;
                try
                {
                    this.Token = this.RefreshToken(expiredToken.refresh_token);
                }
                finally
                {
                    // If the refresh throws, the old token is put back and the exception still
                    // propagates, so Token never stays null.
                    if (this.Token == null)
                    {
                        this.Token = expiredToken;
                    }
                }
            }

            // Paths starting with "/" are API-relative and get baseUrl prefixed; upload or
            // download URLs are passed through unchanged.
            string json = StudioApiRequests.SendRequest(this.CreateHttpClient(), method, url.StartsWith("/") ? string.Concat(this.baseUrl, url) : url, headers, content, validateResponse);
            return new JavaScriptSerializer().Deserialize<T>(json);
        }

        /// <summary>
        /// For calls whose body is not needed: the validator records whether the status code was a
        /// success, and that flag is returned.
        /// </summary>
        private bool SendRequest(string method, string url, Dictionary<string, string> headers = null, HttpContent content = null)
        {
            bool succeeded = false;
            this.SendRequest<string>(method, url, headers, content, response => succeeded = response.IsSuccessStatusCode);
            return succeeded;
        }

        /// <summary>
        /// Runs text through an XOR pass plus a symmetric cipher, with a key and a vector both
        /// derived from the key string; blank text returns "" before the key is used.
        /// </summary>
        internal static string ProtectText(string text, string key, bool encrypt = false, bool decrypt = false)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return "";
            }

            // The key must have more than 24 characters for Substring(24) to succeed; a GUID
            // string has 36.
            key = key.Replace("-", StringExtensions.EncryptText(StringExtensions.ToBase64(string.Concat(key, key.Substring(24))).ToLower().Substring(8), "", ""));
            string cipherKey = StringExtensions.EncryptText(StringExtensions.ToBase64(key), "", "").Substring(0, 32);
            // The cipher key takes 32 characters and the vector 16, both derived from the key
            // string, so the same key string always gives the same pair.
            string cipherVector = StringExtensions.EncryptText(cipherKey, key, key).Substring(0, 16);
            // Decryption runs the two steps in reverse order, cipher then XOR, so it undoes an
            // encryption made with the same key.
            if (decrypt)
            {
                text = StringExtensions.Decrypt(text, cipherKey, cipherVector);
            }
            text = StringExtensions.XorCipher(text, key, encrypt, decrypt);
            if (encrypt)
            {
                text = StringExtensions.Encrypt(text, cipherKey, cipherVector);
            }
            return text;
        }

        /// <summary>
        /// Builds a SOAP client for the token service; the address comes from an app setting, with
        /// a built-in default.
        /// </summary>
        private static TalneliaOAuthServiceClient CreateServiceClient()
        {
            string address = ConfigurationManager.AppSettings["BluebeamOAuthServiceUri"] ?? "https://auth.example/OAuthService.svc";
            var binding = new BasicHttpBinding();
            // HTTPS addresses need transport security, or the binding would refuse them; no client
            // credential is sent.
            if (address.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            }
            return new TalneliaOAuthServiceClient(binding, new EndpointAddress(address));
        }

        /// <summary>
        /// A fresh GUID is made on each call and sent along with the request, so each exchange uses
        /// its own protection key.
        /// </summary>
        private AuthToken GetTokenFromService(string code, string refreshToken)
        {
            Guid guid = Guid.NewGuid();
            string key = guid.ToString();
            TalneliaOAuthServiceClient service = CreateServiceClient();
            string clientId = ProtectText(this.ClientId, key, true, false);
            code = ProtectText(code, key, true, false);
            // ProtectText turns null into "", so a missing value reaches the service as an empty
            // string.
            refreshToken = ProtectText(refreshToken, key, true, false);

            Talnelia.Bluebeam.TalneliaOAuthService.AuthorizationToken result;
            // When a code is present it is sent and the refresh token is not; otherwise the
            // refresh token is sent.
            if (!string.IsNullOrWhiteSpace(code))
            {
                result = service.GetToken(clientId, null, code, key);
            }
            else
            {
                result = service.GetToken(clientId, refreshToken, null, key);
            }

            // The returned tokens are decrypted with the same key; expiry, type and scope arrive
            // in plain form.
            var authToken = new AuthToken
            {
                access_token = ProtectText(result.access_token, key, false, true),
                refresh_token = ProtectText(result.refresh_token, key, false, true),
                expires_in = result.expires_in,
                token_type = result.token_type,
                scope = result.scope
            };
            // Service-issued tokens reach the callback just as endpoint-issued ones do.
            this.RefreshTokenCallback?.Invoke(authToken.refresh_token);
            return authToken;
        }

        /// <summary>
        /// A single items call returns both the subfolders and the files of a folder.
        /// </summary>
        private FolderItemsResult GetFolderContents(string projectId, long folderId)
        {
            return this.SendRequest<FolderItemsResult>("GET", string.Format(ApiPaths.ProjectFolderItemsPath, projectId, folderId), null, null, null);
        }

        #endregion

        #region Public REST Methods

        #region Account Information

        public AccessToken GetCurrentUser()
        {
            return this.SendRequest<AccessToken>("GET", ApiPaths.CurrentUserPath, null, null, null);
        }

        #endregion

        //============================== Jobs
        public IEnumerable<Project> GetProjects()
        {
            // The list endpoint wraps projects in a result object, and only the inner collection
            // is returned.
            return this.SendRequest<ProjectResult>("GET", ApiPaths.ProjectsPath, null, null, null).Projects;
        }
        public Project GetProject(string projectId)
        {
            return this.SendRequest<Project>("GET", string.Format(ApiPaths.ProjectPath, projectId), null, null, null);
        }

        //============================== Folders

        public IEnumerable<StoredFolder> GetFolders(string projectId)
        {
            return this.SendRequest<FolderResult>("GET", string.Format(ApiPaths.ProjectFoldersPath, projectId), null, null, null).Folders;
        }
        public StoredFolder GetFolder(string projectId, long folderId)
        {
            return this.SendRequest<StoredFolder>("GET", string.Format(ApiPaths.ProjectFolderPath, projectId, folderId), null, null, null);
        }
        public IEnumerable<StoredFolder> GetFolderItems(string projectId, long folderId)
        {
            return GetFolderContents(projectId, folderId).Folders;
        }
        /// <summary>
        /// Returns the existing child folder of that name, compared exactly and case-sensitively,
        /// or creates one.
        /// </summary>
        public StoredFolder FindOrCreateFolder(string projectId, string name, string description = "", long parentFolderId = 0L)
        {
            var folder = GetFolderContents(projectId, parentFolderId).Folders.FirstOrDefault(x => string.Equals(x.Name, name));
            if (folder != null)
            {
                return folder;
            }

            var formContent = new Dictionary<string, string>();
            formContent["name"] = name;
            formContent["description"] = description;
            formContent["parentFolderId"] = parentFolderId.ToString();

            var frmEncodedContent = new FormUrlEncodedContent(formContent);
            // The create response is used only for its Id; the folder is fetched again so the full
            // record is returned.
            long folderId = this.SendRequest<StoredFolder>("POST", string.Format(ApiPaths.ProjectFoldersPath, projectId), null, frmEncodedContent, null).Id;
            return GetFolder(projectId, folderId);
        }
        /// <summary>
        /// True only when the delete request returned a success status.
        /// </summary>
        public bool DeleteFolder(string projectId, long folderId)
        {
            return this.SendRequest("DELETE", string.Format(ApiPaths.ProjectFolderPath, projectId, folderId), null, null);
        }

        //============================== Files

        public IEnumerable<StoredFile> GetFiles(string projectId)
        {
            return this.SendRequest<FileResult>("GET", string.Format(ApiPaths.ProjectFilesPath, projectId), null, null, null).Files;
        }
        public StoredFile GetFile(string projectId, long fileId)
        {
            return this.SendRequest<StoredFile>("GET", string.Format(ApiPaths.ProjectFilePath, projectId, fileId), null, null, null);
        }
        public IEnumerable<StoredFile> GetFileVersions(string projectId, long folderId)
        {
            return GetFolderContents(projectId, folderId).Files;
        }
        public bool DeleteFile(string projectId, long fileId)
        {
            return this.SendRequest("DELETE", string.Format(ApiPaths.ProjectFilePath, projectId, fileId), null, null);
        }
        /// <summary>
        /// A check-out must succeed before CheckInFile can give an upload URL for a new version.
        /// </summary>
        internal bool CheckOutFile(string projectId, long fileId)
        {
            return this.SendRequest("POST", string.Format(ApiPaths.ProjectFileCheckoutPath, projectId, fileId), null, null);
        }
        /// <summary>
        /// The result carries the upload URL and content type for the new version's bytes.
        /// </summary>
        internal ItemResult CheckInFile(string projectId, long fileId)
        {
            return this.SendRequest<ItemResult>("POST", string.Format(ApiPaths.ProjectFileCheckinPath, projectId, fileId), null, null, null);
        }
        /// <summary>
        /// PUTs the file's bytes straight to a pre-signed upload URL, not to the API root; a
        /// non-success status throws with the response body, so a normal return always means true.
        /// </summary>
        internal bool UploadFile(string filePath, string contentType, string uploadUrl)
        {
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                var request = new HttpRequestMessage();
                request.Method = HttpMethod.Put;
                var content = new StreamContent(stream);
                content.Headers.Add("Content-Type", contentType);
                request.Content = content;
                request.RequestUri = new Uri(uploadUrl);
                // Asks the storage side to encrypt the stored object.
                request.Headers.Add("x-amz-server-side-encryption", "AES256");
                HttpClient client = this.CreateHttpClient();
                // The upload URL carries its own authorization, so the bearer header is removed
                // from this client.
                client.DefaultRequestHeaders.Clear();
                StudioApiRequests.SendRequestMessage(client, request, response =>
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception(string.Concat("The upload was not successful: ", response.Content.ReadAsStringAsync().Result));
                    }
                    return true;
                });
                return true;
            }
        }
        /// <summary>
        /// Confirms a check-in and sets the file's description; a null description is still sent as
        /// a form field.
        /// </summary>
        public bool RenameFile(string projectId, long fileId, string description = null)
        {
            var httpMethod = "POST";
            var url = string.Format(ApiPaths.ProjectFileConfirmCheckinPath, projectId, fileId);
            var formContent = new Dictionary<string, string>();
            formContent["description"] = description;
            return this.SendRequest(httpMethod, url, null, new FormUrlEncodedContent(formContent));
        }
        /// <summary>
        /// Puts a local file into a project folder: a new version of the file of that name if the folder has one,
        /// else a new file. Returns whether the upload was confirmed and the id of the file.
        /// </summary>
        public bool UploadFile(string filePath, string fileName, string projectId, out long fileId, string description, long folderId)
        {
            // Deleted files are skipped and names are compared case-insensitively; a null file
            // list counts as no match.
            var existing = GetFolderContents(projectId, folderId).Files
                ?.FirstOrDefault(x => !x.IsDeleted && string.Equals(x.Name, fileName, StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                fileId = existing.Id;
                // Returns false with fileId already set if the check-out fails, and nothing is
                // uploaded.
                if (!this.CheckOutFile(projectId, fileId))
                {
                    return false;
                }
                // A new version follows check-out, then check-in for the upload URL, then upload,
                // then confirm check-in.
                ItemResult checkin = this.CheckInFile(projectId, fileId);
                this.UploadFile(filePath, checkin.UploadContentType, checkin.UploadUrl);
                return this.RenameFile(projectId, fileId, description);
            }

            // A new file is created as a record first; its bytes are uploaded afterwards and then
            // confirmed.
            var formContent = new Dictionary<string, string>();
            formContent["Name"] = fileName;
            formContent["ParentFolderId"] = folderId.ToString();
            formContent["Description"] = description;
            ItemResult created = this.SendRequest<ItemResult>("POST", string.Format(ApiPaths.ProjectFilesPath, projectId), null, new FormUrlEncodedContent(formContent), null);
            fileId = created.Id;
            this.UploadFile(filePath, created.UploadContentType, created.UploadUrl);
            // The result reports whether the upload confirmation returned a success status.
            return this.SendRequest("POST", string.Format(ApiPaths.ProjectFileConfirmUploadPath, projectId, fileId), null, null);
        }

        /// <summary>
        /// The connection of this client for the integrations, with the user it acts for.
        /// </summary>
        internal Talnelia._360Sync.Platform.Extension.IntegrationConnection CreateConnection(string userId)
        {
            // Hands this authenticated client to the connection object along with the user id.
            return new Talnelia._360Sync.Platform.Extension.IntegrationConnection(this, userId);
        }

        /// <summary>
        /// File metadata is fetched first because it supplies the download URL and the name and
        /// size for the log.
        /// </summary>
        public void DownloadFile(string projectId, long fileId, string filePath)
        {
            var file = GetFile(projectId, fileId);
            var webClient = new WebClient();
            try
            {
                webClient.DownloadFile(file.DownloadUrl, filePath);
                // Logs only when the target file exists after the download.
                if (System.IO.File.Exists(filePath))
                {
                    this.BluebeamConnectionLogger.Info(string.Format("Downloaded {0} - File Size: {1}", file.Name, file.Size));
                }
            }
            finally
            {
                webClient.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Paths begin with "/" so SendRequest prefixes them with baseUrl; {0} is the project id
        /// and {1} a folder or file id.
        /// </summary>
        private struct ApiPaths
        {
            public const string ProjectsPath = "/projects";
            public const string ProjectPath = "/projects/{0}";
            public const string ProjectFoldersPath = "/projects/{0}/folders";
            public const string ProjectFolderPath = "/projects/{0}/folders/{1}";
            public const string ProjectFolderItemsPath = "/projects/{0}/folders/{1}/items";
            public const string ProjectFilesPath = "/projects/{0}/files";
            public const string ProjectFilePath = "/projects/{0}/files/{1}";
            public const string ProjectFileCheckoutPath = "/projects/{0}/files/{1}/checkout";
            public const string ProjectFileCheckinPath = "/projects/{0}/files/{1}/checkin";
            public const string ProjectFileConfirmCheckinPath = "/projects/{0}/files/{1}/confirm-checkin";
            public const string ProjectFileByPath = "/projects/{0}/files/{1}/by-path";
            public const string ProjectFileConfirmUploadPath = "/projects/{0}/files/{1}/confirm-upload";
            public const string CurrentUserPath = "/users/me";
        }
    }
}

using System.Net;
using Talnelia.Bim360.Glue.Dto.Response.V1;
using Talnelia.Util.Logging;

namespace App
{
    /// <summary>      
    /// Login / logout flujo.
    /// </summary>
    internal sealed class LoginService : FileUploader, IAuthCalls, IFlowService
    {
        private const string LoginPath = "security/v1/login";
        private const string LogoutPath = "security/v1/logout";

        private LoginResponseDto_V1 _loginResult;
        private LoginRequest _lastLogin;

        public LoginService(Logger logger) : base(logger)
        {

        }

        public LoginResponseDto_V1 LoginResult
        {
            get { return _loginResult; }
            set { _loginResult = value; }
        }

        /// <summary>
        /// Logs in with the given credentials; a repeated login with the same credentials keeps the token it got.
        /// </summary>
        public ApiResponse BeginLogin(ILoginRequest credentials)
        {
            if (_loginResult != null && !string.IsNullOrEmpty(_loginResult.AuthToken) && MatchesFilter(_lastLogin, Copy(credentials)))
            {
                ApiResponse known = new ApiResponse();
                known.StatusCode = HttpStatusCode.OK;
                known.ResponseText = CreateJsonSerializer().Serialize(_loginResult);
                return known;
            }

            this.LoginResult = null;
            SignedRequest request = new SignedRequest(credentials);
            request.Execute(LoginPath, "", ApiConstants.HttpPost, false, false);

            ApiResponse response = FileUploader.UploadFile(request);

            if (response.StatusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(response.ResponseData))
            {
                LoginResponseDto_V1 result = DeserializeLoginResponse(response);
                if (result != null && !string.IsNullOrEmpty(result.AuthToken))
                {
                    this.LoginResult = result;
                    _lastLogin = Copy(credentials);
                    ApiClient.AuthorizationToken = result.AuthToken;
                    ApiClient.UserId = result.UserId;
                }
            }
            return response;
        }

        /// <summary>
        /// Ends the session of the given token.
        /// </summary>
        public ApiResponse BeginLogout(IApiCredentials credentials)
        {
            string timestamp = CurrentUnixTime().ToString();
            string signature = FormatMessage(credentials.ApiKey, credentials.ApiSecret, timestamp);
            string query = GlueQuery.Signed(credentials.CompanyId, credentials.ApiKey, credentials.AuthorizationToken, timestamp, signature, true);

            LogoutCall request = new LogoutCall();
            request.HttpMethod = ApiConstants.HttpPost;
            request.PostBody = query;
            request.FullUrl = GlueQuery.Url(LogoutPath, "");

            ApiResponse response = FileUploader.UploadFile(request);
            if (_loginResult != null && _loginResult.AuthToken == credentials.AuthorizationToken)
            {
                this.LoginResult = null;
                _lastLogin = null;
            }
            if (ApiClient.AuthorizationToken == credentials.AuthorizationToken)
            {
                ApiClient.AuthorizationToken = null;
            }
            return response;
        }

        private static LoginRequest Copy(ILoginRequest credentials)
        {
            LoginRequest copy = new LoginRequest();
            copy.LoginName = credentials.LoginName;
            copy.Password = credentials.Password;
            copy.CompanyId = credentials.CompanyId;
            copy.ApiKey = credentials.ApiKey;
            copy.ApiSecret = credentials.ApiSecret;
            copy.AuthorizationToken = credentials.AuthorizationToken;
            return copy;
        }

        private sealed class LogoutCall : IHttpRequest
        {
            public string FullUrl { get; set; }

            public string PostBody { get; set; }

            public string HttpMethod { get; set; }
        }
    }
}

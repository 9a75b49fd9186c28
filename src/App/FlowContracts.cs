using System.Collections.Generic;
using System.Net;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    /// <summary>
    /// A service of the Glue API (login, projects, models).
    /// </summary>
    internal interface IGlueService
    {
    }

    /// <summary>
    /// A flow (sequence of Glue API calls) run by the Glue client.
    /// </summary>
    internal interface IFlowService
    {
    }

    /// <summary>
    /// The security calls of the Glue API (login, logout).
    /// </summary>
    internal interface IAuthCalls : IGlueService
    {
        LoginResponseDto_V1 LoginResult { get; set; }

        ApiResponse BeginLogin(ILoginRequest credentials);

        ApiResponse BeginLogout(IApiCredentials credentials);
    }

    /// <summary>
    /// The project calls of the Glue API.
    /// </summary>
    internal interface ProjectService : IGlueService
    {
        List<GlueProjectListResponseDto_V1> Projects { get; set; }

        ProjectInfoResponseDto_V1 ProjectInfo { get; set; }

        ApiResponse GetProjectList(IApiCredentials credentials, int page, int pageSize, string filter = "", bool store = false);

        ApiResponse GetProjectInfo(IApiCredentials credentials, string projectId, bool getResponseData = false, int retries = 0, bool addHeaders = true, bool encodeUrl = true);
    }

    /// <summary>
    /// A signed Glue API request: where it goes, with which verb and body.
    /// </summary>
    internal interface IHttpRequest
    {
        string FullUrl { get; set; }

        string PostBody { get; set; }

        string HttpMethod { get; set; }
    }

    /// <summary>
    /// What a Glue API call answered.
    /// </summary>
    internal sealed class ApiResponse
    {
        public ApiResponse()
        {
            IsSuccess = true;
        }

        public HttpStatusCode StatusCode { get; set; }

        /// <summary>The body of the answer.</summary>
        public string ResponseText { get; set; }

        public string ResponseData { get { return ResponseText; } }

        public string Content { get { return ResponseText; } }

        public string Response { get { return ResponseText; } }

        /// <summary>Status line, headers and body, for the log.</summary>
        public string Message { get; set; }

        public bool IsSuccess { get; set; }

        public bool IsChecked { get; set; }
    }

    /// <summary>
    /// State of an asynchronous web request.
    /// </summary>
    internal sealed class RequestState
    {
        public HttpWebRequest Request;

        public HttpWebResponse Response;

        public System.IO.Stream ResponseStream;
    }
}

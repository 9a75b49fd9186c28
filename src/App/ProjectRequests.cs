using System;

namespace App
{
    /// <summary>
    /// Signed request for one page of the Glue project list (like ModelRequest).
    /// </summary>
    internal sealed class PaginatedRequest : Md5Helper, IHttpRequest
    {
        public PaginatedRequest(IApiCredentials credentials, int limit, int offset, string filter)
        {
            this.CompanyId = credentials.CompanyId;
            this.ApiKey = credentials.ApiKey;
            this.ApiSecret = credentials.ApiSecret;
            this.AuthorizationToken = credentials.AuthorizationToken;
            this.Limit = limit;
            this.Offset = offset;
            this.Filter = filter;
        }

        public string CompanyId { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string AuthorizationToken { get; set; }
        public int Limit { get; set; }
        public int Offset { get; set; }
        public string Filter { get; set; }

        public string FullUrl { get; set; }
        public string PostBody { get; set; }
        public string HttpMethod { get; set; }

        public void BuildSignedUrl(string endpoint, string query, string httpMethod, bool pretty = true, bool noHttpStatus = true)
        {
            this.HttpMethod = httpMethod;
            string nonce = DaysUntilExpiry().ToString();
            string signature = HashConcatenated(this.ApiKey, this.ApiSecret, nonce);
            query = GlueQuery.Signed(this.CompanyId, this.ApiKey, this.AuthorizationToken, nonce, signature, true);
            query = query + "&page=" + this.Offset + "&page_size=" + this.Limit;
            if (!string.IsNullOrEmpty(this.Filter))
            {
                query = query + "&filter=" + Uri.EscapeDataString(this.Filter);
            }
            query = GlueQuery.AddSuffixes(query, pretty, noHttpStatus);
            this.PostBody = query;
            this.FullUrl = GlueQuery.Url(endpoint, query);
        }
    }

    /// <summary>
    /// Signed request for the info (folder tree) of one Glue project.
    /// </summary>
    internal sealed class ProjectInfoRequest : Md5Helper, IHttpRequest
    {
        public ProjectInfoRequest(IApiCredentials credentials, string projectId)
        {
            this.CompanyId = credentials.CompanyId;
            this.ApiKey = credentials.ApiKey;
            this.ApiSecret = credentials.ApiSecret;
            this.AuthorizationToken = credentials.AuthorizationToken;
            this.ProjectId = projectId;
        }

        public string CompanyId { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string AuthorizationToken { get; set; }
        public string ProjectId { get; set; }
        public int Retries { get; set; }

        public string FullUrl { get; set; }
        public string PostBody { get; set; }
        public string HttpMethod { get; set; }

        /// <summary>
        /// getResponseData asks for a readable (pretty) answer, addHeaders for the HTTP status in the answer,
        /// encodeUrl escapes the values of the query.
        /// </summary>
        public void BuildSignedUrl(string endpoint, string query, string httpMethod, bool getResponseData, int retries, bool addHeaders, bool encodeUrl)
        {
            this.HttpMethod = httpMethod;
            this.Retries = retries;
            string nonce = DaysUntilExpiry().ToString();
            string signature = HashConcatenated(this.ApiKey, this.ApiSecret, nonce);
            query = GlueQuery.Signed(this.CompanyId, this.ApiKey, this.AuthorizationToken, nonce, signature, encodeUrl);
            query = query + "&project_id=" + (encodeUrl ? Uri.EscapeDataString(this.ProjectId ?? "") : this.ProjectId);
            query = GlueQuery.AddSuffixes(query, getResponseData, !addHeaders);
            this.PostBody = query;
            this.FullUrl = GlueQuery.Url(endpoint, query);
        }
    }

    /// <summary>
    /// The parts of a signed Glue query that all requests share.
    /// </summary>
    internal static class GlueQuery
    {
        internal static string Signed(string companyId, string apiKey, string authToken, string nonce, string signature, bool encode)
        {
            Func<string, string> value = text => encode ? Uri.EscapeDataString(text ?? "") : text;
            return "company_id=" + value(companyId)
                + "&api_key=" + value(apiKey)
                + "&auth_token=" + value(authToken)
                + "&timestamp=" + value(nonce)
                + "&sig=" + value(signature);
        }

        internal static string AddSuffixes(string query, bool pretty, bool noHttpStatus)
        {
            if (pretty)
            {
                query = query + "&pretty=1";
            }
            if (noHttpStatus)
            {
                query = query + "&no_http_status=1";
            }
            return query;
        }

        /// <summary>
        /// Full address of an endpoint, built as ModelRequest does: the Glue API base + endpoint (with the
        /// response format) + query.
        /// </summary>
        internal static string Url(string endpoint, string query)
        {
            string url = ApiConstants.ApiUri + string.Format(EmbeddedStringReader.ReadString(278154), endpoint);
            if (query != "")
            {
                url = url + EmbeddedStringReader.ReadString(82709) + query;
            }
            return url;
        }
    }
}

/*
 * Builds a signed address for a model request in the same shape as the search request. The nonce
 * comes from DaysUntilExpiry, and the signature comes from the inherited HashConcatenated over
 * ApiKey, ApiSecret and the nonce. After BuildSignedUrl runs, the assembled query is held in
 * PostBody and is also appended to FullUrl when it is non-empty.
 */
using System;

namespace App
{
    internal sealed class ModelRequest : Md5Helper, IHttpRequest
    {
        public ModelRequest()
        {
        }

        /// <summary>
        /// Credentials are copied here, and BuildSignedUrl escapes CompanyId, ApiKey and
        /// AuthorizationToken, so none of them may be null.
        /// </summary>
        public ModelRequest(IApiCredentials credentials, string modelId)
        {
            this.CompanyId = credentials.CompanyId;
            this.ApiKey = credentials.ApiKey;
            this.ApiSecret = credentials.ApiSecret;
            this.AuthorizationToken = credentials.AuthorizationToken;
            this.ModelId = modelId;
        }

        public string CompanyId { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string AuthorizationToken { get; set; }

        public string ModelId { get; set; }

        // Results
        public string FullUrl { get; set; }
        public string PostBody { get; set; }

        // Supported/used HTTP method
        public string HttpMethod { get; set; }

        /// <summary>
        /// The value comes from DaysUntilExpiry, not a Unix time, and BuildSignedUrl calls
        /// DaysUntilExpiry directly instead of reading this property.
        /// </summary>
        public static string Nonce
        {
            get
            {
                int time = DaysUntilExpiry();
                return time.ToString();
            }
        }

        public void BuildSignedUrl(string endpoint, string query, string httpMethod, bool appendFirstSuffix = true, bool appendSecondSuffix = true)
        {
            this.HttpMethod = httpMethod;
            // Computed once so that the signature and the nonce parameter use the same value.
            int time = DaysUntilExpiry();
            string nonce = time.ToString();
            string signature = HashConcatenated(this.ApiKey, this.ApiSecret, nonce);
            // The query argument is overwritten, so only the properties shape the result.
            query = "";
            query = query + EmbeddedStringReader.ReadString(278075) + Uri.EscapeDataString(this.CompanyId);
            query = query + EmbeddedStringReader.ReadString(277727) + Uri.EscapeDataString(this.ApiKey);
            query = query + EmbeddedStringReader.ReadString(277746) + Uri.EscapeDataString(this.AuthorizationToken);
            query = query + EmbeddedStringReader.ReadString(277771) + Uri.EscapeDataString(nonce);
            query = query + EmbeddedStringReader.ReadString(277794) + Uri.EscapeDataString(signature);
            query = query + EmbeddedStringReader.ReadString(277830) + this.ModelId;
            if (appendFirstSuffix)
            {
                query = query + EmbeddedStringReader.ReadString(278100);
            }
            if (appendSecondSuffix)
            {
                query = query + EmbeddedStringReader.ReadString(278119);
            }
            // Unlike the search request, the query is kept as the body as well as going into the
            // URL.
            this.PostBody = query;
            this.FullUrl = EmbeddedStringReader.ReadString(277851);
            this.FullUrl = this.FullUrl + string.Format(EmbeddedStringReader.ReadString(278154), endpoint);
            // An empty query leaves FullUrl as the base address plus endpoint, with no trailing
            // separator.
            if (query != "")
            {
                this.FullUrl = this.FullUrl + EmbeddedStringReader.ReadString(82709) + query;
            }
        }
    }
}

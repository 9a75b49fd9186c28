using System;
using System.Collections.Generic;
using System.Net.Http;

namespace App
{
    /// <summary>
    /// Sends the requests of the Bluebeam Studio client and returns the body of the answer.
    /// </summary>
    internal static class StudioApiRequests
    {
        /// <summary>
        /// Sends a request with the given verb, headers and content. Without a check of its own, an answer that is
        /// not a success fails; with one, the check decides (it may throw) and a rejected answer gives no body.
        /// </summary>
        internal static string SendRequest(HttpClient client, string method, string url, Dictionary<string, string> headers = null, HttpContent content = null, Predicate<HttpResponseMessage> validateResponse = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> header in headers)
                {
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            request.Content = content;
            return SendRequestMessage(client, request, validateResponse);
        }

        internal static string SendRequestMessage(HttpClient client, HttpRequestMessage request, Predicate<HttpResponseMessage> validateResponse = null)
        {
            using (client)
            {
                using (HttpResponseMessage response = client.SendAsync(request).Result)
                {
                    string body = response.Content != null ? response.Content.ReadAsStringAsync().Result : "";
                    if (validateResponse == null)
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new HttpRequestException(string.Format("{0} {1} answered {2} ({3}): {4}", request.Method, request.RequestUri, (int)response.StatusCode, response.ReasonPhrase, body));
                        }
                        return body;
                    }
                    return validateResponse(response) ? body : "";
                }
            }
        }
    }
}

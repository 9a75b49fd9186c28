/*
 * Builds and sends authenticated HTTP requests for derived clients, and turns non-success or
 * flagged responses into exceptions. SendRequest first rewrites the address through
 * ResolveAddress. It then takes a fresh HttpClient from CreateHttpClient, which wraps a
 * client-certificate handler in a LoggingHandler and adds a token header when a token is set. The
 * token lives in one static field, so SetToken on any instance changes the header on every client
 * created afterwards, across all derived types. Derived classes supply ServiceLogger and run their
 * calls through ExecuteLogged so they are timed.
 */
using Talnelia.IntegratedPlatform.Managers.LogFile;
using Talnelia.Util.Logging;
using System;
using System.IO;
using System.Net.Http;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace App
{
    internal abstract class ApiClientBase
    {
        private const string CertificateFile = "Certs\\AsiteAPI.cer";

        /// <summary>
        /// Each derived class supplies its own logger, and ExecuteLogged passes it to
        /// MethodTiming.Measure.
        /// </summary>
        protected abstract Logger ServiceLogger { get; set; }

        internal ApiClientBase()
        {
        }

        internal ApiClientBase(string token)
        {
            SetToken(token);
        }

        /// <summary>
        /// Static, so one value is shared by every instance of every derived client; while it is
        /// empty, CreateHttpClient adds no header.
        /// </summary>
        private static string _token = string.Empty;

        protected HttpClient CreateHttpClient()
        {
            HttpClientHandler handler = CreateHandler();
            HttpClient client = new HttpClient(CreateLoggingHandler(handler));
            // The timeout is a number of minutes read from embedded data and applies to each
            // request made with this client.
            client.Timeout = TimeSpan.FromMinutes(EmbeddedDataReader.ReadDouble(55912));
            if (!string.IsNullOrWhiteSpace(_token))
            {
                // Removing before adding keeps a single value for the header; that value is an
                // embedded prefix followed by the token.
                client.DefaultRequestHeaders.Remove(EmbeddedStringReader.ReadString(140713));
                client.DefaultRequestHeaders.Add(EmbeddedStringReader.ReadString(140713), EmbeddedStringReader.ReadString(140726) + _token);
            }
            return client;
        }

        private HttpClientHandler CreateHandler()
        {
            HttpClientHandler handler = new HttpClientHandler();
            // Manual mode lets the certificate loaded below be sent as the client certificate; the
            // file path is resolved against the application base directory.
            handler.ClientCertificateOptions = ClientCertificateOption.Manual;
            handler.SslProtocols = (SslProtocols)EmbeddedDataReader.ReadInt32(55924);
            handler.CheckCertificateRevocationList = EmbeddedDataReader.ReadInt32(55928) != 0;
            string certificatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EmbeddedStringReader.ReadString(140749));
            handler.ClientCertificates.Add(new X509Certificate2(certificatePath));
            return handler;
        }

        protected void SetToken(string token)
        {
            // Null, empty and whitespace tokens are rejected, so a stored token cannot be cleared
            // through this method.
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ArgumentException(EmbeddedStringReader.ReadString(140786));
            }
            if (_token != token)
            {
                _token = token;
            }
        }

        private LoggingHandler CreateLoggingHandler(HttpClientHandler handler)
        {
            return new LoggingHandler(new Logger(LogHelper.ReturnCurrentClassFullName()), handler);
        }

        protected string ExecuteLogged(Func<string> function)
        {
            return MethodTiming.Measure<string>(ServiceLogger, function);
        }

        // The Asite API answers at the host of its login address; appSettings "AsiteApiUri" of the program's config
        // (e.g. a local service) takes the place of that scheme and host for every request.
        protected static string ResolveAddress(string url)
        {
            string configured = System.Configuration.ConfigurationManager.AppSettings["AsiteApiUri"];
            Uri address;
            if (string.IsNullOrEmpty(configured) || !Uri.TryCreate(url, UriKind.Absolute, out address))
            {
                return url;
            }
            // Only addresses whose host matches the login address's host are rewritten; any other
            // address goes out unchanged.
            Uri apiHost = new Uri(EmbeddedStringReader.ReadString(290283));
            if (!string.Equals(address.Host, apiHost.Host, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            // Path and query are kept, but because PathAndQuery starts with a slash it replaces
            // any path in the configured base, leaving only that base's scheme, host and port.
            return new Uri(new Uri(configured), address.PathAndQuery).ToString();
        }

        protected string SendRequest(string method, string accessPath, HttpContent content = null)
        {
            // The rewrite happens before the client is built, so the configured host receives the
            // same path and query.
            accessPath = ResolveAddress(accessPath);
            HttpResponseMessage response;
            using (HttpClient client = CreateHttpClient())
            {
                Task<HttpResponseMessage> request;
                // Upper-casing the caller's method before it is compared with the two accepted
                // values lets differently-cased input match; any other value throws before a
                // request is sent.
                string requestMethod = method.ToUpper();
                if (requestMethod == EmbeddedStringReader.ReadString(140649))
                {
                    request = client.GetAsync(accessPath);
                }
                else if (requestMethod == EmbeddedStringReader.ReadString(140704))
                {
                    request = client.PostAsync(accessPath, content);
                }
                else
                {
                    throw new Exception(EmbeddedStringReader.ReadString(140879) + method + EmbeddedStringReader.ReadString(140920));
                }
                // Blocking on the task makes this method, and every public call built on it,
                // synchronous.
                response = request.GetAwaiter().GetResult();
            }

            // The body is read before the status check so that it can be put into the error
            // message.
            string responseText = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(EmbeddedStringReader.ReadString(140951)
                    + string.Format(EmbeddedStringReader.ReadString(141036), response.StatusCode)
                    + EmbeddedStringReader.ReadString(141075)
                    + responseText
                    + EmbeddedStringReader.ReadString(1299));
            }

            // Even a success status can end in an exception when the body matches the embedded
            // marker.
            ValidateResponse(responseText);
            return responseText;
        }

        private bool ValidateResponse(string responseText)
        {
            // A lower-cased slice taken at embedded offsets is compared; a body shorter than
            // offset plus length makes Substring throw ArgumentOutOfRangeException.
            if (responseText.Substring(EmbeddedDataReader.ReadInt32(55956), EmbeddedDataReader.ReadInt32(55960)).ToLower().Equals(EmbeddedStringReader.ReadString(141108)))
            {
                throw new Exception(EmbeddedStringReader.ReadString(141117));
            }
            return true;
        }
    }
}

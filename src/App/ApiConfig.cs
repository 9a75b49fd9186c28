/*
 * Holds the connection settings for the licence web service and builds HTTP clients from them. It
 * also cleans response text and turns failures into a single exception with a readable message.
 * CreateHttpClient reads the address and version each time it is called, so setting ApiAddress or
 * ApiVersion only affects clients created afterwards.
 */
using System;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;

//Class that handles API calls and variables. Also contains internal configuration options for the API module
namespace App
{
    internal static class ApiConfig
    {
        /// <summary>
        /// Read once when the class is first used. A missing "LicenceApiAddress" app setting falls
        /// back to the built-in address.
        /// </summary>
        private static string apiAddress = System.Configuration.ConfigurationManager.AppSettings["LicenceApiAddress"] ?? "https://api.syncvendor.example";
        private static string apiVersion = "1";

        public static JavaScriptSerializer Serializer
        {
            // Each access builds a new serializer, so callers never share an instance.
            get { return new JavaScriptSerializer(); }
        }

        /// <summary>
        /// The getter is private, so other code can set the address but only this class reads it.
        /// </summary>
        internal static string ApiAddress { private get { return apiAddress; } set { apiAddress = value; } }
        internal static string ApiVersion { private get { return apiVersion; } set { apiVersion = value; } }
        internal static string DevId { get; set; }
        internal static string DevKey { get; set; }
        
        public static HttpClient CreateHttpClient()
        {
            HttpClient client = new HttpClient();
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Add("X-API-VERSION", ApiVersion);
            // new Uri throws if the address is null, relative or malformed, so a bad setting only
            // fails here, when a client is created.
            client.BaseAddress = new Uri(ApiAddress);
            client.Timeout = TimeSpan.FromSeconds(EmbeddedDataReader.ReadDouble(54244));
            return client;
        }

        // Replaces null values with empty string. Also removes unwanted parts of the data.
        public static string SanitizeText(string value)
        {
            // A null value becomes empty before the three removals run. Each removal works on the
            // result of the one before it.
            return (value ?? "").Replace(EmbeddedStringReader.ReadString(100529), "").Replace(EmbeddedStringReader.ReadString(100516), "").Replace(EmbeddedStringReader.ReadString(100526), "");
        }

        public static Exception WrapException(Exception exception)
        {
            string exceptionMessage = "";
            // This is an exact type check, so subclasses of AggregateException take the
            // single-message path. Only the InnerException chain is walked, one message per line.
            if (exception.GetType() == typeof(AggregateException)) {
                for (var inner = exception.InnerException; inner != null; inner = inner.InnerException)
                {
                    exceptionMessage += inner.Message + Environment.NewLine;
                }
            }

            // This covers an AggregateException with no inner exceptions, as well as every other
            // exception type.
            if (exceptionMessage == "")
            {
                exceptionMessage = exception.Message;
            }

            // A fixed prefix is added in front of the trimmed text. The new exception keeps
            // neither the original type nor its stack.
            return new Exception(EmbeddedStringReader.ReadString(136173) + exceptionMessage.Trim());
        }

    }
}

/*
 * Holds fixed strings for HTTP verbs, the multipart boundary, response formats and API route
 * paths. The paths have no leading slash and the base address ends with one, so joining them
 * directly gives a single separator.
 */
namespace App
{
    internal sealed class ApiConstants
    {
        public const string HttpGet = "GET";
        public const string HttpPost = "POST";
        public const string Empty = "";
        /// <summary>
        /// Carriage return plus line feed, the line ending that HTTP headers and multipart bodies
        /// use.
        /// </summary>
        public const string NewLine = "\r\n";
        public const string MultipartBoundary = "AaB03x";
        public const string JsonFormat = "json";
        public const string XmlFormat = "xml";
        public const string BaseUrl = "https://b4.autodesk.com/api/";
        public const string MarkupsPath = "model/v2/markups";
        public const string ViewTreePath = "model/v2/view_tree";
        public const string ModelInfoPath = "model/v2/info";
        public const string ViewInfoPath = "model/v2/view_info";

        /// <summary>The Glue API's base address: the exe config's GlueApiUri when given, else the table's.</summary>
        public static string ApiUri => System.Configuration.ConfigurationManager.AppSettings["GlueApiUri"] ?? EmbeddedStringReader.ReadString(277851);
    }
}

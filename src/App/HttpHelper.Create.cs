using System;
using System.Configuration;
using System.Net;

namespace App {
    internal static partial class HttpHelper {
        // Base address of the Forge (Autodesk Platform Services) API for paths that are not absolute:
        // the program's config file may give it as appSettings "ForgeApiUri", else the address ForgeConnectionBase names.
        internal static string ForgeBaseAddress {
            get {
                string configured = ConfigurationManager.AppSettings [ "ForgeApiUri" ];
                return string.IsNullOrEmpty ( configured ) ? "https://developer.api.autodesk.com" : configured;
            }
        }

        // Builds a web request: verb, address (a path is taken relative to the Forge base address), query,
        // accepted and sent content types; a numeric body gives the length of the content to be written.
        internal static HttpWebRequest CreateRequest ( string method, string path, string query, string accept, string contentType, object body ) {
            string url = path ?? "";
            if ( !Uri.IsWellFormedUriString ( url, UriKind.Absolute ) ) {
                url = ForgeBaseAddress.TrimEnd ( '/' ) + "/" + url.TrimStart ( '/' );
            }
            if ( !string.IsNullOrEmpty ( query ) ) {
                url = url + ( url.IndexOf ( '?' ) < 0 ? "?" : "&" ) + query.TrimStart ( '?', '&' );
            }
            HttpWebRequest request = ( HttpWebRequest ) WebRequest.Create ( url );
            request.Method = method;
            if ( !string.IsNullOrEmpty ( accept ) ) {
                request.Accept = accept;
            }
            if ( !string.IsNullOrEmpty ( contentType ) ) {
                request.ContentType = contentType;
            }
            if ( body is long || body is int ) {
                request.ContentLength = Convert.ToInt64 ( body );
            }
            return request;
        }
    }
}

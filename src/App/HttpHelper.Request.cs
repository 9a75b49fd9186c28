namespace App {
    internal static partial class HttpHelper {
        // Sends a request built by CreateRequest and returns the text of the response.
        private static string GetSubmittalFolderRecordName ( string method, string path, string query, string accept, string contentType, object body ) {
            return WriteBodyAndReadResponse ( CreateRequest ( method, path, query, accept, contentType, body ), body as string );
        }
    }
}

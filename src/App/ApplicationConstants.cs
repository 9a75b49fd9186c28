namespace App
{
    // Constants of the Viewpoint (4Projects) SOAP services that DocumentServiceHelper builds its requests and endpoint from.
    static class ApplicationConstants
    {
        // The scheme of the Viewpoint server's address (https:// for the real service).
        internal static string WEB_SERVICE_URL => FourProjectsAPI.SdkSession.ServerUri.Scheme + System.Uri.SchemeDelimiter;
        internal const string DOCUMENT_SERVICE = "/fp/services/v11_1/DocumentService.svc";
        // Context type sent with each document request.
        internal const string INVENTOR_EXTENSIONS = "DOCUMENT";
    }

    // The Viewpoint server the SOAP clients talk to: the one the FourProjectsAPI session is set to
    // (ProjectsClient's server location, or appSettings "FourProjectsServerUri" of the program's config).
    sealed class ConnectionSettings
    {
        internal string ServerName
        {
            get { return FourProjectsAPI.SdkSession.ServerUri.Authority; }
        }
    }
}

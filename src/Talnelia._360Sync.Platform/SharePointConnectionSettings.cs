/*
 * Server address, credentials and web lookup query for SharePoint. Each one defaults to an empty
 * string.
 */
namespace Talnelia._360Sync.Platform
{
    public class SharePointConnectionSettings
    {
        public string ServerUrl { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string WebLookupQuery { get; set; }

        public SharePointConnectionSettings()
        {
            ServerUrl = "";
            UserName = "";
            Password = "";
            WebLookupQuery = "";
        }
    }
}

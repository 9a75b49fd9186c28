/*
 * Credentials, enterprise id, app id and server region for the Viewpoint projects client. The
 * constructor sets empty strings, Guid.Empty and the UK region, so an unconfigured section has
 * known values.
 */
using System;
using App;

namespace Talnelia._360Sync.Platform
{
    public class ViewpointConnectionSettings
    {
        public String UserName
        {
            get;set;
        }
        public String Password
        {
            get; set;
        }
        public Guid EnterpriseId
        {
            get; set;
        }
        public String AppId
        {
            get; set;
        }
        public String ServerLocation
        {
            get; set;
        }
        public ViewpointConnectionSettings()
        {
            UserName = "";
            Password = "";
            EnterpriseId = Guid.Empty;
            AppId = "";
            // Stored as the enum member's name rather than the enum itself.
            ServerLocation = ProjectsClient.ServerLocation.UK.ToString();

        }
    }
}

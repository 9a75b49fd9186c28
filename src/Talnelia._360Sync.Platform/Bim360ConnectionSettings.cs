/*
 * Connection settings for the BIM 360 Field and Forge services. The constructor gives empty
 * credentials and ids, a timeout of 60 and default server choices, so a freshly loaded section is
 * never null.
 */
using App;

namespace Talnelia._360Sync.Platform
{
    public class Bim360ConnectionSettings
    {
        public string UserName { get; set; }
        public string Password { get; set; }

        public int Timeout { get; set; }

        public string GlueCompanyId { get; set; }

        public string FieldServer { get; set; }

        public string ForgeServer { get; set; }

        public string ForgeHQClientId { get; set; }

        public string ForgeHQClientSecret { get; set; }

        public Bim360ConnectionSettings()
        {
            UserName = "";
            Password = "";
            Timeout = 60;
            GlueCompanyId = "";
            // Servers are stored as enum member names, the US Field API and the Development Forge
            // server by default.
            FieldServer = FieldClient.ApiServerLocation.US.ToString();
            ForgeServer = Talnelia.Bim360.Forge.ServerLocation.Development.ToString();
            ForgeHQClientId = "";
            ForgeHQClientSecret = "";
        }
    }

    
}

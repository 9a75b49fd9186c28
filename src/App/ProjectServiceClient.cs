/*
 * Lists hubs, and the projects in one hub, through two requests with the same setup. Each uses a
 * method string, a URL (formatted with hubId for projects), the ServiceHolder018.Payload argument,
 * a decompression flag from embedded data, and a read keyed by CurrentName.Name. Each response
 * string is then parsed by its own response type.
 */
using System;
using System.Net;

namespace App
{
    internal sealed class ForgeHubsClient : ForgeConnectionBase
    {

        public ForgeHubsClient(ClientSettings settings) : base(settings)
        {

        }

        public HubListResponse GetHubs()
        {
            HttpWebRequest httpWebRequest = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), EmbeddedStringReader.ReadString(272402), null, null, null, ServiceHolder018.Payload);

            HttpExtensions.ConfigureDecompression(httpWebRequest, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73396) != 0);

            var responseContent = HttpHelper.WriteBodyAndReadResponse(httpWebRequest, CurrentName.Name);

            var hubs = new HubListResponse();
            hubs.LoadHubs(responseContent);
            return hubs;
        }

        public ProjectListResponse GetProjects(string hubId)
        {
            HttpWebRequest httpWebRequest = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), string.Format(EmbeddedStringReader.ReadString(272433), hubId), null, null, null, ServiceHolder018.Payload);

            HttpExtensions.ConfigureDecompression(httpWebRequest, ForgeConnectionData, EmbeddedDataReader.ReadInt32(73400) != 0);

            var responseContent = HttpHelper.WriteBodyAndReadResponse(httpWebRequest, CurrentName.Name);

            var projects = new ProjectListResponse();
            // GetForgeProjectType is passed as a Func<string, ProjectType> so the project parser
            // can turn a string into a project type.
            projects.LoadProjects(responseContent, new Func<string, Talnelia.Bim360.Forge.ProjectType>(GetForgeProjectType));
            return projects;
        }
    }
}

/*
 * Looks up users for a project, filtered by a user string, and returns the first match or the
 * default value when the list is empty. The request address joins the server label with the
 * transformed project ID, and the filter is built into a query string. The response is
 * decompressed according to this client's settings and then parsed into a UserListResponse.
 */
using System.Collections.Generic;
using System.Linq;

namespace App {
    sealed class HubItemClient : ForgeConnectionBase {
        public HubItemClient(ClientSettings settings) : base(settings) {}
        public UserProfile2 FetchFirstItem(string projectId, string userFilter) { var request = HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140649), Peak.Format(EmbeddedStringReader.ReadString(276104), GetServerLabel(), Sentinel020.Apply(projectId, EmbeddedDataReader.ReadInt32(73456))), InstanceHolder11.Concat(EmbeddedStringReader.ReadString(276173), Builder.Build(userFilter)), null, null, ServiceHolder018.Payload); HttpExtensions.ConfigureDecompression(request, ConstantHolder1022.GetSettings(this), EmbeddedDataReader.ReadInt32(73460) != 0); var response = HttpHelper.WriteBodyAndReadResponse(request, CurrentName.Name); var users = new UserListResponse(); users.LoadUsers(response); return System.Linq.Enumerable.FirstOrDefault<UserProfile2>((System.Collections.Generic.IEnumerable<UserProfile2>)UserListAccessor.GetUsers(users)); }
    }
}

using System.Collections.Generic;
using System.Security;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    internal sealed class OAuthIntegration : IIntegrationSource
    {
        private string _clientId;
        private SecureString _clientSecret;
        private string _callbackUrl;

        private string ClientId
        {
            get => _clientId;
            set => _clientId = value;
        }

        private SecureString ClientSecret
        {
            get => _clientSecret;
            set => _clientSecret = value;
        }

        private string CallbackUrl
        {
            get => _callbackUrl;
            set => _callbackUrl = value;
        }

        public IntegrationExtensions.Requirements DataSource => IntegrationExtensions.Requirements.Connection;
        public int Priority => 8080;
        public string Label => Program.Settings.Configuration.ApplicationSecret;

        public IIntegrationConnection CreateConnection()
        {
            var userConnection = UserConnectionData.Load();
            var refreshToken = userConnection.GetRefreshToken(Label, ClientId);
            var token = "";
            var client = new BluebeamClient(ClientId, ClientSecret, BluebeamClient.PermissionScopes.App_builtin_bim360dm_site_access, CallbackUrl, refreshToken, (tokenValue) =>
            {
                token = tokenValue;
            });

            var accessToken = client.GetCurrentUser();

            Program.Settings.Configuration.ApplicationSecret = accessToken.Value;

            userConnection.SaveRefreshToken(Label, ClientId, token);
            
            long expiration = accessToken.ExpiresIn;
            return new APSConnection(client, expiration.ToString());
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> integrationConnections, out string error)
        {
            error = null;

            ClientId = Program.Settings.Configuration.ClientId;
            ClientSecret = StringExtensions.ToSecureString(Program.BuildConnectionString(Program.Settings.Configuration.ClientSecret, false, false));
            CallbackUrl = Program.Settings.Configuration.CallbackUrl;

            if (!Extensions.ConnectionIsOnline(Program.Settings.Configuration))
            {
                var data = integration.GetData(DataSource) ?? new object[3];
                ClientId = (string)data[0];
                ClientSecret = (SecureString)data[1];
                CallbackUrl = (string)data[2];
                return true;
            }

            if (string.IsNullOrEmpty(ClientId))
            {
                error += "Port Number,";
            }
            if (ClientSecret == null)
            {
                error += "APS Callback Url,";
            }
            if (string.IsNullOrEmpty(CallbackUrl))
            {
                error += "APS Permission Scopes,";
            }

            return string.IsNullOrEmpty(error);
        }
    }
}

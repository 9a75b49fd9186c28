/*
 * Supplies credentials for the Bluebeam integration source and opens an authenticated client with
 * them. TryConnect must run before CreateConnection, because it fills the client ID, secret and
 * callback URL fields that CreateConnection reads. Those values come from settings first; unless
 * custom application credentials are enabled, they are replaced by the three values the
 * integration returns. CreateConnection builds a client from them and a stored refresh token,
 * writes the current user's email into settings and saves the token that the client reports
 * through its callback.
 */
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

        public IntegrationExtensions.Requirements DataSource => IntegrationExtensions.Requirements.Bluebeam;
        public int Priority => 8080;
        public string Label => Program.Settings.BluebeamConnection.Email;

        public IIntegrationConnection CreateConnection()
        {
            var userConnection = UserConnectionData.Load();
            // The lookup key is Label plus ClientId, the same pair used by SaveRefreshToken below.
            var refreshToken = userConnection.GetRefreshToken(Label, ClientId);
            // The token stays empty unless the client invokes the callback.
            var token = "";
            var client = new BluebeamClient(ClientId, ClientSecret, BluebeamClient.PermissionScopes.full_prime, CallbackUrl, refreshToken, (tokenValue) =>
            {
                token = tokenValue;
            });

            var accessToken = client.GetCurrentUser();

            // Label reads this setting, so the token saved below is keyed by the email that was
            // just returned.
            Program.Settings.BluebeamConnection.Email = accessToken.Email;
            Program.Settings.Save();

            userConnection.SaveRefreshToken(Label, ClientId, token);
            
            long expiration = accessToken.Id;
            return client.CreateConnection(expiration.ToString());
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> integrationConnections, out string error)
        {
            error = null;

            ClientId = Program.Settings.BluebeamConnection.ClientId;
            // The stored secret is read with the first flag false, as LoadConfiguration does;
            // SaveConfiguration writes it with the flag true.
            ClientSecret = StringExtensions.ToSecureString(Program.BuildConnectionString(Program.Settings.BluebeamConnection.ClientSecret, false, false));
            CallbackUrl = Program.Settings.BluebeamConnection.CallbackUrl;

            if (!Program.Settings.BluebeamConnection.UseCustomApplicationCredentials)
            {
                // If GetData returns null, all three slots are null, so the checks below report
                // every field as missing.
                var data = integration.GetData(DataSource) ?? new object[3];
                ClientId = (string)data[0];
                ClientSecret = (SecureString)data[1];
                CallbackUrl = (string)data[2];
                if (data[0] != null && data[1] != null && data[2] != null)
                {
                    return true;
                }
            }

            // Each missing field appends its name and a comma; for example, a missing ID and URL
            // give "Client ID,Callback URL,". Success requires error to still be null.
            if (string.IsNullOrEmpty(ClientId))
            {
                error += "Client ID,";
            }
            if (ClientSecret == null)
            {
                error += "Client Secret,";
            }
            if (string.IsNullOrEmpty(CallbackUrl))
            {
                error += "Callback URL,";
            }

            return string.IsNullOrEmpty(error);
        }
    }
}

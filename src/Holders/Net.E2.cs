using System;
using System.ServiceModel;
using System.Windows.Forms;
using Talnelia.Util.Logging;
using ServiceToken = Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken;

namespace App
{
    // Forge sign-in (FileTransferClient)
    internal static class DelegateRemover { internal static Delegate Remove2(Delegate source, Delegate value) { return Delegate.Remove(source, value); } }
    internal static class AuthorizationTokenCast { internal static ServiceToken CastTo(object value) { return (ServiceToken)value; } }
    internal static class ConstantHolder117 { internal static void Raise(EventHandler<string> handler, object sender, string value) { handler(sender, value); } }
    internal static class SharedHolder123 { internal static System.Security.SecureString GetAccessToken(OAuthToken token) { return token.RefreshToken; } }
    internal static class InstanceHolder0753 { internal static void Log(Logger logger, string format, string value) { logger.ErrorFormat(format, value); } }
    internal static class MissingPin { internal static DialogResult ShowDialog(Form form) { return form.ShowDialog(); } }
    internal static class SingletonHolder0302 { internal static string GetCode(AuthenticationForm2 form) { return form.AuthenticationCode; } }
    internal static class HollowToken { internal static BasicHttpBinding CreateBinding() { return new BasicHttpBinding(); } }
    internal static class SecurityAccessor { internal static BasicHttpSecurity GetSecurity(BasicHttpBinding binding) { return binding.Security; } }
    internal static class SingletonHolder384 { internal static void SetMode(BasicHttpSecurity security, BasicHttpSecurityMode mode) { security.Mode = mode; } }
    internal static class AlderHolder { internal static HttpTransportSecurity GetTransport(BasicHttpSecurity security) { return security.Transport; } }
    internal static class ServiceHolder074 { internal static void SetCredentialType(HttpTransportSecurity transport, HttpClientCredentialType type) { transport.ClientCredentialType = type; } }
    internal static class StaticHolder013 { internal static string GetUrl(OAuthServiceClient client, string clientId) { return client.GetCallbackUrl(clientId); } }
    internal static class GuidSource { internal static Guid NewGuid() { return Guid.NewGuid(); } }
    internal static class SingletonHolder992
    {
        internal static ServiceToken GetToken(OAuthServiceClient client, string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey)
        {
            return client.GetForgeToken(clientId, refreshToken, authorizationCode, permissionsRequest, encryptionKey);
        }
    }
    internal static class TokenFieldSetter { internal static void Set(ServiceToken token, string value) { token.AccessToken = value; } }
    internal static class DefaultHolder054 { internal static string Get(ServiceToken token) { return token.AccessToken; } }
    internal static class TaskSlot099 { internal static void Set(ServiceToken token, string value) { token.RefreshToken = value; } }
    internal static class Pebble { internal static string Get(ServiceToken token) { return token.RefreshToken; } }
}

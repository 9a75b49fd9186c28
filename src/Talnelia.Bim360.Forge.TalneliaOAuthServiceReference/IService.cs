namespace Talnelia.Bim360.Forge.TalneliaOAuthServiceReference {
    // Service contract of the Talnelia OAuth proxy service (the part of the service reference that OAuthServiceClient uses).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TalneliaOAuthServiceReference.IService")]
    internal interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetCallbackUrl", ReplyAction="http://tempuri.org/IService/GetCallbackUrlResponse")]
        string GetCallbackUrl(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetCallbackUrl", ReplyAction="http://tempuri.org/IService/GetCallbackUrlResponse")]
        System.Threading.Tasks.Task<string> GetCallbackUrlAsync(string clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetForgeToken", ReplyAction="http://tempuri.org/IService/GetForgeTokenResponse")]
        AuthorizationToken GetForgeToken(string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetForgeToken", ReplyAction="http://tempuri.org/IService/GetForgeTokenResponse")]
        System.Threading.Tasks.Task<AuthorizationToken> GetForgeTokenAsync(string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetProcoreToken", ReplyAction="http://tempuri.org/IService/GetProcoreTokenResponse")]
        AuthorizationToken GetProcoreToken(string clientId, string refreshToken, string authorizationCode, string encryptionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetProcoreToken", ReplyAction="http://tempuri.org/IService/GetProcoreTokenResponse")]
        System.Threading.Tasks.Task<AuthorizationToken> GetProcoreTokenAsync(string clientId, string refreshToken, string authorizationCode, string encryptionKey);
    }
}

namespace Talnelia.Procore.TalneliaOAuthServiceReference {
    // The Procore side of the same OAuth proxy service (its own service reference in the Procore client).
    internal sealed class OAuthServiceClient2 : System.ServiceModel.ClientBase<Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.IService> {
        
        public OAuthServiceClient2(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        // The callback address registered for the client id.
        public string EncryptionExchange(string clientId) {
            return base.Channel.GetCallbackUrl(clientId);
        }
        
        // A Procore token from an authorization code or a refresh token.
        public AuthorizationToken Vapid2Refresh(string clientId, string refreshToken, string authorizationCode, string encryptionKey) {
            Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken token = base.Channel.GetProcoreToken(clientId, refreshToken, authorizationCode, encryptionKey);
            if (token == null) {
                return null;
            }
            return new AuthorizationToken { AccessToken = token.AccessToken, RefreshToken = token.RefreshToken, TokenType = token.TokenType, ExpiresIn = token.ExpiresIn, CreatedAt = token.CreatedAt };
        }
    }
}

namespace Talnelia.Bluebeam.TalneliaOAuthService
{
    // The Bluebeam side of the Talnelia OAuth proxy service (its own service reference in the Bluebeam client).
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TalneliaOAuthService.IService")]
    internal interface IService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetCallbackUrl", ReplyAction="http://tempuri.org/IService/GetCallbackUrlResponse")]
        string GetCallbackUrl(string clientId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetBluebeamToken", ReplyAction="http://tempuri.org/IService/GetBluebeamTokenResponse")]
        AuthorizationToken GetBluebeamToken(string clientId, string refreshToken, string authorizationCode, string encryptionKey);
    }

    /// <summary>
    /// A Bluebeam token as the OAuth proxy service gives it (values encrypted with the request's key).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthorizationToken", Namespace="http://schemas.datacontract.org/2004/07/Talnelia.WebServices.AuthenticationProxy")]
    internal sealed class AuthorizationToken
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string access_token { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string refresh_token { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int expires_in { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string token_type { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string scope { get; set; }
    }
}

namespace App
{
    internal sealed class TalneliaOAuthServiceClient : System.ServiceModel.ClientBase<Talnelia.Bluebeam.TalneliaOAuthService.IService>
    {
        public TalneliaOAuthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public string GetCallbackUrl(string clientId)
        {
            return base.Channel.GetCallbackUrl(clientId);
        }

        /// <summary>
        /// A Bluebeam token from an authorization code or a refresh token.
        /// </summary>
        public Talnelia.Bluebeam.TalneliaOAuthService.AuthorizationToken GetToken(string clientId, string refreshToken, string authorizationCode, string encryptionKey)
        {
            return base.Channel.GetBluebeamToken(clientId, refreshToken, authorizationCode, encryptionKey);
        }
    }
}

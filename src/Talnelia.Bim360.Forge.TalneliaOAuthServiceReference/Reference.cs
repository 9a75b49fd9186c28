namespace Talnelia.Bim360.Forge.TalneliaOAuthServiceReference {
    [System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AuthorizationToken", Namespace="http://schemas.datacontract.org/2004/07/Talnelia.WebServices.AuthenticationProxy")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal sealed class AuthorizationToken : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreatedAtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpiresInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefreshTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessToken {
            get {
                return this.AccessTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessTokenField, value) != true)) {
                    this.AccessTokenField = value;
                    this.RaisePropertyChanged("AccessToken");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatedAt {
            get {
                return this.CreatedAtField;
            }
            set {
                if ((this.CreatedAtField.Equals(value) != true)) {
                    this.CreatedAtField = value;
                    this.RaisePropertyChanged("CreatedAt");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpiresIn {
            get {
                return this.ExpiresInField;
            }
            set {
                if ((this.ExpiresInField.Equals(value) != true)) {
                    this.ExpiresInField = value;
                    this.RaisePropertyChanged("ExpiresIn");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RefreshToken {
            get {
                return this.RefreshTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.RefreshTokenField, value) != true)) {
                    this.RefreshTokenField = value;
                    this.RaisePropertyChanged("RefreshToken");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TokenType {
            get {
                return this.TokenTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenTypeField, value) != true)) {
                    this.TokenTypeField = value;
                    this.RaisePropertyChanged("TokenType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace App {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal sealed class OAuthServiceClient : System.ServiceModel.ClientBase<Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.IService>, Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.IService {
        
        public OAuthServiceClient() {
        }
        
        public OAuthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OAuthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OAuthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OAuthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetCallbackUrl(string clientId) {
            return base.Channel.GetCallbackUrl(clientId);
        }
        
        public System.Threading.Tasks.Task<string> GetCallbackUrlAsync(string clientId) {
            return base.Channel.GetCallbackUrlAsync(clientId);
        }
        
        public Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken GetForgeToken(string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey) {
            return base.Channel.GetForgeToken(clientId, refreshToken, authorizationCode, permissionsRequest, encryptionKey);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken> GetForgeTokenAsync(string clientId, string refreshToken, string authorizationCode, string permissionsRequest, string encryptionKey) {
            return base.Channel.GetForgeTokenAsync(clientId, refreshToken, authorizationCode, permissionsRequest, encryptionKey);
        }
        
        public Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken GetProcoreToken(string clientId, string refreshToken, string authorizationCode, string encryptionKey) {
            return base.Channel.GetProcoreToken(clientId, refreshToken, authorizationCode, encryptionKey);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken> GetProcoreTokenAsync(string clientId, string refreshToken, string authorizationCode, string encryptionKey) {
            return base.Channel.GetProcoreTokenAsync(clientId, refreshToken, authorizationCode, encryptionKey);
        }
    }
}

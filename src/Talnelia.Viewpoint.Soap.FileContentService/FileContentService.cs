namespace Talnelia.Viewpoint.Soap.FileContentService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FaultInfo", Namespace="http://api.4projects.com/2009/03")]
    [System.SerializableAttribute()]
    public class FaultInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        public FaultInfo() {
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                if ((this.NumberField.Equals(value) != true)) {
                    this.NumberField = value;
                    this.RaisePropertyChanged("Number");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler b;
				do
				{
				    b = a;
				    System.ComponentModel.PropertyChangedEventHandler c = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(b, value)));
				    a = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, c, b);
				}
				while (((object)a != (object)b));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler b;
				do
				{
				    b = a;
				    System.ComponentModel.PropertyChangedEventHandler c = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(b, value)));
				    a = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, c, b);
				}
				while (((object)a != (object)b));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
            if ((a != null)) {
                a(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace Talnelia.Viewpoint.Soap.FileContentService {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="FileContentMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03")]
    public class FileContentMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public long StartByte;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public bool Unzip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public FileContentMessageRequest() {
        }
        
        public FileContentMessageRequest(string ContextID, string ContextType, Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo, long StartByte, string Token, bool Unzip, System.IO.Stream FileByteStream) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.FileInfo = FileInfo;
            this.StartByte = StartByte;
            this.Token = Token;
            this.Unzip = Unzip;
            this.FileByteStream = FileByteStream;
        }
    }
}

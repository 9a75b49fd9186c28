namespace Talnelia.Viewpoint.Soap.RevisionService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/", Name="DeletionMessageRequestSingle")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeletionMessageRequestSingle : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeletionReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDToUseAsCurrentField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeletionReason {
            get {
                return this.DeletionReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.DeletionReasonField, value) != true)) {
                    this.DeletionReasonField = value;
                    this.RaisePropertyChanged("DeletionReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid IDToUseAsCurrent {
            get {
                return this.IDToUseAsCurrentField;
            }
            set {
                if ((this.IDToUseAsCurrentField.Equals(value) != true)) {
                    this.IDToUseAsCurrentField = value;
                    this.RaisePropertyChanged("IDToUseAsCurrent");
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
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevisionMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RevisionMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public Talnelia.Viewpoint.Soap.RevisionService.RevisionInfo[] RevisionInfos;
        
        public RevisionMessageRequest() {
        }
        
        public RevisionMessageRequest(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.RevisionService.RevisionInfo[] RevisionInfos) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.RevisionInfos = RevisionInfos;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageResponse", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class MessageResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults;
        
        public MessageResponse() {
        }
        
        public MessageResponse(Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults) {
            this.OperationResults = OperationResults;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocumentMessageRequestRetrieval", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DocumentMessageRequestRetrieval {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public Talnelia.Viewpoint.Soap.RevisionService.IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs;
        
        public DocumentMessageRequestRetrieval() {
        }
        
        public DocumentMessageRequestRetrieval(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.RevisionService.IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevisionMessageResponse", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RevisionMessageResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public Talnelia.Viewpoint.Soap.RevisionService.RevisionInfo[] RevisionInfos;
        
        public RevisionMessageResponse() {
        }
        
        public RevisionMessageResponse(Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults, Talnelia.Viewpoint.Soap.RevisionService.RevisionInfo[] RevisionInfos) {
            this.OperationResults = OperationResults;
            this.RevisionInfos = RevisionInfos;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevisionFileMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RevisionFileMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public System.Guid ChildID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public System.Guid FileID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public System.Guid ParentID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        public RevisionFileMessageRequest() {
        }
        
        public RevisionFileMessageRequest(System.Guid ChildID, string ContextID, string ContextType, System.Guid FileID, System.Guid ParentID, string Token) {
            this.ChildID = ChildID;
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.FileID = FileID;
            this.ParentID = ParentID;
            this.Token = Token;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="FileContentMessageResponse", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class FileContentMessageResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public FileContentMessageResponse() {
        }
        
        public FileContentMessageResponse(Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults, System.IO.Stream FileByteStream) {
            this.OperationResults = OperationResults;
            this.FileByteStream = FileByteStream;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocumentMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DocumentMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public Talnelia.Viewpoint.Soap.RevisionService.DocumentInfo[] DocumentInfos;
        
        public DocumentMessageRequest() {
        }
        
        public DocumentMessageRequest(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.RevisionService.DocumentInfo[] DocumentInfos) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.DocumentInfos = DocumentInfos;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeletionMessageRequestMultiple", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DeletionMessageRequestMultiple {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public Talnelia.Viewpoint.Soap.RevisionService.DeletionMessageRequestSingle[] IDs;
        
        public DeletionMessageRequestMultiple() {
        }
        
        public DeletionMessageRequestMultiple(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.RevisionService.DeletionMessageRequestSingle[] IDs) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.IDs = IDs;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="IDMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class IDMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public System.Guid[] IDs;
        
        public IDMessageRequest() {
        }
        
        public IDMessageRequest(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.IDs = IDs;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DocumentFileContentMessageRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DocumentFileContentMessageRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public System.Guid DocumentID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.RevisionService.FileInfo FileInfo;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public System.Guid RevisionID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public long StartByte;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public DocumentFileContentMessageRequest() {
        }
        
        public DocumentFileContentMessageRequest(string ContextID, string ContextType, System.Guid DocumentID, Talnelia.Viewpoint.Soap.RevisionService.FileInfo FileInfo, System.Guid RevisionID, long StartByte, string Token, System.IO.Stream FileByteStream) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.DocumentID = DocumentID;
            this.FileInfo = FileInfo;
            this.RevisionID = RevisionID;
            this.StartByte = StartByte;
            this.Token = Token;
            this.FileByteStream = FileByteStream;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevisionPartialUploadInfoRequest", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RevisionPartialUploadInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string ContextType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public string Token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=1)]
        public System.Guid RevisionID;
        
        public RevisionPartialUploadInfoRequest() {
        }
        
        public RevisionPartialUploadInfoRequest(string ContextID, string ContextType, string Token, string FileName, System.Guid RevisionID) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.FileName = FileName;
            this.RevisionID = RevisionID;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RevisionPartialUploadInfoResponse", WrapperNamespace="http://api.4projects.com/2009/03", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RevisionPartialUploadInfoResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public long PartialFileSize;
        
        public RevisionPartialUploadInfoResponse() {
        }
        
        public RevisionPartialUploadInfoResponse(Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] OperationResults, long PartialFileSize) {
            this.OperationResults = OperationResults;
            this.PartialFileSize = PartialFileSize;
        }
    }
}

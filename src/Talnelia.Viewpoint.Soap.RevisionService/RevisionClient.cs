namespace Talnelia.Viewpoint.Soap.RevisionService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RevisionClient : System.ServiceModel.ClientBase<IRevision>, IRevision {
        
        public RevisionClient() {
        }
        
        public RevisionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RevisionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RevisionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RevisionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IRevision.Create(RevisionMessageRequest request) {
            return base.Channel.Create(request);
        }
        
        public OperationResult[] Create(string ContextID, string ContextType, string Token, RevisionInfo[] RevisionInfos) {
            RevisionMessageRequest inValue = new RevisionMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.RevisionInfos = RevisionInfos;
            MessageResponse retVal = ((IRevision)(this)).Create(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IRevision.CreateAsync(RevisionMessageRequest request) {
            return base.Channel.CreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> CreateAsync(string ContextID, string ContextType, string Token, RevisionInfo[] RevisionInfos) {
            RevisionMessageRequest inValue = new RevisionMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.RevisionInfos = RevisionInfos;
            return ((IRevision)(this)).CreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RevisionMessageResponse IRevision.RetrieveRevisionInfo(DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveRevisionInfo(request);
        }
        
        public OperationResult[] RetrieveRevisionInfo(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs, out RevisionInfo[] RevisionInfos) {
            DocumentMessageRequestRetrieval inValue = new DocumentMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
            RevisionMessageResponse retVal = ((IRevision)(this)).RetrieveRevisionInfo(inValue);
            RevisionInfos = retVal.RevisionInfos;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RevisionMessageResponse> IRevision.RetrieveRevisionInfoAsync(DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveRevisionInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<RevisionMessageResponse> RetrieveRevisionInfoAsync(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs) {
            DocumentMessageRequestRetrieval inValue = new DocumentMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
            return ((IRevision)(this)).RetrieveRevisionInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FileContentMessageResponse IRevision.RetrieveRevisionFile(RevisionFileMessageRequest request) {
            return base.Channel.RetrieveRevisionFile(request);
        }
        
        public OperationResult[] RetrieveRevisionFile(System.Guid ChildID, string ContextID, string ContextType, System.Guid FileID, System.Guid ParentID, string Token, out System.IO.Stream FileByteStream) {
            RevisionFileMessageRequest inValue = new RevisionFileMessageRequest();
            inValue.ChildID = ChildID;
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileID = FileID;
            inValue.ParentID = ParentID;
            inValue.Token = Token;
            FileContentMessageResponse retVal = ((IRevision)(this)).RetrieveRevisionFile(inValue);
            FileByteStream = retVal.FileByteStream;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FileContentMessageResponse> IRevision.RetrieveRevisionFileAsync(RevisionFileMessageRequest request) {
            return base.Channel.RetrieveRevisionFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<FileContentMessageResponse> RetrieveRevisionFileAsync(System.Guid ChildID, string ContextID, string ContextType, System.Guid FileID, System.Guid ParentID, string Token) {
            RevisionFileMessageRequest inValue = new RevisionFileMessageRequest();
            inValue.ChildID = ChildID;
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileID = FileID;
            inValue.ParentID = ParentID;
            inValue.Token = Token;
            return ((IRevision)(this)).RetrieveRevisionFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IRevision.Update(DocumentMessageRequest request) {
            return base.Channel.Update(request);
        }
        
        public OperationResult[] Update(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            MessageResponse retVal = ((IRevision)(this)).Update(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IRevision.UpdateAsync(DocumentMessageRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> UpdateAsync(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            return ((IRevision)(this)).UpdateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IRevision.Delete(DeletionMessageRequestMultiple request) {
            return base.Channel.Delete(request);
        }
        
        public OperationResult[] Delete(string ContextID, string ContextType, string Token, DeletionMessageRequestSingle[] IDs) {
            DeletionMessageRequestMultiple inValue = new DeletionMessageRequestMultiple();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            MessageResponse retVal = ((IRevision)(this)).Delete(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IRevision.DeleteAsync(DeletionMessageRequestMultiple request) {
            return base.Channel.DeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> DeleteAsync(string ContextID, string ContextType, string Token, DeletionMessageRequestSingle[] IDs) {
            DeletionMessageRequestMultiple inValue = new DeletionMessageRequestMultiple();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((IRevision)(this)).DeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RevisionMessageResponse IRevision.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
        
        public OperationResult[] RetrieveDefaultInfo(string ContextID, string ContextType, string Token, System.Guid[] IDs, out RevisionInfo[] RevisionInfos) {
            IDMessageRequest inValue = new IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            RevisionMessageResponse retVal = ((IRevision)(this)).RetrieveDefaultInfo(inValue);
            RevisionInfos = retVal.RevisionInfos;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RevisionMessageResponse> IRevision.RetrieveDefaultInfoAsync(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<RevisionMessageResponse> RetrieveDefaultInfoAsync(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            IDMessageRequest inValue = new IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((IRevision)(this)).RetrieveDefaultInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IRevision.UploadFile(DocumentFileContentMessageRequest request) {
            return base.Channel.UploadFile(request);
        }
        
        public OperationResult[] UploadFile(string ContextID, string ContextType, System.Guid DocumentID, FileInfo FileInfo, System.Guid RevisionID, long StartByte, string Token, System.IO.Stream FileByteStream) {
            DocumentFileContentMessageRequest inValue = new DocumentFileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.DocumentID = DocumentID;
            inValue.FileInfo = FileInfo;
            inValue.RevisionID = RevisionID;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.FileByteStream = FileByteStream;
            MessageResponse retVal = ((IRevision)(this)).UploadFile(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IRevision.UploadFileAsync(DocumentFileContentMessageRequest request) {
            return base.Channel.UploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> UploadFileAsync(string ContextID, string ContextType, System.Guid DocumentID, FileInfo FileInfo, System.Guid RevisionID, long StartByte, string Token, System.IO.Stream FileByteStream) {
            DocumentFileContentMessageRequest inValue = new DocumentFileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.DocumentID = DocumentID;
            inValue.FileInfo = FileInfo;
            inValue.RevisionID = RevisionID;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.FileByteStream = FileByteStream;
            return ((IRevision)(this)).UploadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RevisionPartialUploadInfoResponse IRevision.RetrievePartialFileInfo(RevisionPartialUploadInfoRequest request) {
            return base.Channel.RetrievePartialFileInfo(request);
        }
        
        public OperationResult[] RetrievePartialFileInfo(string ContextID, string ContextType, string Token, string FileName, System.Guid RevisionID, out long PartialFileSize) {
            RevisionPartialUploadInfoRequest inValue = new RevisionPartialUploadInfoRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.FileName = FileName;
            inValue.RevisionID = RevisionID;
            RevisionPartialUploadInfoResponse retVal = ((IRevision)(this)).RetrievePartialFileInfo(inValue);
            PartialFileSize = retVal.PartialFileSize;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RevisionPartialUploadInfoResponse> IRevision.RetrievePartialFileInfoAsync(RevisionPartialUploadInfoRequest request) {
            return base.Channel.RetrievePartialFileInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<RevisionPartialUploadInfoResponse> RetrievePartialFileInfoAsync(string ContextID, string ContextType, string Token, string FileName, System.Guid RevisionID) {
            RevisionPartialUploadInfoRequest inValue = new RevisionPartialUploadInfoRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.FileName = FileName;
            inValue.RevisionID = RevisionID;
            return ((IRevision)(this)).RetrievePartialFileInfoAsync(inValue);
        }
    }
}

namespace Talnelia.Viewpoint.Soap.FileContentService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FileContentClient : System.ServiceModel.ClientBase<IFileContent>, IFileContent {
        
        public FileContentClient() {
        }
        
        public FileContentClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FileContentClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FileContentClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FileContentClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.FileContentService.MessageResponse Talnelia.Viewpoint.Soap.FileContentService.IFileContent.Create(Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest request) {
            return base.Channel.Create(request);
        }
        
        public Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] Create(string ContextID, string ContextType, Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo, long StartByte, string Token, bool Unzip, System.IO.Stream FileByteStream) {
            Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileInfo = FileInfo;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.Unzip = Unzip;
            inValue.FileByteStream = FileByteStream;
            Talnelia.Viewpoint.Soap.FileContentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).Create(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.MessageResponse> Talnelia.Viewpoint.Soap.FileContentService.IFileContent.CreateAsync(Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest request) {
            return base.Channel.CreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.MessageResponse> CreateAsync(string ContextID, string ContextType, Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo, long StartByte, string Token, bool Unzip, System.IO.Stream FileByteStream) {
            Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileInfo = FileInfo;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.Unzip = Unzip;
            inValue.FileByteStream = FileByteStream;
            return ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).CreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageResponse Talnelia.Viewpoint.Soap.FileContentService.IFileContent.Retrieve(Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }
        
        public Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] Retrieve(string ContextID, string ContextType, string Token, System.Guid[] IDs, out System.IO.Stream FileByteStream) {
            Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageResponse retVal = ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).Retrieve(inValue);
            FileByteStream = retVal.FileByteStream;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageResponse> Talnelia.Viewpoint.Soap.FileContentService.IFileContent.RetrieveAsync(Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest request) {
            return base.Channel.RetrieveAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageResponse> RetrieveAsync(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).RetrieveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.FileContentService.MessageResponse Talnelia.Viewpoint.Soap.FileContentService.IFileContent.Update(Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest request) {
            return base.Channel.Update(request);
        }
        
        public Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] Update(string ContextID, string ContextType, Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo, long StartByte, string Token, bool Unzip, System.IO.Stream FileByteStream) {
            Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileInfo = FileInfo;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.Unzip = Unzip;
            inValue.FileByteStream = FileByteStream;
            Talnelia.Viewpoint.Soap.FileContentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).Update(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.MessageResponse> Talnelia.Viewpoint.Soap.FileContentService.IFileContent.UpdateAsync(Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.FileContentService.MessageResponse> UpdateAsync(string ContextID, string ContextType, Talnelia.Viewpoint.Soap.FileContentService.FileInfo FileInfo, long StartByte, string Token, bool Unzip, System.IO.Stream FileByteStream) {
            Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest inValue = new Talnelia.Viewpoint.Soap.FileContentService.FileContentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.FileInfo = FileInfo;
            inValue.StartByte = StartByte;
            inValue.Token = Token;
            inValue.Unzip = Unzip;
            inValue.FileByteStream = FileByteStream;
            return ((Talnelia.Viewpoint.Soap.FileContentService.IFileContent)(this)).UpdateAsync(inValue);
        }
    }
}

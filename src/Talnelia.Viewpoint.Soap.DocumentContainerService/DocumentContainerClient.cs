namespace Talnelia.Viewpoint.Soap.DocumentContainerService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DocumentContainerClient : System.ServiceModel.ClientBase<IDocumentContainer>, IDocumentContainer {
        
        public DocumentContainerClient() {
        }
        
        public DocumentContainerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DocumentContainerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentContainerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentContainerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.Create(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest request) {
            return base.Channel.Create(request);
        }
        
        public Talnelia.Viewpoint.Soap.DocumentContainerService.OperationResult[] Create(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentContainerInfos = DocumentContainerInfos;
            Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).Create(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.CreateAsync(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest request) {
            return base.Channel.CreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> CreateAsync(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentContainerInfos = DocumentContainerInfos;
            return ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).CreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.Retrieve(Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }
        
        public Talnelia.Viewpoint.Soap.DocumentContainerService.OperationResult[] Retrieve(string ContextID, string ContextType, string Token, System.Guid[] IDs, out Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).Retrieve(inValue);
            DocumentContainerInfos = retVal.DocumentContainerInfos;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse> Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.RetrieveAsync(Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest request) {
            return base.Channel.RetrieveAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse> RetrieveAsync(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).RetrieveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.Update(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest request) {
            return base.Channel.Update(request);
        }
        
        public Talnelia.Viewpoint.Soap.DocumentContainerService.OperationResult[] Update(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentContainerInfos = DocumentContainerInfos;
            Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).Update(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.UpdateAsync(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> UpdateAsync(string ContextID, string ContextType, string Token, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentContainerInfos = DocumentContainerInfos;
            return ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).UpdateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.Delete(Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest request) {
            return base.Channel.Delete(request);
        }
        
        public Talnelia.Viewpoint.Soap.DocumentContainerService.OperationResult[] Delete(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).Delete(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.DeleteAsync(Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest request) {
            return base.Channel.DeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.MessageResponse> DeleteAsync(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).DeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.RetrieveDefaultInfo(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
        
        public Talnelia.Viewpoint.Soap.DocumentContainerService.OperationResult[] RetrieveDefaultInfo(string ContextID, string ContextType, string Token, System.Collections.Generic.KeyValuePair<System.Guid, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerParentType>[] IDs, out Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerInfo[] DocumentContainerInfos) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).RetrieveDefaultInfo(inValue);
            DocumentContainerInfos = retVal.DocumentContainerInfos;
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse> Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer.RetrieveDefaultInfoAsync(Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerMessageResponse> RetrieveDefaultInfoAsync(string ContextID, string ContextType, string Token, System.Collections.Generic.KeyValuePair<System.Guid, Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerParentType>[] IDs) {
            Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest inValue = new Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerIDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((Talnelia.Viewpoint.Soap.DocumentContainerService.IDocumentContainer)(this)).RetrieveDefaultInfoAsync(inValue);
        }
    }
}

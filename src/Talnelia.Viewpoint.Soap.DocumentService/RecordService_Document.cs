#pragma warning disable 1591

namespace Talnelia.Viewpoint.Soap.DocumentService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DocumentClient : System.ServiceModel.ClientBase<Talnelia.Viewpoint.Soap.DocumentService.IDocument>, Talnelia.Viewpoint.Soap.DocumentService.IDocument {
        public DocumentClient() {
        }

        public DocumentClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public DocumentClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public DocumentClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public DocumentClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Create(DocumentMessageRequest request) {
            return base.Channel.Create(request);
        }

        public OperationResult[] Create(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest request = new DocumentMessageRequest();
            request.ContextID = ContextID;
            request.ContextType = ContextType;
            request.Token = Token;
            request.DocumentInfos = DocumentInfos;
            return ((IDocument)(this)).Create(request).OperationResults;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.CreateAsync(DocumentMessageRequest request) {
            return base.Channel.CreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> CreateAsync(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            return ((IDocument)(this)).CreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DocumentMessageResponse IDocument.RetrieveDocumentInfo(DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveDocumentInfo(request);
        }
        
        public OperationResult[] RetrieveDocumentInfo(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs, out DocumentInfo[] DocumentInfos) {
            DocumentMessageRequestRetrieval inValue = new DocumentMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
            Talnelia.Viewpoint.Soap.DocumentService.DocumentMessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentService.IDocument)(this)).RetrieveDocumentInfo(inValue);
            DocumentInfos = retVal.DocumentInfos;
            return retVal.OperationResults;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DocumentMessageResponse> IDocument.RetrieveDocumentInfoAsync(DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveDocumentInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<DocumentMessageResponse> RetrieveDocumentInfoAsync(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs) {
            DocumentMessageRequestRetrieval inValue = new DocumentMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
            return ((IDocument)(this)).RetrieveDocumentInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Update(DocumentMessageRequest request) {
            return base.Channel.Update(request);
        }
        
        public OperationResult[] Update(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            Talnelia.Viewpoint.Soap.DocumentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentService.IDocument)(this)).Update(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.UpdateAsync(DocumentMessageRequest request) {
            return base.Channel.UpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> UpdateAsync(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            return ((IDocument)(this)).UpdateAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Delete(DeletionMessageRequestMultiple request) {
            return base.Channel.Delete(request);
        }

        public OperationResult[] Delete(string ContextID, string ContextType, string Token, DeletionMessageRequestSingle[] IDs) {
            DeletionMessageRequestMultiple inValue = new DeletionMessageRequestMultiple();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            Talnelia.Viewpoint.Soap.DocumentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentService.IDocument)(this)).Delete(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.DeleteAsync(DeletionMessageRequestMultiple request) {
            return base.Channel.DeleteAsync(request);
        }

        public System.Threading.Tasks.Task<MessageResponse> DeleteAsync(string ContextID, string ContextType, string Token, DeletionMessageRequestSingle[] IDs) {
            DeletionMessageRequestMultiple inValue = new DeletionMessageRequestMultiple();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            return ((IDocument)(this)).DeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Checkout(DocumentCheckOutInRequest request) {
            return base.Channel.Checkout(request);
        }
        
        public OperationResult[] Checkout(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest inValue = new DocumentCheckOutInRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DaysToCheckoutFor = DaysToCheckoutFor;
            inValue.DocumentID = DocumentID;
            inValue.ParentID = ParentID;
            inValue.Reason = Reason;
            Talnelia.Viewpoint.Soap.DocumentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentService.IDocument)(this)).Checkout(inValue);
            return retVal.OperationResults;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.CheckoutAsync(DocumentCheckOutInRequest request) {
            return base.Channel.CheckoutAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> CheckoutAsync(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest inValue = new DocumentCheckOutInRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DaysToCheckoutFor = DaysToCheckoutFor;
            inValue.DocumentID = DocumentID;
            inValue.ParentID = ParentID;
            inValue.Reason = Reason;
            return ((IDocument)(this)).CheckoutAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Checkin(DocumentCheckOutInRequest request) {
            return base.Channel.Checkin(request);
        }
        
        public OperationResult[] Checkin(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest inValue = new DocumentCheckOutInRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DaysToCheckoutFor = DaysToCheckoutFor;
            inValue.DocumentID = DocumentID;
            inValue.ParentID = ParentID;
            inValue.Reason = Reason;
            Talnelia.Viewpoint.Soap.DocumentService.MessageResponse retVal = ((Talnelia.Viewpoint.Soap.DocumentService.IDocument)(this)).Checkin(inValue);
            return retVal.OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.CheckinAsync(DocumentCheckOutInRequest request) {
            return base.Channel.CheckinAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> CheckinAsync(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest inValue = new DocumentCheckOutInRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DaysToCheckoutFor = DaysToCheckoutFor;
            inValue.DocumentID = DocumentID;
            inValue.ParentID = ParentID;
            inValue.Reason = Reason;
            return ((IDocument)(this)).CheckinAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IDocument.CancelCheckout(DocumentCheckOutInRequest request) {
            return base.Channel.CancelCheckout(request);
        }

        /// <summary>
        /// Reverses the checkout for a document
        /// </summary>
        /// <param name="DocumentID">the guid of the document to be cancelled</param>
        /// <param name="ParentID">The guid of the parent/folder</param>
        public OperationResult[] CancelCheckout(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest request = new DocumentCheckOutInRequest();
            request.ContextID = ContextID;
            request.ContextType = ContextType;
            request.Token = Token;
            request.DaysToCheckoutFor = DaysToCheckoutFor;
            request.DocumentID = DocumentID;
            request.ParentID = ParentID;
            request.Reason = Reason;
            return ((IDocument)(this)).CancelCheckout(request).OperationResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MessageResponse> IDocument.CancelCheckoutAsync(DocumentCheckOutInRequest request) {
            return base.Channel.CancelCheckoutAsync(request);
        }
        
        public System.Threading.Tasks.Task<MessageResponse> CancelCheckoutAsync(string ContextID, string ContextType, string Token, int DaysToCheckoutFor, System.Guid DocumentID, System.Guid ParentID, string Reason) {
            DocumentCheckOutInRequest inValue = new DocumentCheckOutInRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DaysToCheckoutFor = DaysToCheckoutFor;
            inValue.DocumentID = DocumentID;
            inValue.ParentID = ParentID;
            inValue.Reason = Reason;
            return ((IDocument)(this)).CancelCheckoutAsync(inValue);
        }
    }
}

#pragma warning restore 1591

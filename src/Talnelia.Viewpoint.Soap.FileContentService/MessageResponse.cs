namespace Talnelia.Viewpoint.Soap.FileContentService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.4projects.com/2009/03")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MessageResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] OperationResults;
        
        public MessageResponse() {
        }
        
        public MessageResponse(Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] OperationResults) {
            this.OperationResults = OperationResults;
        }
    }
}

namespace Talnelia.Viewpoint.Soap.FileContentService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="FileContentMessageResponse", WrapperNamespace="http://api.4projects.com/2009/03")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FileContentMessageResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.4projects.com/2009/03")]
        public Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] OperationResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.4projects.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public FileContentMessageResponse() {
        }
        
        public FileContentMessageResponse(Talnelia.Viewpoint.Soap.FileContentService.OperationResult[] OperationResults, System.IO.Stream FileByteStream) {
            this.OperationResults = OperationResults;
            this.FileByteStream = FileByteStream;
        }
    }
}

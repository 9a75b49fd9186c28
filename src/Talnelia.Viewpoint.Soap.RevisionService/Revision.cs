namespace Talnelia.Viewpoint.Soap.RevisionService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://api.4projects.com/2009/03")]
    public enum FileType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalFile = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegisteredFile = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.4projects.com/2009/03", ConfigurationName="Talnelia.Viewpoint.Soap.RevisionService.IRevision")]
    public interface IRevision {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Create", ReplyAction="http://api.4projects.com/2009/03/IRevision/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(RevisionMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Create", ReplyAction="http://api.4projects.com/2009/03/IRevision/CreateResponse")]
        System.Threading.Tasks.Task<MessageResponse> CreateAsync(RevisionMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionInfoFaultInfoFault", Name="FaultInfo")]
        RevisionMessageResponse RetrieveRevisionInfo(DocumentMessageRequestRetrieval request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionInfoResponse")]
        System.Threading.Tasks.Task<RevisionMessageResponse> RetrieveRevisionInfoAsync(DocumentMessageRequestRetrieval request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionFile", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionFileFaultInfoFault", Name="FaultInfo")]
        FileContentMessageResponse RetrieveRevisionFile(RevisionFileMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionFile", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveRevisionFileResponse")]
        System.Threading.Tasks.Task<FileContentMessageResponse> RetrieveRevisionFileAsync(RevisionFileMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Update", ReplyAction="http://api.4projects.com/2009/03/IRevision/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/UpdateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Update(DocumentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Update", ReplyAction="http://api.4projects.com/2009/03/IRevision/UpdateResponse")]
        System.Threading.Tasks.Task<MessageResponse> UpdateAsync(DocumentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Delete", ReplyAction="http://api.4projects.com/2009/03/IRevision/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/DeleteFaultInfoFault", Name="FaultInfo")]
        MessageResponse Delete(DeletionMessageRequestMultiple request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/Delete", ReplyAction="http://api.4projects.com/2009/03/IRevision/DeleteResponse")]
        System.Threading.Tasks.Task<MessageResponse> DeleteAsync(DeletionMessageRequestMultiple request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveDefaultInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveDefaultInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/RetrieveDefaultInfoFaultInfoFault", Name="FaultInfo")]
        RevisionMessageResponse RetrieveDefaultInfo(IDMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrieveDefaultInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrieveDefaultInfoResponse")]
        System.Threading.Tasks.Task<RevisionMessageResponse> RetrieveDefaultInfoAsync(IDMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/UploadFile", ReplyAction="http://api.4projects.com/2009/03/IRevision/UploadFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/UploadFileFaultInfoFault", Name="FaultInfo")]
        MessageResponse UploadFile(DocumentFileContentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/UploadFile", ReplyAction="http://api.4projects.com/2009/03/IRevision/UploadFileResponse")]
        System.Threading.Tasks.Task<MessageResponse> UploadFileAsync(DocumentFileContentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrievePartialFileInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrievePartialFileInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IRevision/RetrievePartialFileInfoFaultInfoFault", Name="FaultInfo")]
        RevisionPartialUploadInfoResponse RetrievePartialFileInfo(RevisionPartialUploadInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IRevision/RetrievePartialFileInfo", ReplyAction="http://api.4projects.com/2009/03/IRevision/RetrievePartialFileInfoResponse")]
        System.Threading.Tasks.Task<RevisionPartialUploadInfoResponse> RetrievePartialFileInfoAsync(RevisionPartialUploadInfoRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MetadataRequired", Namespace="http://schemas.datacontract.org/2004/07/Hexagon.Utilities.MandatoryMetadata")]
    public enum MetadataRequired : long {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEF = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATUS_REQUIRED = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KEYWORD_REQUIRED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENT_DESCRIPTION_REQUIRED = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUSTOMFIELD_REQUIRED = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectType", Namespace="http://api.4projects.com/2009/03")]
    public enum ObjectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNDEFINED = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROFILE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENTERPRISE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SITE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROJECT = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENT = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTFOLDER = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTREVISION = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORGANISATIION = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILE = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALFOLDER = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKFOLDER = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONFOLDER = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKITEM = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONITEM = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUSTOMFIELD = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUP = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVISIONSTATUS = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUPREVISION = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDFILE = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WORKFLOW = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALCALENDAR = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTAINERCALENDAR = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CALENDARITEM = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DYNAMICVIRTUALCONTAINER = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATICVIRTUALCONTAINERREVISION = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOTIFICATION = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISSUE = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINT = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINTCONTAINER = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDDOCUMENT = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GROUP = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISTRIBUTIONGROUP = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORM = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACTEVENT = 130,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTEMPLATE = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTASKITEM = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACT = 129,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPLEDOCUMENT = 123,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KEYWORD = 117,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUSTOMFIELDGROUP = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SECURITYGROUP = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BIMCONTAINER = 168,
    }
}

/*
 * Wraps calls to a SOAP document service: each public helper builds its own client with
 * CreateClient, sends one request array, and closes the client in a finally block through
 * RevisionServiceHelper.CloseClient. Only the first OperationResult decides the outcome.
 * SetDocumentRevisions throws when that result failed, GetDocumentInfo returns null and
 * DeleteDocument returns false. An empty result array counts as success in all three.
 * DeleteDocument first calls GetDocumentInfo, then RevisionServiceHelper once per revision entry,
 * then deletes the document itself.
 */
namespace App
{
    sealed class DocumentServiceHelper
    {
        internal static System.Collections.Generic.IEnumerable<Talnelia.Viewpoint.Soap.DocumentService.OperationResult> SetDocumentRevisions(string sessionToken, Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo[] documents, System.Guid parentId)
        {
            Talnelia.Viewpoint.Soap.DocumentService.DocumentClient client = CreateClient();
            Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo[] documentList = documents;
            int index = 0;

            // Before sending, each document gets a one-entry Revisions array holding a new empty
            // RevisionInfo, replacing whatever Revisions held.
            for (; index < documentList.Length; index += 1)
            {
                Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo document = documentList[index];
                Talnelia.Viewpoint.Soap.DocumentService.RevisionInfo[] revisions = new Talnelia.Viewpoint.Soap.DocumentService.RevisionInfo[1];
                revisions[0] = new Talnelia.Viewpoint.Soap.DocumentService.RevisionInfo();
                document.Revisions = revisions;
            }

            Talnelia.Viewpoint.Soap.DocumentService.OperationResult[] results;
            // The finally block closes the client even when Create throws; that exception then
            // propagates with results never assigned.
            try
            {
                results = client.Create(GuidExtensions.ToStringOrDefault(parentId, ""), 
                    ApplicationConstants.INVENTOR_EXTENSIONS, sessionToken, documents);
            }
            finally
            {
                RevisionServiceHelper.CloseClient(client);
            }

            if (results.Length > 0)
            {
                // A failed first result becomes a FaultException whose text joins its ID and
                // Message, so ID 5 with message "x" gives "5: x". Later entries are not checked.
                if (!results[0].Success)
                {
                    int errorCode = results[0].ID;
                    throw new System.ServiceModel.FaultException(errorCode.ToString() + ": " + results[0].Message);
                }
            }

            return results;
        }

        /// <summary>
        /// Returns true unless the service's first result reports failure. RevisionServiceHelper's
        /// return values do not affect it.
        /// </summary>
        internal static bool DeleteDocument(string sessionToken, System.Guid documentId, string comment)
        {
            Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo document = GetDocumentInfo(sessionToken, documentId, Talnelia.Viewpoint.Soap.DocumentService.RetrievalType.RetrieveParentAndAllChildrenInfo);

            // GetDocumentInfo returns null on a failed lookup, and this null check then skips the
            // revision step.
            if (document != null && document.Revisions != null)
            {
                // Runs once per revision entry with the same documentId and comment each time, so
                // three revisions mean three identical calls.
                for (int revisionIndex = 0; revisionIndex <= document.Revisions.Length - 1; revisionIndex += 1)
                {
                    bool revisionDeleted = RevisionServiceHelper.DeleteDocument(sessionToken, documentId, comment);
                }
            }
            
            Talnelia.Viewpoint.Soap.DocumentService.DocumentClient client = CreateClient();
            Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle[] newRequests = new Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle[1];
            newRequests[0] = new Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle();
            Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle[] requests = newRequests;
            requests[0].ID = documentId;
            requests[0].Comment = comment;
            // The associated-documents strategy is sent as the all-zero Guid.
            requests[0].AssociatedDocumentsStrategy = System.Guid.Empty;

            Talnelia.Viewpoint.Soap.DocumentService.OperationResult[] results;
            try
            {
                results = client.Delete(GuidExtensions.ToStringOrDefault(documentId, ""), 
                    ApplicationConstants.INVENTOR_EXTENSIONS, sessionToken, requests);
            }
            finally
            {
                RevisionServiceHelper.CloseClient(client);
            }

            // An empty result array skips the check and reaches return true.
            if (results.Length > 0)
            {
                if (!results[0].Success)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Defaults to RetrieveParentAndAllChildrenInfo, the same retrieval type DeleteDocument
        /// passes explicitly.
        /// </summary>
        internal static Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo GetDocumentInfo(string sessionToken, System.Guid documentId)
        {
            return GetDocumentInfo(sessionToken, documentId, Talnelia.Viewpoint.Soap.DocumentService.RetrievalType.RetrieveParentAndAllChildrenInfo);
        }

        internal static Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo GetDocumentInfo(string sessionToken, 
            System.Guid documentId, Talnelia.Viewpoint.Soap.DocumentService.RetrievalType retrievalType)
        {
            Talnelia.Viewpoint.Soap.DocumentService.DocumentClient client = CreateClient();
            Talnelia.Viewpoint.Soap.DocumentService.IDMessageRequestParentChildMultiple request = new Talnelia.Viewpoint.Soap.DocumentService.IDMessageRequestParentChildMultiple();
            Talnelia.Viewpoint.Soap.DocumentService.IDMessageRequestParentChildMultiple[] newRequests = new Talnelia.Viewpoint.Soap.DocumentService.IDMessageRequestParentChildMultiple[1];
            newRequests[0] = request;
            Talnelia.Viewpoint.Soap.DocumentService.IDMessageRequestParentChildMultiple[] requests = newRequests;

            requests[0].ID = documentId;
            requests[0].Retrieval = retrievalType;
            // The initial value is always replaced, because RetrieveDocumentInfo assigns
            // documentInfos as an out argument.
            Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo[] documentInfos = SharedHolder432.DocumentInfos;
            Talnelia.Viewpoint.Soap.DocumentService.OperationResult[] results;
            try
            {
                results = client.RetrieveDocumentInfo(GuidExtensions.ToStringOrDefault(documentId, ""), 
                    ApplicationConstants.INVENTOR_EXTENSIONS, sessionToken, requests, out documentInfos);
            }
            finally
            {
                RevisionServiceHelper.CloseClient(client);
            }
            // Null is returned only for a failed first result. With an empty result array, the
            // method still indexes documentInfos[0].
            if (results.Length > 0)
            {
                if (!results[0].Success)
                {
                    return null;
                }
            }

            return documentInfos[0];
        }

        private static Talnelia.Viewpoint.Soap.DocumentService.DocumentClient CreateClient()
        {
            System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding(ApplicationConstants.WEB_SERVICE_URL == "https://" ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);

            binding.MessageEncoding = System.ServiceModel.WSMessageEncoding.Text;
            // Message size, buffer pool and reader quotas are raised to their maximums so large
            // replies are not rejected by default WCF limits.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            System.ServiceModel.BasicHttpBinding configuredBinding = binding;

            // In Buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize. The cast to int cannot overflow because the long holds
            // int.MaxValue.
            configuredBinding.MaxBufferSize = (int)configuredBinding.MaxReceivedMessageSize;
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            binding.TransferMode = System.ServiceModel.TransferMode.Buffered;
            // The endpoint is plain string concatenation of the URL constant, the configured
            // server name and the service path. A new ConnectionSettings is read on every call.
            System.ServiceModel.EndpointAddress endpoint = new System.ServiceModel.EndpointAddress(ApplicationConstants.WEB_SERVICE_URL +
                new ConnectionSettings().ServerName + ApplicationConstants.DOCUMENT_SERVICE);

            return new Talnelia.Viewpoint.Soap.DocumentService.DocumentClient(binding, endpoint);
        }

    }
}

/*
 * Static wrappers around the SOAP revision service. Every call builds a fresh RevisionClient
 * through CreateClient and sends one request with the "Update" argument and the session token. The
 * client is then closed in a finally block through CloseClient. Each request returns an array of
 * OperationResult objects, and one entry's success flag decides the outcome. Depending on the
 * method, a failure returns false, throws the exception built by FaultExceptionFactory, or is
 * handed back to the caller. DeleteDocument first looks up the document through
 * DocumentServiceHelper before contacting the revision service.
 */
using Talnelia.Viewpoint.Soap.RevisionService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace App {
    internal sealed class RevisionServiceHelper {
        public RevisionServiceHelper() {

        }

        /// <summary>
        /// Sends all revisions in one request. Only the second result is checked, so an array with
        /// zero or one entry is returned as it is. A failing second entry throws with its reason
        /// text.
        /// </summary>
        internal static IEnumerable<OperationResult> GetRevisionResults(string sessionToken, List<RevisionInfo> revisions, Guid documentId) {
            RevisionClient client = CreateClient();
            OperationResult[] results;
            try {
                results = InstanceHolder1122.Invoke(client, documentId.ToString(), "Update", sessionToken, revisions.ToArray());
            }
            finally {
                // The client is closed before the results are inspected, so it is released even
                // when the call throws.
                CloseClient(client);
            }
            if (results.Count() > 1 && !SuccessFlagReader.Invoke(results[1])) {
                throw FaultExceptionFactory.Invoke(Peak.Invoke("Unable to create new revision for document with id '{0}'. Reason: {1}", (object)documentId, InstanceHolder372.Invoke(results[1])));
            }
            return results;
        }

        /// <summary>
        /// Returns false when the document lookup yields null or when the first result reports
        /// failure. An empty result array counts as success. One deletion request is built from the
        /// document info and the message.
        /// </summary>
        internal static bool DeleteDocument(string sessionToken, Guid documentId, string message) {
            Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo documentInfo = DocumentServiceHelper.GetDocumentInfo(sessionToken, documentId);
            if (documentInfo == null)
                return false;
            RevisionClient revisionClient = CreateClient();
            OperationResult[] operationResults;
            try {
                DeletionMessageRequestSingle[] deletionRequests = new DeletionMessageRequestSingle[1];
                deletionRequests[0] = new DeletionMessageRequestSingle();
                SingletonHolder0693.Invoke(deletionRequests[0], SharedHolder71.Invoke(documentInfo));
                Trellis.Invoke(deletionRequests[0], message);
                RequestGuidSetter.Invoke(deletionRequests[0], Guid.Empty);
                operationResults = Orderer.Invoke(revisionClient, GuidExtensions.ToStringOrDefault(SharedHolder71.Invoke(documentInfo), ""), "Update", sessionToken, deletionRequests);
            }
            finally {
                CloseClient(revisionClient);
            }
            if (operationResults.Length != 0 && !SuccessFlagReader.Invoke(operationResults[0])) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The stream is written to filePath only when the first result succeeds or the array is
        /// empty. The finally block closes the client even after an early return.
        /// </summary>
        internal static bool DownloadRevisionToFile(string sessionToken, Guid revisionId, Guid documentId, string filePath) {
            System.IO.Stream stream;
            RevisionClient client = CreateClient();
            try {
                OperationResult[] operationResults = RevisionDownloader.Invoke(client, documentId, GuidExtensions.ToStringOrDefault(documentId, ""), "Update", Guid.Empty, revisionId, sessionToken, out stream);
                if (operationResults.Length != 0 && !SuccessFlagReader.Invoke(operationResults[0]))
                    return false;
                Dagger.Invoke(stream, filePath);
                return true;
            }
            finally {
                CloseClient(client);
            }
        }

        /// <summary>
        /// Requests revisions for a single document id. A failing first result throws with that
        /// result's reason. Otherwise the array filled by the out parameter is returned.
        /// </summary>
        internal static RevisionInfo[] GetRevisionInfos(string sessionToken, Guid documentId) {
            Guid[] guidArray = new Guid[1];
            guidArray[0] = documentId;
            Guid[] documentIds = guidArray;
            RevisionClient client = CreateClient();
            RevisionInfo[] revisionInfo = new RevisionInfo[0];
            OperationResult[] operationResults;
            try {
                operationResults = StaticHolder087.Invoke(client, GuidExtensions.ToStringOrDefault(documentId, ""), "Update", sessionToken, documentIds, out revisionInfo);
            }
            finally {
                CloseClient(client);
            }
            if (operationResults.Length != 0 && !SuccessFlagReader.Invoke(operationResults[0])) {
                throw FaultExceptionFactory.Invoke(Peak.Invoke("Unable to create new revision for document with id '{0}'. Reason: {1}", (object)documentId, InstanceHolder372.Invoke(operationResults[0])));
            }
            return revisionInfo;
        }

        /// <summary>
        /// When the path check fails, no file is opened and the service is not contacted. Instead,
        /// a one-element array carrying an error message and a false flag is returned. On the
        /// upload path, result[1] is read after the call, so an array with fewer than two entries
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal static OperationResult[] UploadRevision(string sessionToken, Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo document, Guid versionId, string filePath, bool uploadFlag) {
            if (SingletonHolder713.Invoke(filePath)) {
                OperationResult[] result = TaskSentinel67.Results;
                FileInfo fileInfo = new FileInfo();
                DefaultHolder552.Invoke(fileInfo, filePath);
                fileInfo.FileType = FileType.RegisteredFile;
                ElmHolder.Invoke(fileInfo, versionId);
                HingeAnchor.Invoke(fileInfo, uploadFlag);
                System.IO.Stream fileStream = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The client is declared outside the try so the finally block can close it.
                // CloseClient ignores null, which covers a failure that occurs before CreateClient
                // assigns it.
                RevisionClient client = null;
                try {
                    ProtectedSlotHolder109.Invoke(fileInfo, InstanceHolder129.Invoke(fileStream));
                    client = CreateClient();
                    result = TaskSentinel72.Invoke(client, GuidExtensions.ToStringOrDefault(SharedHolder71.Invoke(document), ""), "Update", SharedHolder71.Invoke(document), fileInfo, versionId, 0, sessionToken, fileStream);
                    ProtectedSlotHolder110.Invoke(fileStream);
                    Knurl.Invoke(fileInfo, LeverHolder.Invoke(result[1]));
                }
                finally {
                    // The stream was opened before the try block, so it is disposed here whether
                    // the upload succeeds or throws.
                    if (fileStream != null) {
                        ComponentDisposer.Invoke(fileStream);
                    }
                    CloseClient(client);
                }
                return result;
            }
            else {
                OperationResult operationResult = DefaultHolder75.Invoke();
                SingletonHolder0811.Invoke(operationResult, InstanceHolder11.Invoke("Specified file path is invalid. '{0}'", filePath));
                Slot123.Invoke(operationResult, false);
                OperationResult[] results = new OperationResult[1];
                results[0] = operationResult;
                return results;
            }
        }

        private static RevisionClient CreateClient() {
            // Transport security is used only when the base address scheme is https; any other
            // scheme sends messages unsecured.
            var binding = new BasicHttpBinding(DefaultAtom.Invoke().Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MessageEncoding = WSMessageEncoding.Text;
            // Both limits are 10,000,000 bytes, and transfer is buffered, so a larger message is
            // rejected by WCF with a quota exception.
            binding.MaxBufferSize = 10000000;
            binding.MaxReceivedMessageSize = 10000000;
            StaticHolder1132.Invoke(binding, SingletonHolder1304.Invoke(binding));
            StaticHolder67.Invoke(binding, ConstantHolder014.Invoke());
            Bramble.Invoke(binding, TransferMode.Buffered);
            var endpointAddress = InstanceHolder0552.Invoke(string.Format("{0}/fp/services/v11_1/RevisionService.svc", TaskSlot047.Invoke(DefaultAtom.Invoke()), EmbeddedStringReader.ReadString(281257)));
            return InstanceHolder332.Invoke(binding, endpointAddress);
        }

        /// <summary>
        /// Calling Close on a faulted channel throws, so the channel is aborted instead.
        /// Communication and timeout failures during Close also end in Abort rather than
        /// propagating. Any other exception type still escapes.
        /// </summary>
        internal static void CloseClient(ICommunicationObject client) {
            if (client == null)
                return;
            try {
                if (client.State == CommunicationState.Faulted)
                    client.Abort();
                else
                    client.Close();
            }
            catch (CommunicationException) {
                client.Abort();
            }
            catch (TimeoutException) {
                client.Abort();
            }
        }
    }
}

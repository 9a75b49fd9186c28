/*
 * Wraps a remote document service for listing, finding, uploading and downloading documents in a
 * folder. The abstract base turns XML response text into typed response objects and throws when
 * StateHolder13 flags the parsed result. DocumentClient2 reaches the transfer client through
 * Holder192 for URLs, uploads and downloads, and checks each outcome itself. Downloads block on
 * each task in turn, so every call in this class is synchronous.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Talnelia.Asite.Dto.Document;
using Talnelia.Asite.Dto.Folder;

namespace App
{
    internal abstract class AsiteClientBase
    {
        protected AsiteClientBase()
        {
        }

        /// <summary>
        /// Parses with CurrentName.Name as the element name, then throws Holder80's exception when
        /// StateHolder13 flags the result. The message joins a stored text with StateHolder34's
        /// value from that result, so callers only ever receive results that passed the check.
        /// </summary>
        protected static TResponse GetResponse<TResponse>(string response) where TResponse : Talnelia.Asite.Dto.APIResponse.DataListResponseBase
        {
            TResponse result = XmlDeserializer.Deserialize<TResponse>(response, CurrentName.Name);
            if (StateHolder13.Apply(result))
            {
                throw Holder80.Invoke(Aurora.Invoke(EmbeddedStringReader.ReadString(139652), StateHolder34.Apply(result)));
            }
            return result;
        }

        /// <summary>
        /// Parses twice: once as a probe under a stored element name, and then always under the
        /// caller's elementName. A probe that fails to parse is ignored without error, and only a
        /// flagged probe result throws; the value returned always comes from the second parse.
        /// </summary>
        protected static TResponse GetResponseOrFetch<TResponse>(string response, string elementName) where TResponse : Talnelia.Asite.Dto.APIResponse.DataListResponseBase
        {
            TResponse result;
            if (XmlDeserializer.TryDeserialize<TResponse>(response, out result, EmbeddedStringReader.ReadString(139697)))
            {
                if (StateHolder13.Apply(result))
                {
                    throw Holder80.Invoke(Aurora.Invoke(EmbeddedStringReader.ReadString(139724), StateHolder34.Apply(result)));
                }
            }
            return XmlDeserializer.Deserialize<TResponse>(response, elementName);
        }
    }

    ///<summary>
    ///Lists, finds, uploads and downloads documents in a folder.</summary>
    internal sealed class DocumentClient2 : AsiteClientBase
    {
        /// <summary>
        /// Backing field of DocumentService; the constructor does not assign it directly.
        /// </summary>
        private FileTransferClient2 documentService;

        public DocumentClient2(string serviceUrl)
        {
            SingletonHolder993.Invoke(this, new FileTransferClient2(serviceUrl));
        }

        internal FileTransferClient2 DocumentService
        {
            get
            {
                return documentService;
            }
            set
            {
                documentService = value;
            }
        }

        public IEnumerable<AsiteDocument> GetDocuments(AsiteFolder folder)
        {
            // The folder URL from BuildFolderUrl goes through the checked parse, and
            // ConstantHolder094 pulls the documents out of the list response; a flagged response
            // throws instead of returning.
            return ConstantHolder094.Apply(AsiteClientBase.GetResponse<DocumentListsResponse>(Holder192.Invoke(this).BuildFolderUrl(folder)));
        }

        public AsiteDocument FindDocument(AsiteFolder folder, string name)
        {
            // NameMatcher carries the name into the predicate; every call fetches the full list
            // again, and the result is null when no document matches.
            DocumentClient2.NameMatcher matcher = new DocumentClient2.NameMatcher();
            matcher.Name = name;
            return System.Linq.Enumerable.FirstOrDefault<AsiteDocument>(GetDocuments(folder), new System.Func<AsiteDocument, bool>(matcher.MatchesName));
        }

        public bool DownloadDocument(string targetPath, AsiteDocument document, bool includeFile, bool includeSource, bool includeAlternateSource, string fileName = null)
        {
            // Adding the separator here lets later joins append a file name directly to
            // targetPath.
            targetPath = EnsureTrailingSeparator(targetPath);
            string folderPath = targetPath;
            string name = fileName;
            if (fileName == null)
            {
                // A null fileName falls back to a name taken from the document itself.
                name = SingletonHolder0432.Apply(document);
            }
            string resolvedName = name;
            System.Runtime.CompilerServices.TaskAwaiter<Talnelia.Asite.Dto.Document.DownloadResults> taskAwaiter;
            // Results are combined with &=, so one failed part does not stop the later downloads;
            // every requested part is still attempted.
            bool allSucceeded = true;
            if (includeFile)
            {
                // Each optional part goes into the same subdirectory named after the document,
                // which CreateSubDirectory builds again on each call.
                folderPath = CreateSubDirectory(targetPath, resolvedName);
                taskAwaiter = ViewerHolder.Apply(Holder192.Invoke(this).DownloadDocumentFileAsync(document, Aurora.Invoke(folderPath, EmbeddedStringReader.ReadString(139769))));
                Talnelia.Asite.Dto.Document.DownloadResults fileResults = StaticHolder13.Invoke(ref taskAwaiter);
                allSucceeded &= IsSuccessful(fileResults);
            }
            if (includeSource)
            {
                folderPath = CreateSubDirectory(targetPath, resolvedName);
                taskAwaiter = ViewerHolder.Apply(Holder192.Invoke(this).DownloadDocumentSourceAsync(document, Aurora.Invoke(folderPath, EmbeddedStringReader.ReadString(139800))));
                Talnelia.Asite.Dto.Document.DownloadResults sourceResults = StaticHolder13.Invoke(ref taskAwaiter);
                allSucceeded &= IsSuccessful(sourceResults);
            }
            if (includeAlternateSource)
            {
                folderPath = CreateSubDirectory(targetPath, resolvedName);
                taskAwaiter = ViewerHolder.Apply(Holder192.Invoke(this).DownloadDocumentCopyAsync(document, Aurora.Invoke(folderPath, EmbeddedStringReader.ReadString(139839))));
                Talnelia.Asite.Dto.Document.DownloadResults alternateResults = StaticHolder13.Invoke(ref taskAwaiter);
                allSucceeded &= IsSuccessful(alternateResults);
            }
            // The main document is always downloaded, straight into targetPath, whatever the
            // flags.
            string documentPath = Aurora.Invoke(targetPath, resolvedName);
            taskAwaiter = ViewerHolder.Apply(Holder192.Invoke(this).DownloadDocumentAsync(document, documentPath));
            Talnelia.Asite.Dto.Document.DownloadResults downloadResults = StaticHolder13.Invoke(ref taskAwaiter);
            // Returns true only when the main download and every requested optional part succeed.
            return allSucceeded && IsSuccessful(downloadResults);
        }

        private static bool IsSuccessful(Talnelia.Asite.Dto.Document.DownloadResults results)
        {
            // When FailureHolder does not flag the results, the 0/1 value of InstanceHolder042 is
            // compared with a stored integer; otherwise a stored integer decides the outcome.
            if (!FailureHolder.Apply(results))
            {
                return (InstanceHolder042.Apply(results) ? 1 : 0) == EmbeddedDataReader.ReadInt32(55816);
            }
            return EmbeddedDataReader.ReadInt32(55820) != 0;
        }

        public DocumentUploadResponse UploadDocument(string filePath, AsiteFolder folder, DocumentUploadPropertiesDto properties, string fileName = null)
        {
            string resolvedName = fileName;
            if (fileName == null)
            {
                // Without an explicit name, one is derived from filePath, and it becomes the
                // upload's file name.
                resolvedName = SingletonHolder493.Invoke(filePath);
            }
            fileName = resolvedName;
            NameValueCollection formValues = ConstantHolder084.Invoke();
            // Five form fields are taken from the properties; the boolean field is first turned
            // into text, because NameValueCollection holds only strings.
            InstanceHolder0742.Apply(formValues, EmbeddedStringReader.ReadString(139902), ServiceHolder008.Apply(properties));
            InstanceHolder0742.Apply(formValues, EmbeddedStringReader.ReadString(139921), PropertyHolder2.Apply(properties));
            InstanceHolder0742.Apply(formValues, EmbeddedStringReader.ReadString(139938), PropertyHolder3.Apply(properties));
            NameValueCollection flagValues = formValues;
            string flagKey = EmbeddedStringReader.ReadString(139965);
            bool flag = SingletonHolder050.Apply(properties);
            InstanceHolder0742.Apply(flagValues, flagKey, TextHolder.Apply(SingletonHolder634.Invoke(ref flag)));
            InstanceHolder0742.Apply(formValues, EmbeddedStringReader.ReadString(140002), SingletonHolder99.Apply(properties));
            NameValueCollection uploadValues = formValues;
            string encodedName = DefaultHolder55.Invoke(fileName);
            // The upload response is parsed under CurrentName.Name, without the StateHolder13
            // check used by the base-class helpers.
            DocumentUploadResponse documentUploadResponse = XmlDeserializer.Deserialize<DocumentUploadResponse>(Holder192.Invoke(this).UploadFile(folder, fileName, filePath, uploadValues), CurrentName.Name);
            // When StringValidator rejects SingletonHolder077's value, a six-part message is built
            // from stored texts, the file name and two values from the response, and then thrown.
            if (!StringValidator.Invoke(SingletonHolder077.Apply(documentUploadResponse)))
            {
                string[] parts = ArrayFactory.Create(EmbeddedDataReader.ReadInt32(55824));
                parts[EmbeddedDataReader.ReadInt32(55828)] = EmbeddedStringReader.ReadString(140029);
                parts[EmbeddedDataReader.ReadInt32(55832)] = fileName;
                parts[EmbeddedDataReader.ReadInt32(55836)] = EmbeddedStringReader.ReadString(140086);
                parts[EmbeddedDataReader.ReadInt32(55840)] = InstanceHolder0212.Apply(documentUploadResponse);
                parts[EmbeddedDataReader.ReadInt32(55844)] = EmbeddedStringReader.ReadString(140121);
                parts[EmbeddedDataReader.ReadInt32(55848)] = SingletonHolder077.Apply(documentUploadResponse);
                throw Holder80.Invoke(StringConcatenator.Invoke(parts));
            }
            return documentUploadResponse;
        }

        /// <summary>
        /// Returns path plus name plus a trailing separator and creates the directory only when
        /// DefaultHolder28 reports it is absent. Any exception is caught and dropped, so the caller
        /// gets the composed path, or the separator-ended input path if composing failed, even when
        /// no directory exists.
        /// </summary>
        private string CreateSubDirectory(string path, string name)
        {
            path = EnsureTrailingSeparator(path);
            string directoryPath = path;
            try
            {
                directoryPath = Slot6.Invoke(EmbeddedStringReader.ReadString(140156), path, name, System.IO.Path.DirectorySeparatorChar);
                if (!DefaultHolder28.Invoke(directoryPath))
                {
                    System.IO.DirectoryInfo directoryInfo = Holder1002.Invoke(directoryPath);
                }
            }
            catch (System.Exception)
            {
            }
            return directoryPath;
        }

        /// <summary>
        /// Appends the platform separator only when Sentinel096 reports that the path lacks it, so
        /// the call is idempotent for a given path.
        /// </summary>
        private static string EnsureTrailingSeparator(string path)
        {
            string value = path;
            char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
            if (!Sentinel096.Apply(value, SlotHolder130.Invoke(ref directorySeparatorChar)))
            {
                path = Peak.Invoke(EmbeddedStringReader.ReadString(57037), path, System.IO.Path.DirectorySeparatorChar);
            }
            return path;
        }
        /// <summary>
        /// Holds the searched name so FindDocument can pass a plain predicate to FirstOrDefault.
        /// </summary>
        private sealed class NameMatcher
        {
            public string Name;

            public NameMatcher()
            {
            }

            internal bool MatchesName(AsiteDocument document)
            {
                // The comparison is done by SharedHolder127 between the value Juniper reads from
                // the document and Name.
                return SharedHolder127.Apply(Juniper.Apply(document), Name);
            }
        }
    }
}

/*
 * Describes a file uploader as a set of read-write properties, covering the file, its name and
 * bytes, the HTTP method and URL, credentials, the company, project and target-folder identifiers,
 * and response options. A single UploadFile method takes a source and a destination.
 */
using System.IO;

namespace App
{
    internal interface IGlueUploader
    {
        FileInfo FileToUpload { get; set; }
        string FileFullPath { get; set; }
        string FileName { get; set; }
        string HttpMethod { get; set; }
        string FullUrl { get; set; }
        string ApiKey { get; set; }
        string ApiSecret { get; set; }
        string CompanyId { get; set; }
        string ProjectId { get; set; }
        string GlueTargetFolderGuid { get; set; }
        string AuthorizationToken { get; set; }
        string ResponseFormat { get; set; }
        int CHUNK_SIZE { get; set; }
        bool Pretty { get; set; }
        bool NoHttpStatus { get; set; }
        string UrlEncodedFileName { get; set; }
        byte[] FileBuffer { get; set; }
        /// <summary>
        /// These two are read-only, unlike every other property here.
        /// </summary>
        string ServiceBaseUrl { get; }
        string UploadPath { get; }

        /// <summary>
        /// Callers that omit either flag get true.
        /// </summary>
        void UploadFile(string source, string destination, bool firstOption = true, bool secondOption = true);
    }
}

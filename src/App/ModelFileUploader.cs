/*
 * Uploads a model file in fixed-size parts, parses the final response into an upload result, and
 * requests a download for a file id. Each UploadFile overload wraps the caller's request in a new
 * FileUploadRequest and prepares it. It then passes the request to _UploadFileToS3, which cuts the
 * buffer into CHUNK_SIZE pieces and sends them in order through FileUploader.UploadBytes. The
 * latest request and result are kept in fields behind the properties, so each call overwrites what
 * the previous call left.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;
using Talnelia.Bim360.Glue.Dto.Response.V1;
using Talnelia.Util.Logging;

namespace App
{
    /// <summary>      
    /// Upload flujo.
    /// </summary>
    internal sealed class ModelFileUploader : FileUploader, IModelFileService, IFlowService
    {
        private GlueUploadFileResponseDto_V1 _uploadResponseDto;
        private FileUploadRequest _modelUploadCallDto;
        private UploadRequest _modelDownloadCallDto;
        
        public ModelFileUploader(Logger logger) : base(logger)
        {

        }

        public FileUploadRequest ModelUploadCallDto
        {
            get { return _modelUploadCallDto; }
            set { _modelUploadCallDto = value; }
        }

        public UploadRequest ModelDownloadCallDto
        {
            get { return _modelDownloadCallDto; }
            set { _modelDownloadCallDto = value; }
        }

        public GlueUploadFileResponseDto_V1 UploadResponseDto
        {
            get { return _uploadResponseDto; }
            set { _uploadResponseDto = value; }
        }

        /// <summary>
        /// Returns null at once for a null request. _UploadFileToS3 throws on any non-OK part, so
        /// the status check passes whenever it is reached. A null return after the upload therefore
        /// means the body deserialized to null, and UploadResponseDto then keeps the shared
        /// holder's value assigned just before.
        /// </summary>
        public GlueUploadFileResponseDto_V1 UploadFile(IFileUploadRequest callDto, FileInfo file)
        {
            if (callDto == null)
            {
                return null;
            }
            this.ModelUploadCallDto = new FileUploadRequest(callDto, file);

            this.ModelUploadCallDto.UploadFile(EmbeddedStringReader.ReadString(277487), EmbeddedStringReader.ReadString(140704), false, false);
            ApiResponse response = _UploadFileToS3(this.ModelUploadCallDto);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                JavaScriptSerializer ser = ApiClient.CreateJsonSerializer();
                _uploadResponseDto = GlueUploadResponseHolder.Response;
                GlueUploadFileResponseDto_V1 responseObj = ser.Deserialize<GlueUploadFileResponseDto_V1>(response.ResponseData);
                if (responseObj != null)
                {
                    _uploadResponseDto = responseObj;

                    return this.UploadResponseDto;
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same flow as the overload above but has no null check on callDto and takes
        /// no file. A deserialized result is also flagged as uploaded when the response's IsChecked
        /// is false.
        /// </summary>
        public GlueUploadFileResponseDto_V1 UploadFile(IFileUploadRequest callDto)
        {
            this.ModelUploadCallDto = new FileUploadRequest(callDto);

            this.ModelUploadCallDto.UploadFile(EmbeddedStringReader.ReadString(277487), EmbeddedStringReader.ReadString(140704), false, false);
            ApiResponse response = _UploadFileToS3(this.ModelUploadCallDto);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                JavaScriptSerializer ser = ApiClient.CreateJsonSerializer();
                _uploadResponseDto = GlueUploadResponseHolder.Response;
                GlueUploadFileResponseDto_V1 responseObj = ser.Deserialize<GlueUploadFileResponseDto_V1>(response.ResponseData);
                if (responseObj != null)
                {
                    if (!response.IsChecked)
                    {
                        responseObj.SetUploaded(true);
                    }
                    _uploadResponseDto = responseObj;

                    return this.UploadResponseDto;
                }
            }
            return null;
        }


        /// <summary>
        /// Sends the request's FileBuffer in consecutive parts and returns the last part's
        /// response. The buffer must hold at least FileToUpload.Length bytes, or Buffer.BlockCopy
        /// throws. For 25 bytes with CHUNK_SIZE 10, it sends parts 0, 1 and 2 of 10, 10 and 5
        /// bytes.
        /// </summary>
        private ApiResponse _UploadFileToS3(IGlueUploader uploader)
        {
            byte[] fileBytes = uploader.FileBuffer;
            long totalBytes = uploader.FileToUpload.Length;

            // The loop always runs at least once, so this starting value is always replaced before
            // it is returned.
            ApiResponse response = Dune2.CurrentProfile;
            long lastByteSent = 0, currByteIndex = 0;
            int currPart = 0;
            // This part count is sent with every part. It is the byte count divided by CHUNK_SIZE,
            // plus an embedded offset, rounded up, and it is never less than one.
            int partLength = (int)Math.Ceiling((float)totalBytes / (float)uploader.CHUNK_SIZE + EmbeddedDataReader.ReadDouble(73896));
            if (partLength == 0) partLength = 1;
            int uploadedByteSize = 0;
            // The currPart == 0 test forces one pass even for an empty file, which then sends a
            // single zero-length part.
            while (uploadedByteSize < totalBytes || currPart == 0)
            {
                long bytesLeft = totalBytes - lastByteSent;
                long currentChunkSize;
                if (bytesLeft > uploader.CHUNK_SIZE)
                {
                    // Si el tamaño de los bytes que quedan es mayor que el tamaño de la parte, se usa el tamaño de la parte
                    currentChunkSize = uploader.CHUNK_SIZE;
                }
                else
                {
                    // Si no, establece el tamaño de la parte actual en los bytes que quedan
                    currentChunkSize = bytesLeft;
                }

                // Obtiene el array de bytes actual
                byte[] currentByteArr = new byte[currentChunkSize];

                // Copia un chunk del array de bytes fileBytes a currentByteArr
                Buffer.BlockCopy(fileBytes, (int)currByteIndex, currentByteArr, 0, (int)currentChunkSize);

                // Sube currentByteArr
                response = FileUploader.UploadBytes(uploader, currentByteArr, currPart, partLength);

                // Any non-OK part aborts the whole upload. The message carries the part index, the
                // part count and the last line of the response body.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    string exceptionMsg = String.Format(EmbeddedStringReader.ReadString(277518), currPart, partLength);
                    throw new Exception(exceptionMsg + EmbeddedStringReader.ReadString(3633) + response.ResponseData.Split('\n').Last());
                }
                currByteIndex += currentChunkSize;
                lastByteSent += currentChunkSize;
                currPart += 1;
                // Adds a full CHUNK_SIZE even for a shorter last part, so the counter ends past
                // totalBytes and the loop stops. In the 25-byte case it reads 10, 20, then 30.
                uploadedByteSize += uploader.CHUNK_SIZE;
            }

            return response;
        }

        /// <summary>
        /// Builds and signs a ModelRequest for the file id and sends it with two embedded settings.
        /// It returns the response unparsed and stores nothing on this instance.
        /// </summary>
        public ApiResponse RequestDownload(IApiCredentials credentials, string fileId)
        {
            ModelRequest request = new ModelRequest(credentials, fileId);
            request.BuildSignedUrl(EmbeddedStringReader.ReadString(277611), "", EmbeddedStringReader.ReadString(140704), EmbeddedDataReader.ReadInt32(73936) != 0, EmbeddedDataReader.ReadInt32(73940) != 0);

            ApiResponse response = FileUploader.UploadFile(request, EmbeddedDataReader.ReadInt32(73944), EmbeddedDataReader.ReadInt32(73948));

            return response;
        }
    }
}

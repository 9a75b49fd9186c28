/*
 * Sends HTTP requests through HttpWebRequest and packs each outcome into an ApiResponse holding
 * the status code, the body text and a message made of headers plus body. UploadFile runs a
 * general request inside ExecuteSafely and turns a WebException into a logged failure whose status
 * comes from the error response. UploadBytes builds one chunk of a multipart upload from the
 * uploader's ids and credentials, a timestamp signature, first and last chunk markers, and the
 * file bytes. On the last chunk it also checks that the body parses as the upload result.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Talnelia.Bim360.Glue.Enumerations;
using Talnelia.Util.Logging;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    /// <summary>
    /// Relies on ApiClient helpers (ExecuteSafely, ReadResponseHeaders, ReadResponseBody,
    /// BuildMultipartBody, FormatMessage, CreateJsonSerializer) for wrapping, reading, body
    /// building and signing.
    /// </summary>
    internal class FileUploader : ApiClient
    {
        public FileUploader(Logger logger) : base(logger) { }

        /// <summary>
        /// リクエストを送信し、レスポンスを返します。
        /// </summary>
        /// <returns>レスポンスオブジェクト</returns>
        protected static ApiResponse UploadFile(IHttpRequest item, int chunkOffset = 0, int chunkLength = 0)
        {
            // The request runs inside ExecuteSafely, so exceptions other than WebException are
            // left to that helper, and its return value becomes this method's result.
            var actionResult = ExecuteSafely<ApiResponse>(() =>
            {
                ApiResponse responseDataObject = new ApiResponse();
                // Starts empty, so after a failure the message holds only the error details,
                // because headers and body are never read.
                string message = "";
                try
                {
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(item.FullUrl);
                    // ヘッダ設定
                    httpRequest.Method = item.HttpMethod;
                    // A Range header is added only when the offset or the length exceeds
                    // thresholds read from embedded data.
                    if (chunkOffset > EmbeddedDataReader.ReadInt32(80736) || chunkLength > EmbeddedDataReader.ReadInt32(80740))
                    {
                        httpRequest.AddRange(chunkOffset, chunkLength);
                    }
                    httpRequest.ContentType = EmbeddedStringReader.ReadString(278562);
                    // A body is written only for methods other than the two stored method names,
                    // so no request stream is opened for those.
                    if (item.HttpMethod != EmbeddedStringReader.ReadString(140649) && item.HttpMethod != EmbeddedStringReader.ReadString(293504))
                    {
                        WriteRequestBody(httpRequest, item.PostBody);
                    }

                    // GetResponse throws WebException for error statuses, and the catch below
                    // handles that case.
                    using (HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        string headers = ReadResponseHeaders(response);
                        string responseString = ReadResponseBody(response);
                        message = headers + responseString;
                        responseDataObject.ResponseText = responseString;
                        responseDataObject.StatusCode = response.StatusCode;
                        response.Close();
                    }
                }
                catch (WebException exc)
                {
                    // exc.Response is null when no HTTP response arrived, for example on a
                    // connection failure or timeout, so status 0 marks that no server status
                    // exists.
                    HttpWebResponse errorResponse = exc.Response as HttpWebResponse;
                    if (errorResponse == null)
                    {
                        responseDataObject.StatusCode = (HttpStatusCode)0;
                    }
                    else
                    {
                        responseDataObject.StatusCode = errorResponse.StatusCode;
                    }

                    // The failure is logged and not rethrown, so callers always get an ApiResponse
                    // and must check StatusCode.
                    message = message + ExtractErrorDetails(exc);
                    Logger.Fatal(EmbeddedStringReader.ReadString(293513), exc);
                }

                responseDataObject.Message = message;
                return responseDataObject;
            });
            return actionResult;
        }

        /// <summary>
        /// ファイルデータをアップロードします。
        /// </summary>
        /// <returns>レスポンスオブジェクト</returns>
        protected static ApiResponse UploadBytes(IGlueUploader uploader, byte[] byteData, int chunkIndex, int chunkCount)
        {
            ApiResponse responseDataObject = new ApiResponse();
            string message = string.Empty;
            // Expect100Continue is a process-wide ServicePointManager setting, so this assignment
            // also affects every later HttpWebRequest in the process.
            ServicePointManager.Expect100Continue = EmbeddedDataReader.ReadInt32(74068) != 0;

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uploader.FullUrl);
            // ヘッダ設定
            httpRequest.Accept = EmbeddedStringReader.ReadString(278489);
            httpRequest.Method = EmbeddedStringReader.ReadString(140704);
            httpRequest.ContentType = EmbeddedStringReader.ReadString(278562);
            // HttpWebRequest.Timeout is in milliseconds.
            httpRequest.Timeout = EmbeddedDataReader.ReadInt32(74072);

            List<PostDataParam> paramList = new List<PostDataParam>();
            int timestamp = CurrentUnixTime();
            string timestampText = timestamp.ToString();
            // The same timestamp text is sent as a form field further down, so the receiver can
            // recompute the signature from key, secret and timestamp.
            string signature = FormatMessage(uploader.ApiKey, uploader.ApiSecret, timestampText);
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278736), EmbeddedStringReader.ReadString(277451).ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(146724), uploader.CompanyId.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278749), uploader.ApiKey.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278764), uploader.AuthorizationToken.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(146218), uploader.ProjectId.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278785), uploader.GlueTargetFolderGuid.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278814), chunkCount.ToString(), PostDataParamType.Metadata));
            // With chunkCount 1 and chunkIndex 0, both this first-chunk marker and the last-chunk
            // marker below are added.
            if (chunkIndex == 0)
            {
                paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278837), EmbeddedStringReader.ReadString(11112), PostDataParamType.Metadata));
            }
            if (chunkIndex == chunkCount - 1)
            {
                paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278850), EmbeddedStringReader.ReadString(11112), PostDataParamType.Metadata));
            }
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(86994), timestampText.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278879), signature.ToString(), PostDataParamType.Metadata));
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278886), chunkIndex.ToString(), PostDataParamType.Metadata));
            // The file content goes last with the uploader's file name, and it is the only
            // parameter of Content type.
            paramList.Add(new PostDataParam(EmbeddedStringReader.ReadString(278911), uploader.FileName, byteData, PostDataParamType.Content));

            byte[] bytes = BuildMultipartBody(paramList);

            // ContentLength must match the bytes written below and must be set before
            // GetRequestStream is called.
            httpRequest.ContentLength = bytes.Length; //バイト数設定

            using (Stream requestStream = httpRequest.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);

                // ストリームを閉じる。
                requestStream.Close();
            }

            // Unlike UploadFile, nothing here catches WebException, so an error status or network
            // failure propagates to the caller.
            using (HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse())
            {
                string headers = ReadResponseHeaders(response);
                string responseString = ReadResponseBody(response);
                message = headers + responseString;
                responseDataObject.ResponseText = responseString;
                responseDataObject.StatusCode = response.StatusCode;
            }

            if (chunkIndex == chunkCount - 1)
            {
                try
                {
                    // Only whether deserialization throws matters here, since the parsed object is
                    // discarded. Earlier chunks skip this check.
                    CreateJsonSerializer().Deserialize<GlueUploadFileResponseDto_V1>(responseDataObject.ResponseText);
                }
                catch
                {
                    // A body that cannot be parsed is reported as status 0 with IsSuccess false,
                    // even if the HTTP status was a success.
                    responseDataObject.StatusCode = (HttpStatusCode)0;
                    responseDataObject.IsSuccess = false;
                }
            }

            responseDataObject.Message = message;

            return responseDataObject;
        }
    }
}

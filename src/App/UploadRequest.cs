/*
 * Holds the state of an upload request as plain string and FileInfo properties. These are filled
 * either by hand after the parameterless constructor or copied from an IFileUploadRequest. The
 * copying constructor and SetFileFields write values through external helper delegates that take
 * this instance, so later steps can read back what earlier steps stored. BuildPostBody derives a
 * nonce from Md5Helper.DaysUntilExpiry, signs it with Md5Helper.HashConcatenated over two stored
 * values and the nonce, and assembles a labelled body. It then stores a URL-plus-body string on
 * the instance. MultipartBoundary and EncodedBoundary are recomputed on every read rather than
 * cached.
 */
using System;
using System.IO;

namespace App
{
    internal sealed class UploadRequest : Md5Helper, IHttpRequest
    {
        /// <summary>
        /// Backing fields for the properties below. None is checked or defaulted, so after the
        /// parameterless constructor every one stays null until it is set.
        /// </summary>
        private string fullUrl;
        private string urlEndpoint;
        private FileInfo fileToUpload;
        private string fileFullPath;
        private string fileName;
        private string httpMethod;
        private string apiKey;
        private string apiSecret;
        private string companyId;
        private string projectId;
        private string modelId;
        private string downloadUrl;
        private string authorizationToken;
        private string postBody;
        private string responseFormat;

        /// <summary>
        /// Leaves every field null, so callers must set the properties themselves before the
        /// request is used.
        /// </summary>
        public UploadRequest()
        {
        }

        public UploadRequest(IFileUploadRequest request)
        {
            try
            {
                // Each step reads one value from request with a Run helper and writes it onto this
                // instance with an Invoke helper.
                SingletonHolder784.Invoke(this, Grouper.Run(request));
                DefaultPrimary.Invoke(this, ApiSecretReader.Run(request));
                Meadow.Invoke(this, ServiceHolder044.Run(request));
                ProjectIdWriter.Invoke(this, Holder1132.Run(request));
                ModelIdWriter.Invoke(this, FolderGuidReader.Run(request));
                TaskSlot013.Invoke(this, ConstantHolder09.Run(request));
                // Builds the FileInfo from a value read back off this instance, so it depends on
                // what the preceding steps have stored. FileInfo throws if that value is null or
                // empty, and the exception leaves the constructor.
                FileInfoWriter.Invoke(this, new FileInfo(ConstantHolder51.Invoke(this)));
                StateHolder15.Invoke(this, Holder1110.Run(request));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string FullUrl
        {
            get { return fullUrl; }
            set { fullUrl = value; }
        }

        public string UrlEndpoint
        {
            get { return urlEndpoint; }
            set { urlEndpoint = value; }
        }

        public FileInfo FileToUpload
        {
            get { return fileToUpload; }
            set { fileToUpload = value; }
        }

        public string FileFullPath
        {
            get { return fileFullPath; }
            set { fileFullPath = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string HttpMethod
        {
            get { return httpMethod; }
            set { httpMethod = value; }
        }

        public string ApiKey
        {
            get { return apiKey; }
            set { apiKey = value; }
        }

        public string ApiSecret
        {
            get { return apiSecret; }
            set { apiSecret = value; }
        }

        public string CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }

        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string ModelId
        {
            get { return modelId; }
            set { modelId = value; }
        }

        public string DownloadUrl
        {
            get { return downloadUrl; }
            set { downloadUrl = value; }
        }

        public string AuthorizationToken
        {
            get { return authorizationToken; }
            set { authorizationToken = value; }
        }

        public string PostBody
        {
            get { return postBody; }
            set { postBody = value; }
        }

        public string ResponseFormat
        {
            get { return responseFormat; }
            set { responseFormat = value; }
        }

        public string MultipartBoundary
        {
            get
            {
                // Recomputed on each read by turning the int from Md5Helper.DaysUntilExpiry into a
                // string. Two reads give the same text only while that int is unchanged.
                int timestamp = Md5Helper.DaysUntilExpiry();
                return IntToStringConverter.Invoke(ref timestamp);
            }
        }

        public string EncodedBoundary
        {
            // Passes a freshly read MultipartBoundary through Md5Helper.ComputeMd5Hex, so it
            // matches an earlier MultipartBoundary read only if the underlying int has not changed
            // in between.
            get { return Md5Helper.ComputeMd5Hex(MultipartBoundary); }
        }

        public void SetFileFields(string filePath, string name, bool option1 = true, bool option2 = true)
        {
            // Stores the path and name on this instance and sets one more value from an embedded
            // string. It then builds a combined string from stored values and another embedded
            // string, and stores that too.
            DefaultOpen.Invoke(this, filePath);
            SingletonHolder047.Invoke(this, name);
            InstanceHolder100.Invoke(this, EmbeddedStringReader.ReadString(277451));
            StaticHolder058.Invoke(this, BodyBuilder.Invoke(SingletonHolder1285.Invoke(this), EmbeddedStringReader.ReadString(277851), FlatToken.Invoke(this)));
        }

        public void BuildPostBody(string path)
        {
            PathWriter.Invoke(this, path);
            string body = "";
            // The nonce is computed once and reused in both the signature and the body, so the two
            // always carry the same value even if DaysUntilExpiry would return something else
            // later in the call.
            int timestamp = Md5Helper.DaysUntilExpiry();
            string nonce = IntToStringConverter.Invoke(ref timestamp);
            string signature = Md5Helper.HashConcatenated(InstanceHolder0403.Invoke(this), InstanceHolder52.Invoke(this), nonce);
            body = "";
            // Each BodyBuilder call appends one embedded label and one value, in a fixed order.
            // The first six values are wrapped by Builder and include the nonce and signature,
            // while the last pair appends BodyReader's value unwrapped.
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277704), Builder.Invoke(HttpMethodReader.Invoke(this)));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277727), Builder.Invoke(InstanceHolder0403.Invoke(this)));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277746), Builder.Invoke(InstanceHolder0372.Invoke(this)));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277771), Builder.Invoke(nonce));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277794), Builder.Invoke(signature));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277805), Builder.Invoke(ConstantHolder054.Invoke(this)));
            body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277830), BodyReader.Invoke(this));
            string url = "";
            url = EmbeddedStringReader.ReadString(277851);
            // Compares the tail of url, starting at an offset computed by InstanceHolder1014 on
            // url minus an embedded integer, with an embedded string. Only on a match is url
            // passed through Aurora with that same string.
            if (TaskSlot090.Invoke(Sentinel020.Run(url, InstanceHolder1014.Run(url) - EmbeddedDataReader.ReadInt32(74020)), EmbeddedStringReader.ReadString(14077)))
            {
                url = Aurora.Invoke(url, EmbeddedStringReader.ReadString(14077));
            }
            // Appends an embedded string and the finished body to url and stores the result on
            // this instance. Callers read the outcome from the instance, because the method
            // returns nothing.
            url = BodyBuilder.Invoke(url, EmbeddedStringReader.ReadString(277908), body);
            StaticHolder022.Invoke(this, url);
        }
    }
}

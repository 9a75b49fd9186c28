/*
 * Holds the settings for one file upload: API key and secret, identifiers, response-format flags,
 * the file and its bytes. Two constructors fill these from an IFileUploadRequest, and the second
 * also takes the file directly. UploadFile then stores the path, the target name, two values read
 * from embedded data and the two flags. It reads the file's bytes, then builds further values from
 * the instance's own state. Plain properties read and write backing fields, while ServiceBaseUrl
 * and UploadPath are recomputed from base-class helpers on every read.
 */
namespace App
{
    /// <summary>
    /// Md5Helper supplies the static helpers that the computed properties and UploadFile rely on.
    /// </summary>
    internal sealed class FileUploadRequest : Md5Helper, IGlueUploader
    {
        
        private string fullUrl;
        
        private string urlEndpoint;
        
        private System.IO.FileInfo fileToUpload;
        
        private string fileFullPath;
        
        private string fileName;
        
        private string httpMethod;
        
        private string apiKey;
        
        private string apiSecret;
        
        private string companyId;
        
        private string projectId;
        
        private string glueTargetFolderGuid;
        
        private string authorizationToken;
        
        private string responseFormat;
        
        private int chunkSize;
        
        private bool pretty;
        
        private bool noHttpStatus;
        
        private string urlEncodedFileName;
        
        private byte[] fileBuffer;
        
        /// <summary>
        /// Leaves every field at its default (null strings and references, zero chunk size, false
        /// flags) until properties are assigned or UploadFile runs.
        /// </summary>
        public FileUploadRequest()
        {
        }
        
        /// <summary>
        /// Each step reads one value from the request and passes it, with this instance, to a
        /// paired helper. The FileInfo is built only after the path value has been stored, and only
        /// when that value is non-null, because constructing a FileInfo from null throws.
        /// </summary>
        public FileUploadRequest(IFileUploadRequest request)
        {
            try
            {
                ApiKeyBinder.Invoke(this, Grouper.Get(request));
                Slot60.Invoke(this, ApiSecretReader.Get(request));
                SingletonHolder663.Invoke(this, ServiceHolder044.Get(request));
                StaticHolder089.Invoke(this, Holder1132.Get(request));
                SingletonHolder121.Invoke(this, FolderGuidReader.Get(request));
                FormatBinder.Invoke(this, ConstantHolder09.Get(request));
                if (SingletonHolder772.Invoke(this) != null)
                {
                    Holder312.Invoke(this, new System.IO.FileInfo(SingletonHolder772.Invoke(this)));
                }
                DefaultSubstitute.Invoke(this, Holder1110.Get(request));
                Holder212.Invoke(this, InstanceHolder1005.Get(request));
            }
            catch (System.Exception)
            {
                // Any exception from a helper propagates unchanged, leaving the instance partly
                // filled.
                throw;
            }
        }
        
        /// <summary>
        /// Follows the same sequence, but the file comes from the argument. The value that the
        /// first constructor took from the request's folder reader is read from the file here. The
        /// FileInfo is stored as given, and the fourth value is read back from this instance
        /// instead of from the request, so it runs after the first three assignments.
        /// </summary>
        public FileUploadRequest(IFileUploadRequest request, System.IO.FileInfo file)
        {
            try
            {
                ApiKeyBinder.Invoke(this, Grouper.Get(request));
                Slot60.Invoke(this, ApiSecretReader.Get(request));
                SingletonHolder663.Invoke(this, ServiceHolder044.Get(request));
                StaticHolder089.Invoke(this, SingletonHolder029.Invoke(this));
                SingletonHolder121.Invoke(this, InstanceHolder855.Get(file));
                Holder312.Invoke(this, file);
                FormatBinder.Invoke(this, ConstantHolder09.Get(request));
                DefaultSubstitute.Invoke(this, Holder1110.Get(request));
                Holder212.Invoke(this, InstanceHolder1005.Get(request));
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public string FullUrl
        {
            get
            {
                return fullUrl;
            }
            set
            {
                fullUrl = value;
            }
        }
        
        public string UrlEndpoint
        {
            get
            {
                return urlEndpoint;
            }
            set
            {
                urlEndpoint = value;
            }
        }
        
        public System.IO.FileInfo FileToUpload
        {
            get
            {
                return fileToUpload;
            }
            set
            {
                fileToUpload = value;
            }
        }
        
        public string FileFullPath
        {
            get
            {
                return fileFullPath;
            }
            set
            {
                fileFullPath = value;
            }
        }
        
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        
        public string HttpMethod
        {
            get
            {
                return httpMethod;
            }
            set
            {
                httpMethod = value;
            }
        }
        
        public string ApiKey
        {
            get
            {
                return apiKey;
            }
            set
            {
                apiKey = value;
            }
        }
        
        public string ApiSecret
        {
            get
            {
                return apiSecret;
            }
            set
            {
                apiSecret = value;
            }
        }
        
        public string CompanyId
        {
            get
            {
                return companyId;
            }
            set
            {
                companyId = value;
            }
        }
        
        public string ProjectId
        {
            get
            {
                return projectId;
            }
            set
            {
                projectId = value;
            }
        }
        
        public string GlueTargetFolderGuid
        {
            get
            {
                return glueTargetFolderGuid;
            }
            set
            {
                glueTargetFolderGuid = value;
            }
        }
        
        public string AuthorizationToken
        {
            get
            {
                return authorizationToken;
            }
            set
            {
                authorizationToken = value;
            }
        }
        
        public string ResponseFormat
        {
            get
            {
                return responseFormat;
            }
            set
            {
                responseFormat = value;
            }
        }
        
        /// <summary>
        /// Plain int with a constant-style name; the setter stores any value, including zero or
        /// negatives.
        /// </summary>
        public int CHUNK_SIZE
        {
            get
            {
                return chunkSize;
            }
            set
            {
                chunkSize = value;
            }
        }
        
        public bool Pretty
        {
            get
            {
                return pretty;
            }
            set
            {
                pretty = value;
            }
        }
        
        public bool NoHttpStatus
        {
            get
            {
                return noHttpStatus;
            }
            set
            {
                noHttpStatus = value;
            }
        }
        
        public string UrlEncodedFileName
        {
            get
            {
                return urlEncodedFileName;
            }
            set
            {
                urlEncodedFileName = value;
            }
        }
        
        /// <summary>
        /// Returns and stores the array reference itself, so the caller and this instance share one
        /// buffer.
        /// </summary>
        public byte[] FileBuffer
        {
            get
            {
                return fileBuffer;
            }
            set
            {
                fileBuffer = value;
            }
        }
        
        /// <summary>
        /// Not backed by a field: each read calls the base-class integer helper and converts the
        /// result to a string, passing the local by ref.
        /// </summary>
        public string ServiceBaseUrl
        {
            get
            {
                var days = Md5Helper.DaysUntilExpiry();
                return IntToStringConverter.Invoke(ref days);
            }
        }
        
        /// <summary>
        /// The hex MD5 of ServiceBaseUrl, so each read evaluates that property again and the hash
        /// changes whenever its string does.
        /// </summary>
        public string UploadPath
        {
            get
            {
                return Md5Helper.ComputeMd5Hex(ServiceBaseUrl);
            }
        }
        
        /// <summary>
        /// Both flags default to true when omitted. The path and target name are stored first,
        /// followed by values read from embedded data at fixed offsets and then the flags.
        /// </summary>
        public void UploadFile(string filePath, string targetName, bool pretty = true, bool noHttpStatus = true)
        {
            Holder1292.Invoke(this, filePath);
            InstanceHolder0802.Invoke(this, targetName);
            Orbit.Invoke(this, EmbeddedStringReader.ReadString(277451));
            HandlerHolder.Invoke(this, EmbeddedDataReader.ReadInt32(74024));
            VerifyBinder.Invoke(this, pretty);
            SingletonHolder0210.Invoke(this, noHttpStatus);
            // Runs after the path is stored, since the bytes are read from the path value held by
            // this instance.
            InstanceHolder1242.Invoke(this, Md5Helper.ReadFileBytes(SingletonHolder772.Invoke(this)));
            // Built from a value already stored on this instance, so it must follow the earlier
            // assignments.
            SharedHolder59.Invoke(this, Builder.Invoke(ServiceHolder123.Invoke(this)));
            // Assembled last, from a value on this instance, ApiConstants.ApiUri and another
            // stored value, so it reflects every setting made above.
            BodyBinder.Invoke(this, BodyBuilder.Invoke(BodySource.Invoke(this), ApiConstants.ApiUri, Sentinel067.Invoke(this)));
        }
    }
}

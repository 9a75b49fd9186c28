/*
 * Defines three request classes for a remote API. Each is a set of string properties with fluent
 * setters: a setter passes the object and one value to a separate invoker, then returns the same
 * object so calls can be chained. Only ModelDownloadRequest does more than hold values. Its
 * Execute derives a timestamp and a signature, builds a query of seven name–value pairs, attaches
 * the query to the API base address and hands the finished URL to InstanceHolder124 along with the
 * request. LoginRequest fills two targets in its constructor, and its two obsolete setters can
 * later overwrite them.
 */
namespace App
{
    /// <summary>
    /// Holds nine string properties with backing fields. No accessor checks or trims its value, so
    /// null, empty or duplicate strings are stored exactly as given.
    /// </summary>
    internal sealed class FileUploadRequest2 : IFileUploadRequest
    {
        private string fileFullPath;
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
        private string fileName;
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
        private string apiKey;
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
        private string apiSecret;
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
        private string companyId;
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
        private string projectId;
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
        private string glueTargetFolderGuid;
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
        private string responseFormat;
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
        private string authorizationToken;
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
        /// <summary>
        /// Each Set method passes this instance and its argument to its own invoker and returns
        /// this, so calls chain in one expression, for example SetApiKey(k).SetApiSecret(s). Every
        /// setter names a different invoker, so the property it feeds is decided by that invoker,
        /// not by the setter's name.
        /// </summary>
        public IFileUploadRequest SetFileFullPath(string fileFullPath)
        {
            ChillToken.Invoke(this, fileFullPath);
            return this;
        }
        public IFileUploadRequest SetFileName(string fileName)
        {
            InstanceHolder1214.Invoke(this, fileName);
            return this;
        }
        public IFileUploadRequest SetApiKey(string apiKey)
        {
            ConstantHolder1012.Invoke(this, apiKey);
            return this;
        }
        public IFileUploadRequest SetApiSecret(string apiSecret)
        {
            InstanceHolder140.Invoke(this, apiSecret);
            return this;
        }
        public IFileUploadRequest SetCompanyId(string companyId)
        {
            SingletonHolder152.Invoke(this, companyId);
            return this;
        }
        public IFileUploadRequest SetProjectId(string projectId)
        {
            StaticHolder95.Invoke(this, projectId);
            return this;
        }
        public IFileUploadRequest SetGlueTargetFolderGuid(string glueTargetFolderGuid)
        {
            MintHolder.Invoke(this, glueTargetFolderGuid);
            return this;
        }
        public IFileUploadRequest SetResponseFormat(string responseFormat)
        {
            DefaultHolder42.Invoke(this, responseFormat);
            return this;
        }
        public IFileUploadRequest SetAuthorizationToken(string authorizationToken)
        {
            TokenHolder.Invoke(this, authorizationToken);
            return this;
        }
    }

    /// <summary>
    /// Has the same property pattern as the class above, with ModelId, FullUrl and DownloadUrl in
    /// place of the folder GUID. Execute calls DaysUntilExpiry and HashConcatenated without
    /// qualification, as members reached through the Md5Helper base.
    /// </summary>
    internal sealed class ModelDownloadRequest : Md5Helper, IUploadRequest
    {
        private string fileFullPath;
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
        private string fileName;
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
        private string apiKey;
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
        private string apiSecret;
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
        private string companyId;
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
        private string projectId;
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
        private string modelId;
        public string ModelId
        {
            get
            {
                return modelId;
            }
            set
            {
                modelId = value;
            }
        }
        private string responseFormat;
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
        private string authorizationToken;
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
        /// <summary>
        /// FullUrl and DownloadUrl have no With method. They are only plain settable properties.
        /// </summary>
        private string fullUrl;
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
        private string downloadUrl;
        public string DownloadUrl
        {
            get
            {
                return downloadUrl;
            }
            set
            {
                downloadUrl = value;
            }
        }
        /// <summary>
        /// Follows the same chaining rule as the setters above: hand this and the value to a
        /// per-method invoker, then return this typed as IUploadRequest.
        /// </summary>
        public IUploadRequest WithFileFullPath(string fileFullPath)
        {
            StateHolder52.Invoke(this, fileFullPath);
            return this;
        }
        public IUploadRequest WithFileName(string fileName)
        {
            Signal.Invoke(this, fileName);
            return this;
        }
        public IUploadRequest WithApiKey(string apiKey)
        {
            Velvet.Invoke(this, apiKey);
            return this;
        }
        public IUploadRequest WithApiSecret(string apiSecret)
        {
            StaticHolder10.Invoke(this, apiSecret);
            return this;
        }
        public IUploadRequest WithCompanyId(string companyId)
        {
            Fennel.Invoke(this, companyId);
            return this;
        }
        public IUploadRequest WithProjectId(string projectId)
        {
            InstanceHolder1023.Invoke(this, projectId);
            return this;
        }
        public IUploadRequest WithModelId(string modelId)
        {
            Gully.Invoke(this, modelId);
            return this;
        }
        public IUploadRequest WithResponseFormat(string responseFormat)
        {
            Holder042.Invoke(this, responseFormat);
            return this;
        }
        public IUploadRequest WithAuthorizationToken(string authorizationToken)
        {
            Rune.Invoke(this, authorizationToken);
            return this;
        }
        /// <summary>
        /// Builds a signed request URL from the values held by this object. The result is not
        /// returned; it is handed back to the request through InstanceHolder124, so a caller reads
        /// it from whichever property that invoker fills.
        /// </summary>
        public void Execute()
        {
            string query = "";
            // Computes the timestamp once and converts it to text once. That text is then used
            // both inside the signature and as its own query value, so the signature and the
            // timestamp sent always come from the same number.
            int timestamp = DaysUntilExpiry();
            string timestampText = IntToStringConverter.Invoke(ref timestamp);
            // Combines two values read from this request with the timestamp text. The first value,
            // from SingletonHolder1402, is also sent by itself as a query pair below, so the
            // receiver has both the signature and one of its inputs.
            string signature = HashConcatenated(SingletonHolder1402.Invoke(this), TaskSlot088.Invoke(this), timestampText);
            query = "";
            // Each step appends one pair to query: a name from the embedded string table and a
            // value passed through Builder. The order of these seven calls fixes the order of the
            // pairs in the final string.
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277704), Builder.Invoke(InstanceHolder833.Invoke(this)));
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277727), Builder.Invoke(SingletonHolder1402.Invoke(this)));
            // Bridge supplies this pair's value from the request. It passes through Builder like
            // the others.
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277746), Builder.Invoke(Bridge.Invoke(this)));
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277771), Builder.Invoke(timestampText));
            // Adds the signature computed above. It is not recomputed, so it matches the timestamp
            // pair appended just before it.
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277794), Builder.Invoke(signature));
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277805), Builder.Invoke(StaticHolder115.Invoke(this)));
            // Holder17's value skips Builder and goes into the query exactly as returned. This is
            // the only one of the seven pairs handled this way.
            query = BodyBuilder.Invoke(query, EmbeddedStringReader.ReadString(277830), Holder17.Invoke(this));
            string url = "";
            // Starts the URL from the shared ApiConstants.ApiUri base, not from any value held by
            // this request.
            url = ApiConstants.ApiUri;
            // Compares a slice of the base URL with an embedded string. The slice's position is
            // the URL length, from InstanceHolder1014, minus a stored integer. Only when they
            // match does Aurora.Invoke rewrite the URL with that same string. Otherwise the base
            // is used as it is.
            if (TaskSlot090.Invoke(Sentinel020.Call(url, InstanceHolder1014.Call(url) - EmbeddedDataReader.ReadInt32(74016)), EmbeddedStringReader.ReadString(14077)))
            {
                url = Aurora.Invoke(url, EmbeddedStringReader.ReadString(14077));
            }
            // Appends the query to the base with one more embedded string between them, then
            // passes the finished URL and this request to InstanceHolder124.
            url = BodyBuilder.Invoke(url, EmbeddedStringReader.ReadString(277908), query);
            InstanceHolder124.Invoke(this, url);
        }
    }

    /// <summary>
    /// Holds login credentials as six string properties. Its setters chain like those of the other
    /// classes, returning ILoginRequest.
    /// </summary>
    internal sealed class LoginRequest : ILoginRequest
    {
        /// <summary>
        /// Passes embedded values to SingletonHolder1183 and Zinnia, the same invokers that
        /// SetApiKey and SetApiSecret call. A new request therefore already carries values for
        /// those two targets, and the setters only replace them.
        /// </summary>
        public LoginRequest()
        {
            SingletonHolder1183.Invoke(this, EmbeddedStringReader.ReadString(277945));
            Zinnia.Invoke(this, EmbeddedStringReader.ReadString(278010));
        }
        private string loginName;
        public string LoginName
        {
            get
            {
                return loginName;
            }
            set
            {
                loginName = value;
            }
        }
        private string password;
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
        private string companyId;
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
        private string apiKey;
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
        private string apiSecret;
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
        private string authorizationToken;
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
        /// <summary>
        /// SetLoginName, SetPassword and SetCompanyId each forward to their own invoker and return
        /// this. None of them checks for null or empty input.
        /// </summary>
        public ILoginRequest SetLoginName(string loginName)
        {
            InstanceHolder1322.Invoke(this, loginName);
            return this;
        }
        public ILoginRequest SetPassword(string password)
        {
            StaticHolder1022.Invoke(this, password);
            return this;
        }
        public ILoginRequest SetCompanyId(string companyId)
        {
            InstanceHolder0113.Invoke(this, companyId);
            return this;
        }
        /// <summary>
        /// The Obsolete attribute makes any call to this method produce a compiler warning. Calling
        /// it replaces the value the constructor already passed to SingletonHolder1183.
        /// </summary>
        [System.Obsolete("To set API key is not necessary.")]
        public ILoginRequest SetApiKey(string apiKey)
        {
            SingletonHolder1183.Invoke(this, apiKey);
            return this;
        }
        /// <summary>
        /// Like SetApiKey, this is obsolete and warns at compile time. It replaces the value the
        /// constructor gave Zinnia.
        /// </summary>
        [System.Obsolete("To set API secret is not necessary.")]
        public ILoginRequest SetApiSecret(string apiSecret)
        {
            Zinnia.Invoke(this, apiSecret);
            return this;
        }
    }
}

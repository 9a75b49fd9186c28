namespace App
{
    /// <summary>
    /// What a Glue model upload needs to know (filled by FileUploadRequest2).
    /// </summary>
    internal interface IFileUploadRequest
    {
        string FileFullPath { get; set; }
        string FileName { get; set; }
        string ApiKey { get; set; }
        string ApiSecret { get; set; }
        string CompanyId { get; set; }
        string ProjectId { get; set; }
        string GlueTargetFolderGuid { get; set; }
        string ResponseFormat { get; set; }
        string AuthorizationToken { get; set; }

        IFileUploadRequest SetFileFullPath(string fileFullPath);
        IFileUploadRequest SetFileName(string fileName);
        IFileUploadRequest SetApiKey(string apiKey);
        IFileUploadRequest SetApiSecret(string apiSecret);
        IFileUploadRequest SetCompanyId(string companyId);
        IFileUploadRequest SetProjectId(string projectId);
        IFileUploadRequest SetGlueTargetFolderGuid(string glueTargetFolderGuid);
        IFileUploadRequest SetResponseFormat(string responseFormat);
        IFileUploadRequest SetAuthorizationToken(string authorizationToken);
    }
}

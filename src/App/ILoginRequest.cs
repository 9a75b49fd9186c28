namespace App
{
    /// <summary>
    /// The credentials of a Glue login (filled by LoginRequest, signed by SignedRequest).
    /// </summary>
    internal interface ILoginRequest
    {
        string LoginName { get; set; }
        string Password { get; set; }
        string CompanyId { get; set; }
        string ApiKey { get; set; }
        string ApiSecret { get; set; }
        string AuthorizationToken { get; set; }

        ILoginRequest SetLoginName(string loginName);
        ILoginRequest SetPassword(string password);
        ILoginRequest SetCompanyId(string companyId);
        ILoginRequest SetApiKey(string apiKey);
        ILoginRequest SetApiSecret(string apiSecret);
    }
}

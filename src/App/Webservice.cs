/*
 * Defines a contract for API credentials: company id, key, secret and authorization token, each
 * settable as a property or by method.
 */
namespace App
{
	internal interface IApiCredentials
	{
        string CompanyId { get; set; }
        string ApiKey { get; set; }
        string ApiSecret { get; set; }
        string AuthorizationToken { get; set; }

        /// <summary>
        /// Setters return IApiCredentials, so calls can be chained.
        /// </summary>
        IApiCredentials SetCompanyId(string companyId);
        IApiCredentials SetApiKey(string apiKey);
		IApiCredentials SetApiSecret(string apiSecret);
		IApiCredentials SetAuthorizationToken(string authorizationToken);
	}
}

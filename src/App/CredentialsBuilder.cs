namespace App
{
	/// <summary>
	/// The credentials every signed Glue call carries once logged in (company, API key and secret, token).
	/// </summary>
	internal sealed class CredentialsBuilder : IApiCredentials
	{
		public string CompanyId { get; set; }
		public string ApiKey { get; set; }
		public string ApiSecret { get; set; }
		public string AuthorizationToken { get; set; }

		public IApiCredentials SetCompanyId(string companyId)
		{
			this.CompanyId = companyId;
			return this;
		}

		public IApiCredentials SetApiKey(string apiKey)
		{
			this.ApiKey = apiKey;
			return this;
		}

		public IApiCredentials SetApiSecret(string apiSecret)
		{
			this.ApiSecret = apiSecret;
			return this;
		}

		public IApiCredentials SetAuthorizationToken(string authorizationToken)
		{
			this.AuthorizationToken = authorizationToken;
			return this;
		}
	}
}

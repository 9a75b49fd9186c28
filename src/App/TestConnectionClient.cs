using System;

namespace App
{
    /// <summary>
    /// The Glue login of a connection: a request made by the request creator and filled with the
    /// user name, password and company id of the BIM 360 connection settings.
    /// </summary>
    internal sealed class TestConnectionClient : ILoginRequest
    {
        private readonly ILoginRequest request;

        public TestConnectionClient(Func<ILoginRequest> requestCreator, string loginName, string password, string companyId)
        {
            this.request = requestCreator().SetLoginName(loginName).SetPassword(password).SetCompanyId(companyId);
        }

        internal static ILoginRequest Invoke(Func<ILoginRequest> requestCreator, string loginName, string password, string companyId)
        {
            return new TestConnectionClient(requestCreator, loginName, password, companyId);
        }

        public string LoginName
        {
            get { return request.LoginName; }
            set { request.LoginName = value; }
        }

        public string Password
        {
            get { return request.Password; }
            set { request.Password = value; }
        }

        public string CompanyId
        {
            get { return request.CompanyId; }
            set { request.CompanyId = value; }
        }

        public string ApiKey
        {
            get { return request.ApiKey; }
            set { request.ApiKey = value; }
        }

        public string ApiSecret
        {
            get { return request.ApiSecret; }
            set { request.ApiSecret = value; }
        }

        public string AuthorizationToken
        {
            get { return request.AuthorizationToken; }
            set { request.AuthorizationToken = value; }
        }

        public ILoginRequest SetLoginName(string loginName)
        {
            request.SetLoginName(loginName);
            return this;
        }

        public ILoginRequest SetPassword(string password)
        {
            request.SetPassword(password);
            return this;
        }

        public ILoginRequest SetCompanyId(string companyId)
        {
            request.SetCompanyId(companyId);
            return this;
        }

        public ILoginRequest SetApiKey(string apiKey)
        {
            this.ApiKey = apiKey;
            return this;
        }

        public ILoginRequest SetApiSecret(string apiSecret)
        {
            this.ApiSecret = apiSecret;
            return this;
        }
    }
}

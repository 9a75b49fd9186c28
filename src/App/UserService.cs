using Talnelia.Asite.Dto.User;
using Talnelia.Asite.Dto.Validation;
using System;

namespace App
{
    internal sealed class SessionManager
    {
        private UserProfile currentUser;
        private AsiteAuthClient Service;
        public APIError AuthorizationError { get; set; }

        public SessionManager(string username, string password)
        {
            User = Login(username, password);
            Service = User != null ? new AsiteAuthClient(User.Sessionid) : new AsiteAuthClient();
        }

        /// <summary>
        /// User profile of the currently logged in user
        /// </summary>
        public UserProfile User
        {
            get
            {
                return currentUser;
            }
            private set
            {
                currentUser = value;
            }
        }

        /// <summary>
        /// Authenticates Asite user
        /// </summary>
        /// <returns>User object on success, null on failure</returns>
        public UserProfile Login(string username, string password)
        {
            var json = new AsiteAuthClient().Authenticate(username, password);
            if (XmlDeserializer.TryDeserialize<APIError>(json, out APIError error, null))
            {
                currentUser = null; // Did not get back an access token, so we don't have a valid user
                AuthorizationError = error;
                return null;
            }

            return XmlDeserializer.Deserialize<UserProfile>(json, null);
        }

        /// <summary>
        /// Checks the session of the currently logged in user with the service
        /// </summary>
        public bool ValidateSession()
        {
            if (User == null)
            {
                throw new Exception("Cannot re-authenticate if service has no valid user");
            }

            bool results = string.Equals(Service.RequestToken(User.Sessionid), "true");

            if (!results)
            {
                currentUser = null;
                Service = null;
            }

            return results;
        }
    }
}

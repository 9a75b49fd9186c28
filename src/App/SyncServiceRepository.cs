/*
 * Obtains and checks access credentials against the remote API. Authenticate posts the client id
 * and secret as form fields to an embedded login address. RequestToken stores the given token in
 * the shared base-class field and then makes a call with no body to a second embedded address.
 * Both return the raw response text and run through ExecuteLogged.
 */
using Talnelia.Asite.Dto.Workspace;
using Talnelia.IntegratedPlatform.Managers.LogFile;
using Talnelia.Util.Logging;
using System.Collections.Generic;
using System.Net.Http;

namespace App
{
    internal sealed class AsiteAuthClient : ApiClientBase
    {
        private Logger _serviceLogger = new Logger(LogHelper.ReturnCurrentClassFullName());
        /// <summary>
        /// The base constructor sets no token, so a token stored earlier by any client is still
        /// added to requests from this instance.
        /// </summary>
        internal AsiteAuthClient() { }
        internal AsiteAuthClient(string token) : base(token)
        {
        }
        
        protected override Logger ServiceLogger { get => _serviceLogger; set => _serviceLogger = value; }

        internal string Authenticate(string userName, string password)
        {
            return ExecuteLogged(() =>
            {
                string accessPath = EmbeddedStringReader.ReadString(290283);
                Dictionary<string, string> dicContent = new Dictionary<string, string>();

                dicContent["clientid"] = userName;
                dicContent["clientsecret"] = password;

                FormUrlEncodedContent content = new FormUrlEncodedContent(dicContent);
                return this.SendRequest(EmbeddedStringReader.ReadString(140704), accessPath, content);
            } );
        }

        internal string RequestToken(string token)
        {
            return ExecuteLogged(() =>
            {                
                // The check runs inside the timed function, so this rejection is also measured by
                // ExecuteLogged; SetToken would reject the same input, but with its own message.
                if (string.IsNullOrWhiteSpace(token))
                {
                    throw new System.Exception("accesstoken cannot be empty");
                }

                string accessPath = EmbeddedStringReader.ReadString(290482);
                // The token must be stored before SendRequest, because CreateHttpClient reads it
                // when it builds the client.
                SetToken(token);
                return this.SendRequest(EmbeddedStringReader.ReadString(140649), accessPath);
            } );
        }

    }
}

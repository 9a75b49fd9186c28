/*
 * Holds a user profile for one API client session and sends the profile details request. The
 * constructor gives the user ID to the base client, and GetFirstUri picks a stored profile URI and
 * sends it inside a logged execution.
 */
using System;
using System.Linq;
using Talnelia.Util.Logging;
using Talnelia.Asite.Dto.User;
using Talnelia.Asite.Web.API;

namespace App
{
    internal sealed class AsiteSession : ApiClientBase
    {
        private UserProfile CurrentUser
        {
            get;
            set;
        }

        protected override Logger ServiceLogger { get; set; } = new Logger(typeof(AsiteSession).ToString());

        /// <summary>
        /// The base call dereferences profile before the body runs, so a null profile throws there
        /// rather than at the assignment.
        /// </summary>
        public AsiteSession(UserProfile profile) : base(profile.UserID)
        {
#pragma warning disable CA1062 // Validate arguments of public methods
            CurrentUser = profile;
#pragma warning restore CA1062 // Validate arguments of public methods
        }

        public string GetFirstUri()
        {
            return ExecuteLogged(() =>
            {
                // FirstOrDefault yields null when no URI contains the fragment, and that null goes
                // on to SendRequest.
                var profileallparameters = CurrentUser.URI.FirstOrDefault(s => s.Contains("profile/details"));
                var profileurl = SendRequest(WebAPIURLConstants.PROFILE_URI_SUFFIX, profileallparameters, null);

                return profileurl;
            });
        }
    }
}

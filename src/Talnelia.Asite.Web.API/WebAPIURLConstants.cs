namespace Talnelia.Asite.Web.API
{
    internal static class WebAPIURLConstants
    {
        // The profile details URI of a user is read with a GET request.
        internal const string PROFILE_URI_SUFFIX = "GET";
    }
}

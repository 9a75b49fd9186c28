namespace AppSvcs360Client.Services.Shared
{
	/// <summary>
	/// Texts shared by the licence service's client messages.
	/// </summary>
	internal static class Shared
	{
		/// <summary>A labelled value appended to a message, e.g. " License key: ABC".</summary>
		internal static string BuildExtendedPropMsg(string label, string value)
		{
			return string.Concat(label, value);
		}
	}
}

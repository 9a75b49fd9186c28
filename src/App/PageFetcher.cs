using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace App
{
	/// <summary>
	/// Calls of the licence service that LicenseManager makes besides activation and registration.
	/// </summary>
	internal static class PageFetcher
	{
		/// <summary>Whether the licence service answers; its refusal is thrown with its reason.</summary>
		internal static bool MatchesPage()
		{
			using (HttpClient client = ApiConfig.CreateHttpClient())
			{
				HttpResponseMessage response = client.GetAsync("").Result;
				if (!response.IsSuccessStatusCode)
				{
					throw new Exception(response.Content.ReadAsStringAsync().Result);
				}
				return true;
			}
		}

		/// <summary>The product id of the licence the key names.</summary>
		internal static string GetPageContent(string licenseKey)
		{
			return JsonHttpHelper.FetchDocument(licenseKey).ProductId.ToString();
		}
	}

	internal static class PageSaver
	{
		/// <summary>Checks the licence key against the service in the background.</summary>
		internal static async Task SavePageAsync(string licenseKey, string url)
		{
			using (HttpClient client = ApiConfig.CreateHttpClient())
			{
				HttpResponseMessage response = await client.GetAsync(string.Concat(url, Uri.EscapeDataString(licenseKey)));
				response.EnsureSuccessStatusCode();
			}
		}
	}

	internal static class MachineDataDefaults
	{
		internal static Activation Source;
	}

	internal static class TargetHolder132
	{
		internal static RegistrationDetails Source;
	}
}

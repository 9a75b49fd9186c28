using System;

namespace App
{
	/// <summary>
	/// The identity under which this run of the program reports its usage: the licence and a session id.
	/// </summary>
	internal static class Telemetry
	{
		internal static string LicenseId { get; private set; }

		internal static Guid SessionId { get; private set; }

		internal static void Initialize(string licenseId)
		{
			LicenseId = string.IsNullOrEmpty(licenseId) ? LicenseManager.NotAvailable : licenseId;
			SessionId = Guid.NewGuid();
		}
	}
}

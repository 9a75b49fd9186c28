// Stand-in for AlphaFS 2.1.3 (Alphaleonis.Win32.Network): the session types 360Sync names. Listing SMB
// sessions is a Win32 call that Mono lacks; a session here is only the data the program reads.
namespace Alphaleonis.Win32.Network
{
	/// <summary>The detail level of a session listing.</summary>
	public enum SessionInfoLevel
	{
		None = 0,
		Info0 = 1,
		Info1 = 2,
		Info2 = 3,
		Info10 = 4,
		Info502 = 5
	}

	/// <summary>One session of a client on a host.</summary>
	public sealed class SessionInfo
	{
		public string HostName { get; set; }
		public string ClientName { get; set; }
		public string UserName { get; set; }
		public SessionInfoLevel StructureLevel { get; set; }
	}

	/// <summary>The network connectivity of the machine (NLM_CONNECTIVITY).</summary>
	[System.Flags]
	public enum ConnectivityStates
	{
		Disconnected = 0,
		IPv4NoTraffic = 1,
		IPv6NoTraffic = 2,
		IPv4Subnet = 16,
		IPv4LocalNetwork = 32,
		IPv4Internet = 64,
		IPv6Subnet = 256,
		IPv6LocalNetwork = 512,
		IPv6Internet = 1024
	}

	/// <summary>The domain type of a network (NLM_DOMAIN_TYPE).</summary>
	public enum DomainType
	{
		NonDomainNetwork = 0,
		DomainNetwork = 1,
		DomainAuthenticated = 2
	}

	/// <summary>A shared resource of a host.</summary>
	public sealed class ShareInfo
	{
		public string ServerName { get; set; }
		public string NetName { get; set; }
		public string Path { get; set; }
		public string Remark { get; set; }
	}

	/// <summary>The statistics of a workstation.</summary>
	public sealed class WorkstationStatisticsInfo
	{
		public string HostName { get; set; }
		public long BytesReceived { get; set; }
		public long BytesTransmitted { get; set; }
	}
}

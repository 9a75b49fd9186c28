using System;

namespace Talnelia.Bim360.Forge
{
	public enum ProjectType
	{
		DOCUMENT_MANAGEMENT,
		PROJECTS,
		UNKNOWN
	}

	public enum ServerLocation
	{
		PROD,
		Development
	}
}

namespace Talnelia.Bim360.Forge.Dto.Credentials
{
	[Flags]
	public enum PermissionScope
	{
		None = 0,
		ViewData = 1,
		Write = 2,
		AccountAdmin = 4
	}

	public enum AuthenticationType
	{
		ThreeLegged,
		TwoLegged,
		Impersonate
	}
}

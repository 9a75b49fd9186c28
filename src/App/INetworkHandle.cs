using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// A network of the Network List Manager (COM), as the connection of <see cref="IConnectivityInfo"/> hands it out.
	/// </summary>
	[ComImport]
	[Guid("DCB00002-570F-4A9B-8D69-199FDBA5723B")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface INetworkHandle
	{
	}
}

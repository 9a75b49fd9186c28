/*
 * Declares a COM-style enumerator that fetches, skips, resets and clones a native item sequence,
 * and an integration source contract that reports requirements, priority and label, tests a
 * connection against existing ones and creates connections.
 */
using System.Collections.Generic;

namespace App
{
	[System.Runtime.InteropServices.Guid("148BD528-A2AB-11CE-B11F-00AA00530503")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IItemEnumerator
	{
		/// <summary>
		/// PreserveSig returns the raw HRESULT instead of raising an exception on failure, so
		/// callers must check it together with fetched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int FetchItems([System.Runtime.InteropServices.In] uint count, out System.IntPtr items, out uint fetched);
		void SkipItems([System.Runtime.InteropServices.In] uint count);
		void ResetEnumeration();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IItemEnumerator CloneEnumerator();
	}

	internal interface IIntegrationSource
	{
		Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements DataSource { get; }
		int Priority { get; }
		string Label { get; }
		bool TryConnect(Talnelia._360Sync.Platform.Extension.IIntegration integration, System.Collections.Generic.IEnumerable<Talnelia._360Sync.Platform.Extension.IIntegrationConnection> connections, out string message);
		Talnelia._360Sync.Platform.Extension.IIntegrationConnection CreateConnection();
	}
}

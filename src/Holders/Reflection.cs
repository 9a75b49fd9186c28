using System;
using Autodesk.Connectivity.WebServices;

namespace App
{
	internal static class ModelTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(FolderSelectorIntegration).TypeHandle; }
	}

	internal static class EleventhTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(IntegrationProvider).TypeHandle; }
	}

	internal static class LongTypeHandle { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(long).TypeHandle; } }
	internal static class PropDefInfoTypeHandleProvider { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(PropDefInfo).TypeHandle; } }
	internal static class PropDefTypeHandleProvider { internal static RuntimeTypeHandle GetTypeHandle() { return typeof(PropDef).TypeHandle; } }
}

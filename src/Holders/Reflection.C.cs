using System;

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
}

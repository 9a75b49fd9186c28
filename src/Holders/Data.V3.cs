using Autodesk.Connectivity.WebServices;

namespace App
{
	// Vault: typed nulls that nothing assigns (an argument left out: "all folders", "all definitions", "all property definitions")
	internal static class FolderListHolder2
	{
		internal static Folder[] Folders;
	}

	internal static class ValueHolder057
	{
		internal static LfCycDef[] Definitions;
	}

	internal static class Slot107
	{
		internal static PropDef[] Value;
	}
}

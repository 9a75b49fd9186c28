namespace App
{
	internal static class Spool { internal static VaultQueries.DelegateCache Call() { return new VaultQueries.DelegateCache(); } }
}

namespace App
{
	/// <summary>A file of the vault, as the holders of the Vault integration name it.</summary>
	internal sealed class VaultFile
	{
	}

	/// <summary>The files of a vault folder, as the holders of the Vault integration name them.</summary>
	internal sealed class FileCollection2
	{
	}
}

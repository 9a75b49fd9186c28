// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.ByteArray (no registry serves it);
// a plain data object of the local-folder vault (see VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>A download or upload ticket: bytes that name content in the vault folder.</summary>
	public class ByteArray
	{
		public byte[] Bytes { get; set; }
	}
}

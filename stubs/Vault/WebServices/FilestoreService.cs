// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FilestoreService (no registry serves it):
// file transfer tickets over the vault's local folder (VaultStore).
namespace Autodesk.Connectivity.WebServices
{
	public class FilestoreService
	{
		private readonly VaultStore store;

		internal FilestoreService(VaultStore store)
		{
			this.store = store;
		}

		/// <summary>Copies the content a download ticket names into a new upload, for a check-in; writes no properties into it.</summary>
		public byte[] CopyFile(byte[] fromUploadTicket, bool allowSync, PropWriteRequests writeProps, out PropWriteResults writeResults)
		{
			byte[] ticket = this.store.Upload(this.store.Content(fromUploadTicket));
			writeResults = new PropWriteResults();
			return ticket;
		}
	}
}

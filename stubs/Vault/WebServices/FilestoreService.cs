// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FilestoreService (no registry serves it):
// file transfer (download, upload, copy) by tickets over the vault's local folder (VaultStore).
using System.Linq;

namespace Autodesk.Connectivity.WebServices
{
	public class FilestoreService
	{
		private readonly VaultStore store;

		internal FilestoreService(VaultStore store)
		{
			this.store = store;
		}

		/// <summary>The bytes firstByte..lastByte (inclusive, -1 = to the end) of the content a download ticket names.</summary>
		public byte[] DownloadFilePart(byte[] downloadTicket, long firstByte, long lastByte, bool allowSync)
		{
			byte[] content = this.store.Content(downloadTicket);
			long last = lastByte < 0 || lastByte >= content.Length ? content.Length - 1 : lastByte;
			return content.Skip((int)firstByte).Take((int)(last - firstByte + 1)).ToArray();
		}

		/// <summary>Keeps content for a later check-in or add; here the whole content goes in one part and its upload
		/// ticket comes back at once.</summary>
		public byte[] UploadFilePart(byte[] filePart)
		{
			return this.store.Upload(filePart);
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

// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServicesTools.WebServiceManager (no registry serves it):
// the services of one vault, here a local folder (see VaultStore).
using Autodesk.Connectivity.WebServices;

namespace Autodesk.Connectivity.WebServicesTools
{
	public class WebServiceManager
	{
		/// <summary>The services of the vault kept in the given local folder (created when missing).</summary>
		public WebServiceManager(string vaultFolder)
		{
			VaultStore store = VaultStore.Open(vaultFolder);
			this.VaultFolder = store.Root;
			this.DocumentService = new DocumentService(store);
			this.CustomEntityService = new CustomEntityService(store);
			this.CategoryService = new CategoryService(store);
			this.LifeCycleService = new LifeCycleService(store);
			this.PropertyService = new PropertyService(store);
			this.FilestoreService = new FilestoreService(store);
		}

		/// <summary>The local folder that stands for the vault.</summary>
		public string VaultFolder { get; private set; }

		public DocumentService DocumentService { get; private set; }

		public CustomEntityService CustomEntityService { get; private set; }

		public CategoryService CategoryService { get; private set; }

		public LifeCycleService LifeCycleService { get; private set; }

		public PropertyService PropertyService { get; private set; }

		public FilestoreService FilestoreService { get; private set; }
	}
}

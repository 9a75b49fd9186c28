/*
 * Declares a project connection contract: endpoint, project and folder identifiers, name lookups,
 * reference validation, and try-pattern credential retrieval.
 */
namespace App
{
	internal interface IProjectConnection
	{
		IIntegrationExtension EndPoint { get; set; }
		string ProjectId { get; set; }
		string FolderId { get; set; }
		string AdditionalData { get; set; }
		string GetProjectName();
		string GetFolderName();
		bool ValidateReferences(MappingDialog mappingDialog, FileSyncForm fileSyncForm);
		bool TryGetCredential(out string credential);
	}
}

// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServices.FileClassification (no registry serves it).
namespace Autodesk.Connectivity.WebServices
{
	/// <summary>The classification of a file.</summary>
	public enum FileClassification
	{
		None,
		DesignDocument,
		DesignVisualization,
		DesignSubstitute,
		DesignRepresentation,
		ConfigurationFactory,
		ConfigurationMember
	}
}

namespace Talnelia.Bim360.Forge.Dto.ApiObjects
{
	/// <summary>The kind of a Forge hub, by the extension type its attributes give.</summary>
	public enum ForgeTypes
	{
		Unknown = 0,
		Team = 1,
		Personal = 2,
		Bim360 = 3
	}
}

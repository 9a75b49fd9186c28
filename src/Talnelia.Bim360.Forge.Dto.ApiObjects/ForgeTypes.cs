namespace Talnelia.Bim360.Forge.Dto.ApiObjects
{
	/// <summary>The kind of a Forge hub, by the extension type its attributes give.</summary>
	public enum ForgeTypes
	{
		Team = 0,
		Bim360 = 1,
		Personal = 2,
		Unknown = 3
	}
}

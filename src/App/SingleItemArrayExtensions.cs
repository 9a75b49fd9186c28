namespace App
{
	/// <summary>Wraps one item in an array, for the Vault services that take arrays of ids and values.</summary>
	internal static class SingleItemArrayExtensions
	{
		public static T[] WrapInArray<T>(this T item)
		{
			return new T[] { item };
		}
	}
}

using App;

namespace Talnelia._360Sync.Platform
{
	public static partial class Program
	{
		private const string ConnectionKey = "360Sync";

		/// <summary>
		/// Encrypts (encrypt true, before a password/secret is stored) or decrypts (encrypt false, when it is read back)
		/// a stored value with the application key. The pages pass the same third flag on load and on save
		/// (false/false then true/false, or false/true then true/true), so only encrypt chooses the direction.
		/// </summary>
		public static string BuildConnectionString(string value, bool encrypt, bool decrypt)
		{
			return TextUtils.XorWithKey(value, ConnectionKey, encrypt, !encrypt);
		}
	}
}

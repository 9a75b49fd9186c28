using App;

namespace Talnelia._360Sync.Platform
{
	public static partial class Program
	{
		private static readonly GlueRequestFactory _RequestFactory = new GlueRequestFactory();

		/// <summary>
		/// Makes the login requests of the BIM 360 Glue connections (connection page test, unattended connection).
		/// </summary>
		internal static GlueRequestFactory RequestFactory
		{
			get { return _RequestFactory; }
		}
	}
}

namespace App
{
	/// <summary>
	/// Creates an empty Glue login request (with the application's API key and secret).
	/// </summary>
	internal sealed class GlueRequestFactory
	{
		internal System.Func<ILoginRequest> RequestCreator
		{
			get { return () => new LoginRequest(); }
		}
	}
}

/*
 * Talks to a remote REST API under OAuth and keeps the current token in the Token property. A
 * constructor gets that token in one of three ways: from a browser authorization code, from a
 * refresh token, or, when no client secret is given, from a SOAP token service whose values are
 * passed through NormalizeUrl. After that, every public call goes through Request. Request renews
 * an expired token, builds a new HttpClient with the authorization header, sends GET, POST or
 * DELETE, checks the response and deserializes the JSON body. The folder and file helpers build
 * paths, query parameters and multipart bodies on top of Request. Several of them look up an
 * existing item by name before they post a new one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Authentication;
using System.ServiceModel;
using System.Web;
using System.Web.Script.Serialization;
using Talnelia.Procore.TalneliaOAuthServiceReference;
using Talnelia.Util.Logging;

namespace App
{
	/// <summary>
	/// Each instance holds its own credentials and token. The Log logger is static, so every
	/// instance shares it.
	/// </summary>
	internal sealed class ApiClient2
	{
		/// <summary>
		/// Groups the relative path templates; the {0} and {1} placeholders are filled with
		/// string.Format.
		/// </summary>
		private struct ApiPaths
		{
			public struct OAuthPaths
			{
				public const string Token = "oauth/token";
				public const string Authorize = "oauth/authorize";
			}
			public struct UserPaths
			{
				public const string Me = "vapid/me";
			}
			public struct VapidFilePaths
			{
				public const string Folders = "vapid/folders";
				public const string SingleFolder = "vapid/folders/{0}";
				public const string Files = "vapid/files";
				public const string SingleFile = "vapid/files/{0}";
				public const string FileVersions = "vapid/file_versions";
				public const string SingleFileVersion = "vapid/file_versions/{0}";
			}
			public struct ProjectPaths
			{
				public const string Companies = "vapid/companies";
				public const string Projects = "vapid/projects";
				public const string SingleProject = "vapid/projects/{0}";
				public const string FoldersForCompany = "vapid/companies/{0}/folders";
				public const string SingleFolder = "vapid/companies/{0}/folders/{1}";
				public const string FilesForCompany = "vapid/companies/{0}/files";
				public const string SingleFile = "vapid/companies/{0}/files/{1}";
				/// <summary>
				/// The leading slash makes this path resolve from the root of
				/// HttpClient.BaseAddress and drops any path segment the base address has.
				/// </summary>
				public const string FileVersions = "/vapid/companies/{0}/file_versions";
				public const string SingleFileVersion = "/vapid/companies/{0}/file_versions/{1}";
			}
		}

		/// <summary>
		/// Given the id of a file that already exists, returns a FileVersion. UploadEntry calls it
		/// to add a new version instead of creating a duplicate file.
		/// </summary>
		private delegate FileVersion FileIdSelector(long fileId);

		/// <summary>
		/// The property names match the JSON keys of the token response, so JavaScriptSerializer
		/// fills them directly.
		/// </summary>
		internal sealed class TokenResponse
		{
			public string access_token
			{
				get;
				set;
			}

			public string token_type
			{
				get;
				set;
			}

			public int expires_in
			{
				get;
				set;
			}

			public string refresh_token
			{
				get;
				set;
			}

			public int created_at
			{
				get;
				set;
			}

			/// <summary>
			/// Compares created_at plus expires_in plus an offset read by EmbeddedDataReader with
			/// the current Unix time in seconds. For example, with created_at 1,000,000 and
			/// expires_in 7,200, the token counts as expired once the clock passes 1,007,200 plus
			/// that offset.
			/// </summary>
			public bool IsExpired()
			{
				long expiry = this.created_at + this.expires_in + EmbeddedDataReader.ReadInt32(80236);
				DateTimeOffset now = DateTimeOffset.Now;
				return expiry < now.ToUnixTimeSeconds();
			}
		}

		private const string SANDBOX_ROOT_URL = "https://sandbox.procore.com/";
		private const string PRODUCTION_ROOT_URL = "https://api.procore.com/";

		internal static Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// TimeSpan(int, int, int) reads its arguments as hours, minutes and seconds. The same
		/// timeout is used by every HttpClient and by the token-service binding.
		/// </summary>
		private static TimeSpan RequestTimeout = new TimeSpan(EmbeddedDataReader.ReadInt32(57036), EmbeddedDataReader.ReadInt32(57040), EmbeddedDataReader.ReadInt32(57044));

		/// <summary>
		/// Gets or sets the client ID which uniquely identifies the application making service calls.
		/// </summary>
		/// <value>The client ID.</value>
		private string ClientId { get; set; }

		/// <summary>
		/// Gets or sets the client secret which uniquely identifies the application making service calls.
		/// </summary>
		/// <value>The client secret.</value>
		private SecureString ClientSecret { get; set; }

		private string CallbackUrl { get; set; }

		private TokenResponse Token { get; set; }

		private bool UseSandbox { get; set; }

		private Action<string> RefreshTokenCallback { get; set; }

		/// <summary>
		/// Used only by Create when an authorization code is supplied. It converts the plain secret
		/// to a SecureString and exchanges the code through RequestTokenByCode.
		/// </summary>
		private ApiClient2(string clientId, string clientSecret, string callbackUrl, string authorizationCode)
		{
			this.ClientId = clientId;
			this.ClientSecret = StringExtensions.ToSecureString(clientSecret);
			this.CallbackUrl = callbackUrl;
			ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(145893), EmbeddedStringReader.ReadString(145787)));
			HttpClient client = this.CreateHttpClient();

			try
			{
				// An empty authorizationCode makes RequestTokenByCode throw, so no instance is
				// built.
				this.Token = this.RequestTokenByCode(authorizationCode);
			}
			finally
			{
				if (client != null)
				{
					client.Dispose();
				}
			}
		}

		/// <summary>
		/// A null clientSecret switches the whole instance to the token service. Here, in Request
		/// and in every later renewal, a null secret selects RequestVapidToken over the form-post
		/// grants.
		/// </summary>
		public ApiClient2(string clientId, SecureString clientSecret, string callbackUrl, string refreshToken, Action<string> callback, Logger logger, bool useSandbox = false)
		{
			this.UseSandbox = useSandbox;
			if (logger != null)
			{
				// Assigning Log replaces the static logger for every instance, not only this one.
				ApiClient2.Log = logger;
			}
			this.ClientId = clientId;
			this.ClientSecret = clientSecret;
			this.RefreshTokenCallback = callback;
			bool useTokenService = this.ClientSecret == null;

			if (useTokenService)
			{
				OAuthServiceClient2 serviceClient = ApiClient2.CreateOAuthServiceClient();
				try
				{
					// In token-service mode the callback URL comes from the service, and the
					// callbackUrl argument is ignored.
					this.CallbackUrl = serviceClient.EncryptionExchange(clientId);
				}
				finally
				{
					if (serviceClient != null)
					{
						((IDisposable)serviceClient).Dispose();
					}
				}
			}
			else
			{
				this.CallbackUrl = callbackUrl;
			}

			HttpClient client = this.CreateHttpClient();

			try
			{
				// With no refresh token, the user signs in through the browser form. Its
				// AuthorizationCode is used only when the dialog result equals a value read by
				// EmbeddedDataReader; otherwise the code is empty.
				if (string.IsNullOrEmpty(refreshToken))
				{
					OAuthBrowserForm browserForm = new OAuthBrowserForm(this.ClientId, this.CallbackUrl, client.BaseAddress.ToString(), EmbeddedDataReader.ReadInt32(57028));
					string authorizationCode;
					try
					{
						authorizationCode = (int)browserForm.ShowDialog() == EmbeddedDataReader.ReadInt32(57032) ? browserForm.AuthorizationCode : "";
					}
					finally
					{
						if (browserForm != null)
						{
							browserForm.Dispose();
						}
					}
					// The direct grant throws on an empty code. The service path normalizes an
					// empty code and goes to its refresh branch instead.
					this.Token = useTokenService ? this.RequestVapidToken(authorizationCode, null) : this.RequestTokenByCode(authorizationCode);
					return;
				}
				this.Token = useTokenService ? this.RequestVapidToken(null, refreshToken) : this.RefreshAuthToken(refreshToken);
			}
			finally
			{
				if (client != null)
				{
					client.Dispose();
				}
			}
		}

		/// <summary>
		/// The base address comes from the app setting when it is present. Otherwise it is one of
		/// two addresses chosen by UseSandbox. The authorization header is attached only once Token
		/// is set, so the first token request goes without it.
		/// </summary>
		private HttpClient CreateHttpClient()
		{
			string baseAddress = System.Configuration.ConfigurationManager.AppSettings["ProcoreApiUri"] ?? (this.UseSandbox ? EmbeddedStringReader.ReadString(145836) : EmbeddedStringReader.ReadString(145787));

			ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(145893), baseAddress));

			HttpClientHandler httpClientHandler = new HttpClientHandler();
			httpClientHandler.SslProtocols = (SslProtocols)EmbeddedDataReader.ReadInt32(56888);
			HttpClient httpClient = new HttpClient(httpClientHandler);
			httpClient.BaseAddress = new Uri(baseAddress);
			httpClient.Timeout = ApiClient2.RequestTimeout;
			if (this.Token != null)
			{
				this.SetAuthorizationHeader(this.Token, httpClient);
			}
			return httpClient;
		}

		/// <summary>
		/// Token must already be set, because IsExpired is called on it. The isValidResponse
		/// predicate decides which responses count as usable; by default only 2xx responses do. A
		/// response that passes has its body deserialized even when its status is not 2xx.
		/// </summary>
		private T Request<T>(string method, string path, Dictionary<string, string> queryParameters = null, HttpContent content = null, Predicate<HttpResponseMessage> isValidResponse = null)
		{
			if (this.Token.IsExpired())
			{
				// Renewal follows the construction mode. The service path sends the stored refresh
				// token. RefreshAuthToken(null) falls back to Token.refresh_token itself.
				this.Token = this.ClientSecret == null ? this.RequestVapidToken(null, this.Token.refresh_token) : this.RefreshAuthToken(null);
			}
			if (isValidResponse == null)
			{
				isValidResponse = response => response.IsSuccessStatusCode;
			}
			ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(145964), path, method));
			string responseText = string.Empty;
			string requestUri = ApiClient2.BuildRequestUri(path, queryParameters);
			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();
			try
			{
				// A new client is created per call so that it picks up the token that may have
				// just been renewed above.
				HttpClient httpClient = this.CreateHttpClient();
				try
				{
					string verb = method.ToUpper();
					HttpResponseMessage httpResponseMessage;
					// The upper-cased method is compared with three verb strings. Anything else
					// throws before a request is sent.
					if (verb == EmbeddedStringReader.ReadString(140649))
					{
						httpResponseMessage = httpClient.GetAsync(requestUri).Result;
					}
					else if (verb == EmbeddedStringReader.ReadString(140704))
					{
						httpResponseMessage = httpClient.PostAsync(requestUri, content).Result;
					}
					else if (verb == EmbeddedStringReader.ReadString(144560))
					{
						httpResponseMessage = httpClient.DeleteAsync(requestUri).Result;
					}
					else
					{
						throw new Exception(EmbeddedStringReader.ReadString(146007));
					}
					if (!isValidResponse(httpResponseMessage))
					{
						// A rejected response becomes an exception that carries the response body
						// text.
						throw new Exception(string.Concat(EmbeddedStringReader.ReadString(146066), httpResponseMessage.Content.ReadAsStringAsync().Result));
					}
					responseText = httpResponseMessage.Content.ReadAsStringAsync().Result;
				}
				finally
				{
					if (httpClient != null)
					{
						httpClient.Dispose();
					}
				}
			}
			finally
			{
				stopwatch.Stop();
				// The timing is logged in finally, so failed requests are logged too.
				ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(146119), path, method, (object)stopwatch.ElapsedMilliseconds));
			}
			// An empty body deserializes to the default for T, which SendDelete relies on when it
			// compares the result with null.
			return new JavaScriptSerializer().Deserialize<T>(responseText);
		}

		/// <summary>
		/// Only the values are URL-encoded; the keys are used as given. Each pair is formatted, the
		/// pairs are joined, and the result is combined with the path using format strings read by
		/// EmbeddedStringReader.
		/// </summary>
		private static string BuildRequestUri(string path, Dictionary<string, string> queryParameters)
		{
			if (queryParameters == null)
			{
				return path;
			}
			IEnumerable<string> values = queryParameters.Select(pair => string.Format(EmbeddedStringReader.ReadString(291020), pair.Key, HttpUtility.UrlEncode(pair.Value)));
			return string.Format(EmbeddedStringReader.ReadString(145554), path, string.Join(EmbeddedStringReader.ReadString(100529), values));
		}

		/// <summary>
		/// Changes and returns the caller's dictionary, or a new one when the argument is null.
		/// Dictionary.Add throws if the project key is already there.
		/// </summary>
		private static Dictionary<string, string> AddProjectId(long projectId, Dictionary<string, string> queryParameters = null)
		{
			queryParameters = queryParameters ?? new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(146218), projectId.ToString());
			return queryParameters;
		}

		/// <summary>
		/// The token type is title-cased for the scheme, so a lowercase "bearer" becomes "Bearer".
		/// The access token becomes the header parameter.
		/// </summary>
		private void SetAuthorizationHeader(TokenResponse token, HttpClient httpClient)
		{
			httpClient.DefaultRequestHeaders.Remove(EmbeddedStringReader.ReadString(146239));
			httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(new CultureInfo(EmbeddedStringReader.ReadString(120919), EmbeddedDataReader.ReadInt32(56892) != 0).TextInfo.ToTitleCase(token.token_type), token.access_token);
		}

		/// <summary>
		/// Posts a form-encoded grant with the client id and plain secret to the token endpoint.
		/// Extra parameters are kept only when their emptiness flag (1 for null or empty, 0
		/// otherwise) equals a value read by EmbeddedDataReader.
		/// </summary>
		private TokenResponse RequestToken(string grantType, Dictionary<string, string> parameters)
		{
			TokenResponse result = null;
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(EmbeddedStringReader.ReadString(143788), grantType);
			dictionary.Add(EmbeddedStringReader.ReadString(143809), this.ClientId);
			dictionary.Add(EmbeddedStringReader.ReadString(143828), StringExtensions.ToPlainString(this.ClientSecret));
			foreach (KeyValuePair<string, string> pair in parameters.Where(item => (string.IsNullOrEmpty(item.Value) ? 1 : 0) == EmbeddedDataReader.ReadInt32(80240)))
			{
				dictionary.Add(pair.Key, pair.Value);
			}
			FormUrlEncodedContent formUrlEncodedContent = new FormUrlEncodedContent(dictionary);
			ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(146266), grantType));
			HttpClient httpClient = this.CreateHttpClient();
			try
			{
				// GetAwaiter().GetResult() blocks like .Result, but it rethrows the original
				// exception instead of an AggregateException.
				TaskAwaiter<HttpResponseMessage> awaiter = httpClient.PostAsync(EmbeddedStringReader.ReadString(146373), formUrlEncodedContent).GetAwaiter();
				HttpResponseMessage httpResponseMessage = awaiter.GetResult();
				string responseText = httpResponseMessage.Content.ReadAsStringAsync().Result;
				if (!httpResponseMessage.IsSuccessStatusCode)
				{
					ApiClient2.Log.Error(string.Concat(EmbeddedStringReader.ReadString(146396), httpResponseMessage.StatusCode.ToString()));
					throw new Exception(string.Concat(EmbeddedStringReader.ReadString(146552), responseText));
				}
				result = new JavaScriptSerializer().Deserialize<TokenResponse>(responseText);
				this.SetAuthorizationHeader(result, httpClient);
				Action<string> refreshTokenCallback = this.RefreshTokenCallback;
				if (refreshTokenCallback != null)
				{
					// The callback gets each new refresh token so that the caller can store it for
					// the next run.
					refreshTokenCallback(result.refresh_token);
				}
			}
			finally
			{
				if (httpClient != null)
				{
					httpClient.Dispose();
				}
			}

			return result;
		}

		/// <summary>
		/// Sends the code together with CallbackUrl, which must match the redirect used when the
		/// code was issued.
		/// </summary>
		private TokenResponse RequestTokenByCode(string authorizationCode)
		{
			if (string.IsNullOrEmpty(authorizationCode))
			{
				throw new Exception(EmbeddedStringReader.ReadString(143866));
			}
			string grantType = EmbeddedStringReader.ReadString(143927);
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(EmbeddedStringReader.ReadString(141901), authorizationCode);
			dictionary.Add(EmbeddedStringReader.ReadString(143964), this.CallbackUrl);
			return this.RequestToken(grantType, dictionary);
		}

		/// <summary>
		/// A null argument falls back to the stored token's refresh token. It throws only when both
		/// are missing. An empty string is not null, so ?? keeps it and the stored token is not
		/// used.
		/// </summary>
		private TokenResponse RefreshAuthToken(string refreshToken = null)
		{
			if (string.IsNullOrEmpty(refreshToken))
			{
				if (this.Token == null)
				{
					throw new Exception(EmbeddedStringReader.ReadString(143989));
				}
			}
			string grantType = EmbeddedStringReader.ReadString(144177);
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(EmbeddedStringReader.ReadString(144177), refreshToken ?? this.Token.refresh_token);
			return this.RequestToken(grantType, dictionary);
		}

		/// <summary>
		/// Builds a throwaway instance only to get its token. A non-empty authorization code takes
		/// the direct code exchange; otherwise the refresh or browser path runs without a callback,
		/// with the sandbox flag read by EmbeddedDataReader.
		/// </summary>
		internal static TokenResponse Create(string clientId, string clientSecret, string callbackUrl, string refreshToken, string authorizationCode)
		{
			if (!string.IsNullOrEmpty(authorizationCode))
			{
				return new ApiClient2(clientId, clientSecret, callbackUrl, authorizationCode).Token;
			}
			return new ApiClient2(clientId, StringExtensions.ToSecureString(clientSecret), callbackUrl, refreshToken, null, ApiClient2.Log, EmbeddedDataReader.ReadInt32(56896) != 0).Token;
		}

		/// <summary>
		/// Returns "" for null or empty input. Otherwise it derives key material from key and a
		/// Base64 form of it, then takes substrings at offsets read by EmbeddedDataReader to get
		/// firstKey and secondKey. With decrypt it decrypts first and then applies the XOR cipher;
		/// with encrypt it applies the XOR cipher and then encrypts. Both sides must use the same
		/// key for a value to come back.
		/// </summary>
		internal static string NormalizeUrl(string value, string key, bool encrypt = false, bool decrypt = false)
		{
			if (string.IsNullOrEmpty(value))
			{
				return "";
			}
			key = string.Concat(key, EmbeddedStringReader.ReadString(14807), StringExtensions.EncryptText(StringExtensions.ToBase64(string.Concat(key, key.Substring(EmbeddedDataReader.ReadInt32(56900)))).ToUpper().Substring(EmbeddedDataReader.ReadInt32(56904)), "", ""));
			string firstKey = StringExtensions.EncryptText(StringExtensions.ToBase64(key), "", "").Substring(EmbeddedDataReader.ReadInt32(56908), EmbeddedDataReader.ReadInt32(56912));
			string secondKey = StringExtensions.EncryptText(firstKey, key, key).Substring(EmbeddedDataReader.ReadInt32(56916), EmbeddedDataReader.ReadInt32(56920));
			if (decrypt)
			{
				value = StringExtensions.Decrypt(value, firstKey, secondKey);
			}
			value = StringExtensions.XorCipher(value, key, encrypt, decrypt);
			if (encrypt)
			{
				value = StringExtensions.Encrypt(value, firstKey, secondKey);
			}
			return value;
		}

		private static OAuthServiceClient2 CreateOAuthServiceClient()
		{
			string address = System.Configuration.ConfigurationManager.AppSettings["ProcoreOAuthServiceUri"] ?? EmbeddedStringReader.ReadString(144204);
			BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
			// The address is lower-cased before the prefix check, so the match ignores case. Only
			// matching addresses get the transport security settings.
			if (address.ToLower().StartsWith(EmbeddedStringReader.ReadString(144283)))
			{
				basicHttpBinding.Security.Mode = (BasicHttpSecurityMode)EmbeddedDataReader.ReadInt32(56924);
				basicHttpBinding.Security.Transport.ClientCredentialType = (HttpClientCredentialType)EmbeddedDataReader.ReadInt32(56928);
			}
			basicHttpBinding.ReceiveTimeout = ApiClient2.RequestTimeout;
			basicHttpBinding.SendTimeout = ApiClient2.RequestTimeout;
			ApiClient2.Log.Debug(string.Format(EmbeddedStringReader.ReadString(145893), address));
			return new OAuthServiceClient2(basicHttpBinding, new EndpointAddress(address));
		}

		/// <summary>
		/// A new GUID serves both as the request id sent to the service and as the NormalizeUrl
		/// key. The tokens in the response are reversed with that same key, so it must not change
		/// during the call.
		/// </summary>
		private TokenResponse RequestVapidToken(string authorizationCode, string refreshToken)
		{
			Guid guid = Guid.NewGuid();
			string reqId = guid.ToString();
			AuthorizationToken authToken = null;
			OAuthServiceClient2 serviceClient = ApiClient2.CreateOAuthServiceClient();
			string exchangeKey;
			try
			{
				exchangeKey = ApiClient2.NormalizeUrl(this.ClientId, reqId, EmbeddedDataReader.ReadInt32(56932) != 0, EmbeddedDataReader.ReadInt32(56936) != 0);
				authorizationCode = ApiClient2.NormalizeUrl(authorizationCode, reqId, EmbeddedDataReader.ReadInt32(56940) != 0, EmbeddedDataReader.ReadInt32(56944) != 0);
				refreshToken = ApiClient2.NormalizeUrl(refreshToken, reqId, EmbeddedDataReader.ReadInt32(56948) != 0, EmbeddedDataReader.ReadInt32(56952) != 0);
				// NormalizeUrl turns a null code into "", so a missing code always falls through
				// to the refresh-token request.
				if (!string.IsNullOrEmpty(authorizationCode))
				{
					authToken = serviceClient.Vapid2Refresh(exchangeKey, null, authorizationCode, reqId);
				}
				else
				{
					authToken = serviceClient.Vapid2Refresh(exchangeKey, refreshToken, null, reqId);
				}
			}
			finally
			{
				if (serviceClient != null)
				{
					((IDisposable)serviceClient).Dispose();
				}
			}
			TokenResponse result = new TokenResponse
			{
				access_token = ApiClient2.NormalizeUrl(authToken.AccessToken, reqId, EmbeddedDataReader.ReadInt32(56956) != 0, EmbeddedDataReader.ReadInt32(56960) != 0),
				refresh_token = ApiClient2.NormalizeUrl(authToken.RefreshToken, reqId, EmbeddedDataReader.ReadInt32(56964) != 0, EmbeddedDataReader.ReadInt32(56968) != 0),
				token_type = authToken.TokenType,
				expires_in = authToken.ExpiresIn,
				created_at = authToken.CreatedAt
			};
			Action<string> refreshTokenCallback = this.RefreshTokenCallback;
			if (refreshTokenCallback != null)
			{
				refreshTokenCallback(result.refresh_token);
			}
			return result;
		}

		public User2 GetUser()
		{
			// Passes the same verb that Request maps to GetAsync, with no query parameters.
			return this.Request<User2>(EmbeddedStringReader.ReadString(140649), EmbeddedStringReader.ReadString(146647), null, null, null);
		}

		public IEnumerable<StatusRecord> GetCompanyList()
		{
			return this.Request<StatusRecord[]>(EmbeddedStringReader.ReadString(140649), EmbeddedStringReader.ReadString(146664), null, null, null);
		}

		/// <summary>
		/// Sends GET with the company id as its only query parameter and deserializes the result as
		/// an array of Project2.
		/// </summary>
		public IEnumerable<Project2> GetFolderItems(long companyId)
		{
			string method = EmbeddedStringReader.ReadString(140649);
			string path = EmbeddedStringReader.ReadString(146695);
			Dictionary<string, string> queryParameters = new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(146724), companyId.ToString());
			return this.Request<Project2[]>(method, path, queryParameters, null, null);
		}

		public Project2 GetFolder(long companyId, long projectId)
		{
			string method = EmbeddedStringReader.ReadString(140649);
			// The project id fills the path and the company id travels as a query parameter.
			string path = string.Format(EmbeddedStringReader.ReadString(146745), projectId);
			Dictionary<string, string> queryParameters = new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(146724), companyId.ToString());
			return this.Request<Project2>(method, path, queryParameters, null, null);
		}

		/// <summary>
		/// Adds two lower-cased flags ("true" or "false") and accepts responses through
		/// IsTransientFailure. A folder whose name comes back empty is returned as null. That
		/// happens when the body does not hold a folder, for example after an accepted non-2xx
		/// status.
		/// </summary>
		private FolderItem RequestFolder(string path, bool includeFirst, bool includeSecond, Dictionary<string, string> queryParameters = null)
		{
			queryParameters = queryParameters ?? new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(146782), includeFirst.ToString().ToLower());
			queryParameters.Add(EmbeddedStringReader.ReadString(146813), includeSecond.ToString().ToLower());
			FolderItem folder = this.Request<FolderItem>(EmbeddedStringReader.ReadString(140649), path, queryParameters, null, ApiClient2.IsTransientFailure);
			if (!string.IsNullOrEmpty(folder.name))
			{
				return folder;
			}
			return null;
		}

		/// <summary>
		/// Reads a folder from the company-scoped path that UploadFile also posts to.
		/// </summary>
		public FolderItem GetFile(long companyId, bool includeFirst = false, bool includeSecond = false)
		{
			return this.RequestFolder(string.Format(EmbeddedStringReader.ReadString(146840), companyId), includeFirst, includeSecond, null);
		}

		public FolderItem GetFileVersion(long companyId, long folderId, bool includeFirst = false, bool includeSecond = false)
		{
			return this.RequestFolder(string.Format(EmbeddedStringReader.ReadString(146895), companyId, folderId), includeFirst, includeSecond, null);
		}

		public FolderItem GetFolderContents(long projectId, bool includeFirst = false, bool includeSecond = false)
		{
			// Reads a folder from the project-scoped path, with the project id added as a query
			// parameter.
			return this.RequestFolder(EmbeddedStringReader.ReadString(146958), includeFirst, includeSecond, ApiClient2.AddProjectId(projectId, null));
		}

		public FolderItem ListFileVersions(long projectId, long folderId, bool includeFirst = false, bool includeSecond = false)
		{
			return this.RequestFolder(string.Format(EmbeddedStringReader.ReadString(146985), folderId), includeFirst, includeSecond, ApiClient2.AddProjectId(projectId, null));
		}

		/// <summary>
		/// Loads the parent through loadParent. If the parent already has a child with exactly the
		/// same name (case-sensitive), that child is returned and nothing is posted. Otherwise it
		/// posts the name, the permission flag, the tracking flag and the parent id as multipart
		/// fields.
		/// </summary>
		private FolderItem CreateFolder(string path, FolderSummary summary, Func<long, FolderItem> loadParent, Dictionary<string, string> queryParameters = null)
		{
			FolderItem parent = loadParent(summary.parent_id);
			FolderItem existing = parent != null ? parent.folders.FirstOrDefault(folder => folder.name == summary.name) : null;
			if (existing != null)
			{
				return existing;
			}
			MultipartFormDataContent content = new MultipartFormDataContent();
			content.Add(new StringContent(summary.name), EmbeddedStringReader.ReadString(147020));
			content.Add(new StringContent(Convert.ToString(summary.explicit_permissions)), EmbeddedStringReader.ReadString(147045));
			content.Add(new StringContent(Convert.ToString(summary.is_tracked)), EmbeddedStringReader.ReadString(147102));
			long parentId = summary.parent_id;
			content.Add(new StringContent(parentId.ToString()), EmbeddedStringReader.ReadString(147139));
			return this.Request<FolderItem>(EmbeddedStringReader.ReadString(140704), path, queryParameters, content, null);
		}

		/// <summary>
		/// Builds a folder summary and creates the folder on the company-scoped path. The parent is
		/// looked up through GetFileVersion using flags read by EmbeddedDataReader.
		/// </summary>
		public FolderItem UploadFile(long companyId, string name, long parentId, bool explicitPermissions = false, bool isTracked = false)
		{
			FolderSummary summary = new FolderSummary
			{
				name = name,
				is_tracked = isTracked,
				explicit_permissions = explicitPermissions,
				parent_id = parentId
			};
			return this.CreateFolder(string.Format(EmbeddedStringReader.ReadString(146840), companyId), summary, folderId => this.GetFileVersion(companyId, folderId, EmbeddedDataReader.ReadInt32(80244) != 0, EmbeddedDataReader.ReadInt32(80248) != 0), null);
		}

		/// <summary>
		/// The project variant: the parent is looked up through ListFileVersions and the project id
		/// is sent as a query parameter.
		/// </summary>
		public FolderItem UploadFileVersion(long projectId, string name, long parentId, bool explicitPermissions = false, bool isTracked = false)
		{
			FolderSummary summary = new FolderSummary
			{
				name = name,
				is_tracked = isTracked,
				explicit_permissions = explicitPermissions,
				parent_id = parentId
			};
			return this.CreateFolder(EmbeddedStringReader.ReadString(146958), summary, folderId => this.ListFileVersions(projectId, folderId, EmbeddedDataReader.ReadInt32(80252) != 0, EmbeddedDataReader.ReadInt32(80256) != 0), ApiClient2.AddProjectId(projectId, null));
		}

		/// <summary>
		/// Sends DELETE to the project folder path that ListFileVersions reads. It returns true
		/// only when the response body deserializes to null.
		/// </summary>
		public bool FolderExists(long projectId, long folderId)
		{
			return this.SendDelete(string.Format(EmbeddedStringReader.ReadString(146985), folderId.ToString()), ApiClient2.AddProjectId(projectId, null));
		}

		/// <summary>
		/// Sends DELETE to the company folder path that GetFileVersion reads, with the same
		/// null-body result.
		/// </summary>
		public bool FileVersionExists(long companyId, long folderId)
		{
			return this.SendDelete(string.Format(EmbeddedStringReader.ReadString(146895), companyId, folderId), null);
		}

		/// <summary>
		/// Adds one lower-cased versions flag and accepts responses through IsRateLimited. An empty
		/// file name becomes null, just as in RequestFolder.
		/// </summary>
		private FileItem RequestFile(string path, bool includeVersions, Dictionary<string, string> queryParameters = null)
		{
			queryParameters = queryParameters ?? new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(147174), includeVersions.ToString().ToLower());
			FileItem file = this.Request<FileItem>(EmbeddedStringReader.ReadString(140649), path, queryParameters, null, ApiClient2.IsRateLimited);
			if (!string.IsNullOrEmpty(file.name))
			{
				return file;
			}
			return null;
		}

		public FileItem ListFiles(long companyId, long fileId, bool includeVersions = false)
		{
			return this.RequestFile(string.Format(EmbeddedStringReader.ReadString(147223), companyId, fileId), includeVersions, null);
		}

		public FileItem ListFileVersionsByFolder(long projectId, long fileId, bool includeVersions = false)
		{
			return this.RequestFile(string.Format(EmbeddedStringReader.ReadString(147282), fileId), includeVersions, ApiClient2.AddProjectId(projectId, null));
		}

		/// <summary>
		/// Throws before any request if the local file is missing. If the folder already lists a
		/// file with the same label, loadVersion uploads a new version of it. Otherwise it posts
		/// the file with its metadata and returns the first entry of file_versions in the response.
		/// </summary>
		private FileVersion UploadEntry(string path, Dictionary<string, string> queryParameters, FolderItem folder, FileIdSelector loadVersion, FolderEntry entry, long? folderId = null)
		{
			if (!File.Exists(entry.path))
			{
				throw new Exception(EmbeddedStringReader.ReadString(147313));
			}
			FileItem existing = folder != null ? folder.files.FirstOrDefault(file => file.name == entry.Label) : null;
			if (existing != null)
			{
				return loadVersion(existing.id);
			}
			// The stream is disposed in finally. That is only safe because Request waits for the
			// whole response before returning.
			FileStream fileStream = new FileStream(entry.path, (FileMode)EmbeddedDataReader.ReadInt32(56972), FileAccess.Read);
			try
			{
				MultipartFormDataContent content = new MultipartFormDataContent();
				content.Add(new StringContent(entry.Label), EmbeddedStringReader.ReadString(147354));
				content.Add(new StringContent(Convert.ToString(entry.is_tracked)), EmbeddedStringReader.ReadString(147375));
				content.Add(new StringContent(Convert.ToString(entry.explicit_permissions)), EmbeddedStringReader.ReadString(147428));
				ApiClient2.AddFileContent(ref content, EmbeddedStringReader.ReadString(147461), fileStream, entry.Label);
				if (entry.description != null)
				{
					content.Add(new StringContent(entry.description), EmbeddedStringReader.ReadString(147482));
				}
				// The parent folder field is added only when folderId has a value.
				if (folderId.HasValue)
				{
					content.Add(new StringContent(folderId.ToString()), EmbeddedStringReader.ReadString(147517));
				}
				return this.Request<FileItem>(EmbeddedStringReader.ReadString(140704), path, queryParameters, content, null).file_versions.First();
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
		}

		/// <summary>
		/// Posts the local file into a project folder; despite the method name, it uploads. The
		/// folder listing is read first so that an existing file of the same label gets a new
		/// version through UploadFileVersionForProject.
		/// </summary>
		public FileVersion DownloadFileByName(string filePath, long projectId, long folderId, string description = null, bool isTracked = false, bool explicitPermissions = false)
		{
			FolderEntry entry = new FolderEntry
			{
				description = description,
				is_tracked = isTracked,
				explicit_permissions = explicitPermissions,
				path = filePath
			};
			FolderItem folder = this.ListFileVersions(projectId, folderId, EmbeddedDataReader.ReadInt32(56976) != 0, EmbeddedDataReader.ReadInt32(56980) != 0);
			return this.UploadEntry(EmbeddedStringReader.ReadString(147548), ApiClient2.AddProjectId(projectId, null), folder, fileId => this.UploadFileVersionForProject(filePath, projectId, fileId, null), entry, folderId);
		}

		/// <summary>
		/// The company-scoped upload. The listing comes from GetFileVersion, and existing files go
		/// through UploadFileVersionForCompany.
		/// </summary>
		public FileVersion DownloadFileByVersion(string filePath, long companyId, long folderId, string description = null, bool isTracked = false, bool explicitPermissions = false)
		{
			FolderEntry entry = new FolderEntry
			{
				description = description,
				is_tracked = isTracked,
				explicit_permissions = explicitPermissions,
				path = filePath
			};
			FolderItem folder = this.GetFileVersion(companyId, folderId, EmbeddedDataReader.ReadInt32(56984) != 0, EmbeddedDataReader.ReadInt32(56988) != 0);
			string path = string.Format(EmbeddedStringReader.ReadString(147571), companyId);
			return this.UploadEntry(path, null, folder, fileId => this.UploadFileVersionForCompany(filePath, companyId, fileId, null), entry, folderId);
		}

		/// <summary>
		/// Deserializing to object leaves a null result only for a null or empty body. Any JSON
		/// object or array gives false.
		/// </summary>
		private bool SendDelete(string path, Dictionary<string, string> queryParameters = null)
		{
			return this.Request<object>(EmbeddedStringReader.ReadString(144560), path, queryParameters, null, null) == null;
		}

		/// <summary>
		/// Sends DELETE to the company-scoped file path that ListFiles reads.
		/// </summary>
		public bool FileVersionMissing(long companyId, long fileId)
		{
			return this.SendDelete(string.Format(EmbeddedStringReader.ReadString(147223), companyId, fileId), null);
		}

		/// <summary>
		/// Sends DELETE to the project-scoped file path that ListFileVersionsByFolder reads.
		/// </summary>
		public bool FileMissing(long projectId, long fileId)
		{
			return this.SendDelete(string.Format(EmbeddedStringReader.ReadString(147282), fileId), ApiClient2.AddProjectId(projectId, null));
		}

		private static void DownloadLatestVersion(FileItem file, string filePath)
		{
			FileVersion[] versions = file.file_versions;
			// Sorting by number and taking the last URL picks the highest version number. For
			// versions numbered 1, 3 and 2 it downloads version 3. An empty version list makes
			// Last throw.
			string url = versions.OrderBy(version => version.number).Select(version => version.url).Last();
			WebClient webClient = new WebClient();
			try
			{
				webClient.DownloadFile(url, filePath);
			}
			finally
			{
				if (webClient != null)
				{
					webClient.Dispose();
				}
			}
		}

		public void DownloadFile(string filePath, long projectId, long folderId, long fileId)
		{
			// First throws InvalidOperationException when the listing holds no file with fileId.
			ApiClient2.DownloadLatestVersion(this.ListFileVersions(projectId, folderId, EmbeddedDataReader.ReadInt32(56992) != 0, EmbeddedDataReader.ReadInt32(56996) != 0).files.First(file => file.id == fileId), filePath);
		}

		public void DownloadVersion(string filePath, long companyId, long folderId, long fileId)
		{
			ApiClient2.DownloadLatestVersion(this.GetFileVersion(companyId, folderId, EmbeddedDataReader.ReadInt32(57000) != 0, EmbeddedDataReader.ReadInt32(57004) != 0).files.First(file => file.id == fileId), filePath);
		}

		/// <summary>
		/// Posts the file under its own file name, with an optional description, and returns the
		/// version that the response describes.
		/// </summary>
		private FileVersion UploadVersionContent(string path, Dictionary<string, string> queryParameters, string filePath, string description)
		{
			string fileName = Path.GetFileName(filePath);
			FileStream fileStream = new FileStream(filePath, (FileMode)EmbeddedDataReader.ReadInt32(57008), FileAccess.Read);
			try
			{
				MultipartFormDataContent content = new MultipartFormDataContent();
				content.Add(new StringContent(fileName), EmbeddedStringReader.ReadString(147622));
				ApiClient2.AddFileContent(ref content, EmbeddedStringReader.ReadString(147659), fileStream, fileName);
				if (description != null)
				{
					content.Add(new StringContent(description), EmbeddedStringReader.ReadString(147696));
				}
				return this.Request<FileVersion>(EmbeddedStringReader.ReadString(140704), path, queryParameters, content, null);
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
		}

		/// <summary>
		/// The content type is chosen from the file name's extension, and the stream is added as a
		/// named file part.
		/// </summary>
		private static void AddFileContent(ref MultipartFormDataContent content, string name, FileStream fileStream, string fileName)
		{
			StreamContent streamContent = new StreamContent(fileStream);
			string mimeType = MimeMapping.GetMimeMapping(fileName);
			streamContent.Headers.ContentType = new MediaTypeHeaderValue(mimeType);
			content.Add(streamContent, name, fileName);
		}

		/// <summary>
		/// Sends the target file id and the project id as query parameters on the project-scoped
		/// version path.
		/// </summary>
		private FileVersion UploadFileVersionForProject(string filePath, long projectId, long fileId, string description = null)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(EmbeddedStringReader.ReadString(147735), fileId.ToString());
			Dictionary<string, string> queryParameters = ApiClient2.AddProjectId(projectId, dictionary);
			return this.UploadVersionContent(EmbeddedStringReader.ReadString(147750), queryParameters, filePath, description);
		}

		/// <summary>
		/// The company id goes into the path, and the file id goes into the query string.
		/// </summary>
		private FileVersion UploadFileVersionForCompany(string filePath, long companyId, long fileId, string description = null)
		{
			string path = string.Format(EmbeddedStringReader.ReadString(147789), companyId);
			Dictionary<string, string> queryParameters = new Dictionary<string, string>();
			queryParameters.Add(EmbeddedStringReader.ReadString(147735), fileId.ToString());
			return this.UploadVersionContent(path, queryParameters, filePath, description);
		}

		public FileVersion GetFileVersions(long projectId, long versionId)
		{
			// Sends GET for a single version on the project path; the project id is a query
			// parameter.
			return this.Request<FileVersion>(EmbeddedStringReader.ReadString(140649), string.Format(EmbeddedStringReader.ReadString(147858), versionId), ApiClient2.AddProjectId(projectId, null), null, null);
		}

		public FileVersion GetVersionsOfFile(long companyId, long versionId)
		{
			return this.Request<FileVersion>(EmbeddedStringReader.ReadString(140649), string.Format(EmbeddedStringReader.ReadString(147905), companyId, versionId), null, null, null);
		}

		/// <summary>
		/// A non-2xx response counts as usable only when its status code equals a value read by
		/// EmbeddedDataReader. For a 2xx response the result is a flag read by EmbeddedDataReader.
		/// </summary>
		internal static bool IsTransientFailure(HttpResponseMessage response)
		{
			if (!response.IsSuccessStatusCode)
			{
				return (int)response.StatusCode == EmbeddedDataReader.ReadInt32(57012);
			}
			return EmbeddedDataReader.ReadInt32(57016) != 0;
		}

		/// <summary>
		/// Works like IsTransientFailure with its own code and flag. RequestFile uses it to decide
		/// which responses are deserialized.
		/// </summary>
		internal static bool IsRateLimited(HttpResponseMessage response)
		{
			if (!response.IsSuccessStatusCode)
			{
				return (int)response.StatusCode == EmbeddedDataReader.ReadInt32(57020);
			}
			return EmbeddedDataReader.ReadInt32(57024) != 0;
		}
	}
}

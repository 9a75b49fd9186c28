/*
 * Helpers for sending HTTP requests and reading their results. They share static settings: post
 * parameters, file name, token, user id and logger, so every instance and static method sees the
 * same values. CompleteAsyncRead is the asynchronous callback: it stores the response and its
 * stream in the RequestState, then sets CompletionSignal so a waiting thread can go on, while
 * AbortRequestIfNeeded can cancel a pending request. BuildMultipartBody assembles upload bodies,
 * and other helpers read headers, bodies, error details or JSON login data. Many helpers run
 * through ExecuteSafely or ExecuteSafelyVoid, which log failures and return a default instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Talnelia.Bim360.Glue.Dto.Response.V1;
using Talnelia.Bim360.Glue.Enumerations;
using Talnelia.Util.Logging;

namespace App
{
	/// <summary>
	/// All state apart from Payload is static, so a value set through one caller changes it for
	/// every other caller and instance.
	/// </summary>
	internal class ApiClient
	{
		public byte[] Payload;

		private static string postParameterName;

		private static string fileName;

		private static List<PostDataParam> postParameters;

		private static string authorizationToken;

		private static string userId;

		private static Logger logger;

		/// <summary>
		/// CompletionSignal starts signaled when the embedded value is nonzero and unsignaled when
		/// it is zero.
		/// </summary>
		static ApiClient()
		{
			CompletionSignal = new ManualResetEvent(EmbeddedDataReader.ReadInt32(74148) != 0);
		}

		public static string PostParameterName
		{
			get
			{
				return postParameterName;
			}
			set
			{
				postParameterName = value;
			}
		}

		public static string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public static PostDataParamType PostParameterType { get; set; }

		public static List<PostDataParam> PostParameters
		{
			get
			{
				return postParameters;
			}
			set
			{
				postParameters = value;
			}
		}

		public static string AuthorizationToken
		{
			get
			{
				return authorizationToken;
			}
			set
			{
				authorizationToken = value;
			}
		}

		public static string UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		public static Logger Logger
		{
			get
			{
				return logger;
			}
			set
			{
				logger = value;
			}
		}

		/// <summary>
		/// Set by CompleteAsyncRead after every response attempt, whether or not it succeeded,
		/// because Set sits outside the guarded block. Being manual-reset, it stays set until some
		/// caller resets it.
		/// </summary>
		public static ManualResetEvent CompletionSignal;

		/// <summary>
		/// Only the first non-null logger passed in is kept. Since Logger is static, later
		/// instances never replace it.
		/// </summary>
		public ApiClient(Logger logger)
		{
			if (Logger == null)
			{
				Logger = logger;
			}
		}

		/// <summary>
		/// Aborts only when abortEnabled is true and state is an HttpWebRequest. Any other state,
		/// or abortEnabled false, does nothing.
		/// </summary>
		protected static void AbortRequestIfNeeded(object state, bool abortEnabled)
		{
			ExecuteSafelyVoid(delegate
			{
				if (abortEnabled)
				{
					HttpWebRequest httpWebRequest = state as HttpWebRequest;
					if (httpWebRequest != null)
					{
						httpWebRequest.Abort();
					}
				}
			});
		}

		/// <summary>
		/// Returns null when the content cannot be parsed or input is null, because ExecuteSafely
		/// swallows the error.
		/// </summary>
		protected static LoginResponseDto_V1 DeserializeLoginResponse(ApiResponse input)
		{
			LoginResponseDto_V1 result = ExecuteSafely(() => CreateJsonSerializer().Deserialize<LoginResponseDto_V1>(input.Content));
			return result;
		}

		/// <summary>
		/// If EndGetResponse throws, for example a WebException for an error status, Response and
		/// ResponseStream stay unset, yet the signal is still raised. The waiting side must
		/// therefore check them for null.
		/// </summary>
		protected static void CompleteAsyncRead(IAsyncResult asyncResult)
		{
			ExecuteSafelyVoid(delegate
			{
				RequestState requestState = (RequestState)asyncResult.AsyncState;
				HttpWebRequest httpWebRequest = requestState.Request;
				requestState.Response = (HttpWebResponse)httpWebRequest.EndGetResponse(asyncResult);
				Stream responseStream = requestState.Response.GetResponseStream();
				requestState.ResponseStream = responseStream;
			});
			CompletionSignal.Set();
		}

		/// <summary>
		/// Content no longer than the embedded threshold is not written, and no content type or
		/// length is set for it. Encoding.ASCII replaces non-ASCII characters with '?'. The stream
		/// is disposed in finally, so it closes even if Write throws.
		/// </summary>
		protected static void WriteRequestBody(HttpWebRequest request, string content)
		{
			if (content.Length > EmbeddedDataReader.ReadInt32(80748))
			{
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] bytes = Encoding.ASCII.GetBytes(content);
				request.ContentLength = bytes.Length;
				Stream stream = request.GetRequestStream();
				try
				{
					stream.Write(bytes, 0, bytes.Length);
				}
				finally
				{
					if (stream != null)
					{
						((IDisposable)stream).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Produces a single string such as "Response status: 404 NotFound", then each header with
		/// a six-space lead, then an embedded suffix. Returns null on failure.
		/// </summary>
		protected static string ReadResponseHeaders(HttpWebResponse response)
		{
			return ExecuteSafely(delegate
			{
				string text = string.Format("Response status: {0} {1}", (int)response.StatusCode, response.StatusCode);
				IEnumerator enumerator = response.Headers.Keys.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string text2 = (string)enumerator.Current;
						text = string.Concat(text, string.Format("      {0}: {1}", text2, response.Headers[text2]));
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				return string.Concat(text, EmbeddedStringReader.ReadString(60340));
			});
		}

		/// <summary>
		/// Disposing the reader also closes the response stream. Returns null on failure.
		/// </summary>
		protected static string ReadResponseBody(HttpWebResponse response)
		{
			string result = ExecuteSafely(delegate
			{
				using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
				{
					return streamReader.ReadToEnd();
				}
			});
			return result;
		}

		/// <summary>
		/// Not wrapped in ExecuteSafely, so errors while reading the error body reach the caller.
		/// The body is appended only when the reported ContentLength exceeds an embedded threshold.
		/// </summary>
		protected static string ExtractErrorDetails(WebException exception)
		{
			string @string = "";
			@string = string.Concat(@string, EmbeddedStringReader.ReadString(278922), exception.Message);
			if (exception.Response != null)
			{
				if (exception.Response.ContentLength > EmbeddedDataReader.ReadInt32(74140))
				{
					using (Stream stream = exception.Response.GetResponseStream())
					{
						using (StreamReader streamReader = new StreamReader(stream))
						{
							@string = string.Concat(@string, EmbeddedStringReader.ReadString(60340));
							@string = string.Concat(@string, EmbeddedStringReader.ReadString(278937));
							@string = string.Concat(@string, EmbeddedStringReader.ReadString(60340));
							@string = string.Concat(@string, streamReader.ReadToEnd().Trim());
						}
					}
				}
			}
			return @string;
		}

		/// <summary>
		/// Seconds since the Unix epoch, truncated by the int cast; 90.7 seconds past the epoch
		/// gives 90.
		/// </summary>
		protected static int CurrentUnixTime()
		{
			return ExecuteSafely(() => (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
		}

		/// <summary>
		/// Returns the MD5 hex text of the three values joined in order, so "a", "b", "c" hash as
		/// "abc". A null part counts as empty.
		/// </summary>
		protected static string FormatMessage(string value1, string value2, string value3)
		{
			string result = ExecuteSafely(() => ComputeMd5Hex(string.Concat(value1, value2, value3)));
			return result;
		}

		/// <summary>
		/// Hashes the ASCII bytes of input and appends each of the 16 digest bytes using an
		/// embedded format string.
		/// </summary>
		protected static string ComputeMd5Hex(string input)
		{
			string result = ExecuteSafely(delegate
			{
				StringBuilder stringBuilder = new StringBuilder();
				MD5 mD = MD5.Create();
				byte[] bytes = Encoding.ASCII.GetBytes(input);
				byte[] array = mD.ComputeHash(bytes);
				for (int i = 0; i < array.Length; i++)
				{
					stringBuilder.Append(array[i].ToString(EmbeddedStringReader.ReadString(278321)));
				}
				return stringBuilder.ToString();
			});
			return result;
		}

		/// <summary>
		/// False when either argument is null. Otherwise the comparison goes to
		/// PropertyEquality.EqualsIgnoring with a new array of the embedded length whose entries
		/// are all null.
		/// </summary>
		protected static bool MatchesFilter(LoginRequest left, LoginRequest right)
		{
			bool result = ExecuteSafely(delegate
			{
				bool result2 = false;
				if (left != null && right != null)
				{
					string[] array = new string[EmbeddedDataReader.ReadInt32(80780)];
					result2 = PropertyEquality.EqualsIgnoring(left, right, array);
				}
				return result2;
			});
			return result;
		}

		/// <summary>
		/// Makes two passes over parts. The first sums the size of every header, line break and
		/// data block to size the array exactly, and the second writes the same pieces in the same
		/// order. The passes must stay in step, or the buffer ends up the wrong size. Returns null
		/// on failure.
		/// </summary>
		public static byte[] BuildMultipartBody(List<PostDataParam> parts)
		{
			byte[] result = ExecuteSafely(delegate
			{
				string lineBreak = EmbeddedStringReader.ReadString(60340);
				int num = 0;
				foreach (PostDataParam param in parts)
				{
					// Each part starts with an embedded separator. File parts then add a header
					// from name and file name plus a second header, other parts a header from name
					// only, and both add a blank line before the data.
					num += GetByteCount(EmbeddedStringReader.ReadString(293622));
					if (param.Type == PostDataParamType.FILE)
					{
						num += GetByteCount(string.Concat(string.Format(EmbeddedStringReader.ReadString(293643), param.Name, param.FileName), lineBreak));
						num += GetByteCount(EmbeddedStringReader.ReadString(293750));
						num += GetByteCount(lineBreak);
					}
					else
					{
						num += GetByteCount(string.Concat(string.Format(EmbeddedStringReader.ReadString(293831), param.Name), lineBreak));
						num += GetByteCount(lineBreak);
					}
					// Data is counted by its raw byte length, followed by one line break.
					num += param.Data.Length + GetByteCount(lineBreak);
				}
				// An embedded trailing string follows the last part.
				num += GetByteCount(EmbeddedStringReader.ReadString(293916));
				int startIndex = 0;
				byte[] array = new byte[num];
				foreach (PostDataParam param in parts)
				{
					startIndex = WriteAsciiBytes(array, startIndex, EmbeddedStringReader.ReadString(293622));
					if (param.Type == PostDataParamType.FILE)
					{
						startIndex = WriteAsciiBytes(array, startIndex, string.Concat(string.Format(EmbeddedStringReader.ReadString(293643), param.Name, param.FileName), lineBreak));
						startIndex = WriteAsciiBytes(array, startIndex, EmbeddedStringReader.ReadString(293750));
						startIndex = WriteAsciiBytes(array, startIndex, lineBreak);
					}
					else
					{
						startIndex = WriteAsciiBytes(array, startIndex, string.Concat(string.Format(EmbeddedStringReader.ReadString(293831), param.Name), lineBreak));
						startIndex = WriteAsciiBytes(array, startIndex, lineBreak);
					}
					Buffer.BlockCopy(param.Data, 0, array, startIndex, param.Data.Length);
					startIndex += param.Data.Length;
					startIndex = WriteAsciiBytes(array, startIndex, lineBreak);
				}
				// The returned offset is ignored because nothing follows the trailing string.
				WriteAsciiBytes(array, startIndex, EmbeddedStringReader.ReadString(293916));
				return array;
			});
			return result;
		}

		/// <summary>
		/// Character count equals byte count only for ASCII text, which matches the Encoding.ASCII
		/// writes in WriteAsciiBytes.
		/// </summary>
		protected static int GetByteCount(string text)
		{
			return text.Length;
		}

		/// <summary>
		/// Returns the offset just past the written text so calls can be chained; writing "abc" at
		/// offset 10 returns 13. On failure the result is 0, not the old offset.
		/// </summary>
		protected static int WriteAsciiBytes(byte[] buffer, int offset, string text)
		{
			int result = ExecuteSafely(delegate
			{
				Encoding.ASCII.GetBytes(text).CopyTo(buffer, offset);
				offset += text.Length;
				return offset;
			});
			return result;
		}

		/// <summary>
		/// Each call creates a new serializer whose maximum JSON length comes from an embedded
		/// value.
		/// </summary>
		internal static JavaScriptSerializer CreateJsonSerializer()
		{
			JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
			javaScriptSerializer.MaxJsonLength = EmbeddedDataReader.ReadInt32(74144);
			return javaScriptSerializer;
		}

		/// <summary>
		/// CryptographicException and all other exceptions are logged with different embedded
		/// messages, then swallowed. Callers get default(T): null for references, 0 for int and
		/// false for bool. Nothing is logged while Logger is unset.
		/// </summary>
		protected static T ExecuteSafely<T>(Func<T> func)
		{
			T result;
			try
			{
				result = func();
			}
			catch (CryptographicException ex)
			{
				if (Logger != null)
				{
					Logger.Error(EmbeddedStringReader.ReadString(278391), ex);
				}
				result = default(T);
			}
			catch (Exception ex2)
			{
				if (Logger != null)
				{
					Logger.Error(EmbeddedStringReader.ReadString(278454), ex2);
				}
				result = default(T);
			}
			return result;
		}

		/// <summary>
		/// Handles failures the same way but returns nothing. An action that fails partway keeps
		/// any effects it made before the failure.
		/// </summary>
		protected static void ExecuteSafelyVoid(Action action)
		{
			try
			{
				action();
			}
			catch (CryptographicException ex)
			{
				if (Logger != null)
				{
					Logger.Error(EmbeddedStringReader.ReadString(278391), ex);
				}
			}
			catch (Exception ex2)
			{
				if (Logger != null)
				{
					Logger.Error(EmbeddedStringReader.ReadString(278454), ex2);
				}
			}
		}
	}
}

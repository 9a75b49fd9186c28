/*
 * Moves files to and from a remote API using request helpers from ApiClientBase. Each public
 * method takes a link from a folder's or document's URI list, found by HeaderHelper.FindHeader
 * with a key read through EmbeddedStringReader, or by filtering. Uploads post a multipart form
 * through SendRequest. The four download methods share DownloadFileAsync, which streams the
 * response to disk. It reports failures in DownloadResults instead of throwing and deletes the
 * target file whenever it records an error or exception.
 */
using Talnelia.Asite.Dto.Document;
using Talnelia.Asite.Dto.Folder;
using Talnelia.Asite.Dto.Validation;
using Talnelia.Util.Logging;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;

namespace App
{
	internal sealed class FileTransferClient2 : ApiClientBase
	{
		private Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

		public FileTransferClient2(string signatureToken) : base(signatureToken) { }

		/// <summary>
		/// Replaces the field-initialised logger when set, so later logging by the base class goes
		/// to the new instance.
		/// </summary>
		protected override Logger ServiceLogger
		{
			get { return this.logger; }
			set { this.logger = value; }
		}

		public string BuildFolderUrl(AsiteFolder folder)
		{
			return this.ExecuteLogged(() =>
			{
				string requestUri = HeaderHelper.FindHeader(folder.URI, EmbeddedStringReader.ReadString(289794));
				return this.SendRequest(EmbeddedStringReader.ReadString(140649), requestUri, null);
			});
		}

		/// <summary>
		/// Sends the given address as it stands, without the ExecuteLogged wrapper that
		/// BuildFolderUrl uses.
		/// </summary>
		public string BuildUrl(string url)
		{
			return this.SendRequest(EmbeddedStringReader.ReadString(140649), url, null);
		}

		public string UploadFile(AsiteFolder folder, string fileName, string filePath, NameValueCollection formData)
		{
			return this.ExecuteLogged(() =>
			{
				// A null collection becomes empty, so the loop below adds no extra form parts.
				formData = formData ?? new NameValueCollection();
				string requestUri = HeaderHelper.FindHeader(folder.URI, EmbeddedStringReader.ReadString(289829));
				string result = string.Empty;
				// The nested usings keep the file stream open until SendRequest returns, because
				// the multipart content reads from it while sending.
				using (MultipartFormDataContent multipartFormDataContent = new MultipartFormDataContent())
				{
					using (FileStream fileStream = File.OpenRead(filePath))
					{
						using (StreamContent streamContent = new StreamContent(fileStream))
						{
							streamContent.Headers.ContentType = new MediaTypeHeaderValue(EmbeddedStringReader.ReadString(289842));
							HttpContentHeaders headers = streamContent.Headers;
							ContentDispositionHeaderValue disposition = ContentDispositionHeaderValue.Parse(EmbeddedStringReader.ReadString(289891));
							disposition.Name = EmbeddedStringReader.ReadString(289910);
							// The file name is wrapped on both sides with the same embedded
							// string, and each form key below is wrapped the same way.
							disposition.FileName = EmbeddedStringReader.ReadString(60166) + fileName + EmbeddedStringReader.ReadString(60166);
							headers.ContentDisposition = disposition;
							multipartFormDataContent.Add(streamContent);
							foreach (string key in formData.Keys)
							{
								multipartFormDataContent.Add(new StringContent(formData[key]), EmbeddedStringReader.ReadString(60166) + key + EmbeddedStringReader.ReadString(60166));
							}

							// If SendRequest completes, result holds its return value; it starts
							// as an empty string.
							result = this.SendRequest(EmbeddedStringReader.ReadString(140704), requestUri, multipartFormDataContent);
						}
					}
				}
				return result;
			});
		}

		protected async Task<DownloadResults> DownloadFileAsync(string filePath, string url)
		{
			DownloadResults results = new DownloadResults();

			try
			{
				// A non-success status makes EnsureSuccessStatusCode throw, and the catch block
				// then records the exception and deletes the file.
				using (HttpResponseMessage response = this.CreateHttpClient().GetAsync(ResolveAddress(url), HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult())
				{
					response.EnsureSuccessStatusCode();
					long totalBytesRead = 0;
					long readCount = 0;
					byte[] buffer = new byte[4096];
					bool isMoreToRead = true;
					using (Stream contentStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
					{
						// FileMode.Create overwrites any existing file at filePath. FileShare.None
						// blocks other access to it until writing ends.
						using (Stream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, 4096, true))
						{
							do
							{
								// The loop copies at most 4096 bytes per read and stops at the
								// first read that returns 0.
								int bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
								if (bytesRead == 0)
								{
									isMoreToRead = false;
								}
								else
								{
									await fileStream.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
									totalBytesRead += bytesRead;
									readCount += 1;
								}
							} while (isMoreToRead);
						}
					}

					// This check runs after the body is already on disk, so a matching content
					// type still leaves a file that is removed below.
					if (response.Content.Headers.ContentType.ToString().Contains(EmbeddedStringReader.ReadString(289927)))
					{
						results.IsError = true;
						results.Error = new APIError
						{
							ERROR_MESSAGE = EmbeddedStringReader.ReadString(289952),
							ERROR_CODE = 0,
							ERROR_DESCRIPTION = EmbeddedStringReader.ReadString(289952)
						};
					}
					else if (!response.IsSuccessStatusCode || totalBytesRead == 0L)
					{
						// errorCode receives the numeric status, for example 404 for NotFound. A
						// successful response with an empty body also ends up here, recording the
						// success code and reason phrase.
						int errorCode = 0;
						HttpStatusCode statusCode = response.StatusCode;
						int.TryParse(((int)statusCode).ToString(), out errorCode);
						results.IsError = true;
						results.Error = new APIError
						{
							ERROR_MESSAGE = response.ReasonPhrase,
							ERROR_CODE = errorCode,
							ERROR_DESCRIPTION = response.ReasonPhrase
						};
					}
				}

				if (results.IsError)
				{
					// Deleting here means a result with IsError set never leaves a file at
					// destinationPath.
					File.Delete(filePath);
				}
			}
			catch (Exception exception)
			{
				results.IsException = true;
				results.Exception = exception;
				File.Delete(filePath);
			}

			return results;
		}

		public async Task<DownloadResults> DownloadDocumentAsync(AsiteDocument document, string destinationPath)
		{
			string[] paths = document.URI;
			// Of the URIs that contain the marker string, the shortest is chosen. If none matches,
			// path is null and is still passed on.
			string path = paths
				.Where(f => f.Contains(EmbeddedStringReader.ReadString(289977)))
				.OrderBy(f => f.Length)
				.FirstOrDefault();
			return await this.DownloadFileAsync(destinationPath, path).ConfigureAwait(false);
		}

		public async Task<DownloadResults> DownloadDocumentFileAsync(AsiteDocument document, string destinationPath)
		{
			// The three methods below differ only in the key used to pick the link from
			// document.URI.
			string path = HeaderHelper.FindHeader(document.URI, EmbeddedStringReader.ReadString(290010));
			return await this.DownloadFileAsync(destinationPath, path).ConfigureAwait(false);
		}

		public async Task<DownloadResults> DownloadDocumentSourceAsync(AsiteDocument document, string destinationPath)
		{
			string path = HeaderHelper.FindHeader(document.URI, EmbeddedStringReader.ReadString(290033));
			return await this.DownloadFileAsync(destinationPath, path).ConfigureAwait(false);
		}

		public async Task<DownloadResults> DownloadDocumentCopyAsync(AsiteDocument document, string destinationPath)
		{
			string path = HeaderHelper.FindHeader(document.URI, EmbeddedStringReader.ReadString(290064));
			return await this.DownloadFileAsync(destinationPath, path).ConfigureAwait(false);
		}
	}
}

/*
 * Builds a multipart form body in memory and copies a server response stream into a file.
 * BuildMultipartForm makes one boundary from a new GUID and uses it in the content type, in every
 * part header and in the footer. It writes a leading line break, then a header for each parameter,
 * followed by file bytes when the parameter is a file. It then writes the footer and copies the
 * whole stream into the returned array. FileParameter marks which dictionary values are files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace App
{
	internal static class MultipartFormBuilder
	{
		[Obsolete]
		public static void BuildMultipartForm(Dictionary<string, object> parameters, out string contentType, out byte[] formData)
		{
			Guid guid = GuidFactory.Invoke();
			// A fresh GUID per call makes a new boundary for each form.
			string boundary = InstanceHolder664.Call(TextSlot.Call(HolderBoth20.Call(guid.ToString(), EmbeddedStringReader.ReadString(3636), ""), EmbeddedDataReader.ReadInt32(71620), EmbeddedDataReader.ReadInt32(71624)), EmbeddedDataReader.ReadInt32(71628), (char)EmbeddedDataReader.ReadInt32(71632));
			contentType = Aurora.Invoke(EmbeddedStringReader.ReadString(266853), boundary);
			using (MemoryStream memoryStream = MemoryStreamFactory.Invoke())
			{
				Encoding encoding = ConstantHolder014.Invoke();
				string lineBreak = EmbeddedStringReader.ReadString(60340);
				SharedHolder84.Call(memoryStream, WorkerLocator.Call(encoding, lineBreak), EmbeddedDataReader.ReadInt32(71636), SingletonHolder056.Call(encoding, lineBreak));
				// partTemplate is filled in twice more per parameter: once with the key and once
				// with either a file header or an empty string.
				string partTemplate = Peak.Invoke(EmbeddedStringReader.ReadString(266914), lineBreak, boundary);
				foreach (KeyValuePair<string, object> keyValuePair in parameters)
				{
					// For non-file values, the bytes after the header are whatever
					// LaurelHolder.Data holds, and the null check below skips them if that is
					// null.
					byte[] fileBytes = LaurelHolder.Data;
					string header;
					if (keyValuePair.Value is MultipartFormBuilder.FileParameter)
					{
						MultipartFormBuilder.FileParameter fileParameter = (MultipartFormBuilder.FileParameter)keyValuePair.Value;
						FileInfo fileInfo = FileInfoFactory.Invoke(fileParameter.FileName);
						string fileHeaderFormat = EmbeddedStringReader.ReadString(267041);
						string fileHeader = Slot6.Invoke(fileHeaderFormat, lineBreak, InstanceHolder855.Call(fileInfo), fileParameter.ContentType);
						header = Peak.Invoke(partTemplate, keyValuePair.Key, fileHeader);
						fileBytes = TaskSlot048.Invoke(Sentinel085.Call(fileInfo));
					}
					else
					{
						// A non-file value is turned into text by Holder43.Call and joined onto
						// the header, so it goes out in the same encoded chunk.
						header = Aurora.Invoke(Peak.Invoke(partTemplate, keyValuePair.Key, ""), Holder43.Call(keyValuePair.Value));
					}
					SharedHolder84.Call(memoryStream, WorkerLocator.Call(encoding, header), EmbeddedDataReader.ReadInt32(71640), SingletonHolder056.Call(encoding, header));
					if (fileBytes != null)
					{
						SharedHolder84.Call(memoryStream, fileBytes, EmbeddedDataReader.ReadInt32(71644), (int)ByteArrayLengthReader.GetLength(fileBytes));
					}
				}
				string footer = Peak.Invoke(EmbeddedStringReader.ReadString(267116), lineBreak, boundary);
				SharedHolder84.Call(memoryStream, WorkerLocator.Call(encoding, footer), EmbeddedDataReader.ReadInt32(71648), SingletonHolder056.Call(encoding, footer));
				DefaultHolder083.Call(memoryStream, EmbeddedDataReader.ReadInt32(71652));
				// The checked cast throws OverflowException if the stream has grown past
				// int.MaxValue bytes, rather than making a wrongly sized array.
				formData = ByteArrayFactory.CreateByteArray(checked((int)InstanceHolder129.Call(memoryStream)));
				DefaultHolder50.Call(memoryStream, formData, EmbeddedDataReader.ReadInt32(71656), formData.Length);
			}
		}

		/// <summary>
		/// Reads the response in chunks of bufferSize bytes (4096 by default). Each chunk passes
		/// only bytesRead on, so a short last read is not padded with stale buffer contents.
		/// </summary>
		public static void SaveResponseToFile(HttpWebResponse response, string filePath, int bufferSize = 4096)
		{
			using (FileStream fileStream = FileStreamFactory.Invoke(filePath, (FileMode)EmbeddedDataReader.ReadInt32(71660)))
			{
				byte[] buffer = ByteArrayFactory.CreateByteArray(bufferSize);
				Stream stream = Sierra.Call(response);
				int bytesRead;
				do
				{
					bytesRead = DefaultHolder50.Call(stream, buffer, EmbeddedDataReader.ReadInt32(71664), bufferSize);
					SharedHolder84.Call(fileStream, buffer, EmbeddedDataReader.ReadInt32(71668), bytesRead);
				}
				while (bytesRead > EmbeddedDataReader.ReadInt32(71672));
			}
		}

		[Obsolete]
		public sealed class FileParameter
		{
			/// <summary>
			/// ContentType defaults to a generic binary type. FileName is used as a path, and that
			/// file's contents become the part body.
			/// </summary>
			public FileParameter(string fileName, string contentType = "application/octet-stream")
			{
				this.FileName = fileName;
				this.ContentType = contentType;
			}

			public string FileName;

			public string ContentType;
		}
	}
}

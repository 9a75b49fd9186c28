/*
 * A WebClient that applies a decompression value, read once in the constructor, to each
 * HttpWebRequest it creates. It also classifies byte arrays by comparing values read from their
 * leading bytes.
 */
using System;
using System.Net;

namespace App
{
	internal sealed class DecompressionWebClient : WebClient
	{
		private readonly int decompression;

		private const int ZipSignature = 67324752;

		private const ushort GzipSignature = 35615;

		public DecompressionWebClient()
		{
			decompression = EmbeddedDataReader.ReadInt32(72768);
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest webRequest = base.GetWebRequest(address);
			// Requests that are not HttpWebRequest are returned unchanged.
			if (HttpWebRequestTryCaster.TryCast(webRequest) != null)
			{
				Slot34.Invoke(HttpWebRequestCaster.Cast(webRequest), decompression);
			}
			return webRequest;
		}

		private static bool IsZipData(byte[] data)
		{
			// The length guard keeps the multi-byte read inside the array. Null or short data
			// returns a stored flag without reading any bytes.
			if (data == null || (int)ByteArrayLengthReader.GetLength(data) <= EmbeddedDataReader.ReadInt32(72732))
			{
				return EmbeddedDataReader.ReadInt32(72736) != 0;
			}
			return Int32Reader.Call(data, EmbeddedDataReader.ReadInt32(72740)) == EmbeddedDataReader.ReadInt32(72744);
		}

		private static bool IsGzipData(byte[] data)
		{
			if (data == null || (int)ByteArrayLengthReader.GetLength(data) <= EmbeddedDataReader.ReadInt32(72748))
			{
				return EmbeddedDataReader.ReadInt32(72752) != 0;
			}
			// This follows the same pattern as IsZipData but compares a two-byte value.
			return UInt16Reader.Call(data, EmbeddedDataReader.ReadInt32(72756)) == EmbeddedDataReader.ReadInt32(72760);
		}

		internal static bool IsCompressedData(byte[] data)
		{
			// The zip check runs first, and the gzip check's result is used only when the zip
			// check fails.
			if (!IsZipData(data))
			{
				return IsGzipData(data);
			}
			return EmbeddedDataReader.ReadInt32(72764) != 0;
		}
	}
}

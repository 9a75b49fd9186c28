/*
 * Builds a request URL from a base, a path, a query and optional URL-encoded parameters, sends it
 * with the given or default credentials, and stores the response body under a file name taken from
 * a response header. The full path of the stored file is returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace App
{
	internal static class HttpFormPoster
	{
		public static string PostFormData(string baseUrl, string path, string query, Dictionary<string, string> parameters = null, NetworkCredential credentials = null, string targetFolder = null)
		{
			if (Sentinel096.Invoke(StaticHolder52.Invoke(baseUrl), StaticHolder52.Call(EmbeddedStringReader.ReadString(59972))))
			{
				// The count passed is the length of baseUrl minus the length of the stored string:
				// a 25-character baseUrl and a 1-character stored string give 24.
				baseUrl = SubstringProxy.Invoke(baseUrl, EmbeddedDataReader.ReadInt32(71464), InstanceHolder1014.Invoke(baseUrl) - InstanceHolder1014.Call(EmbeddedStringReader.ReadString(59972)));
			}
			if (!SingletonHolder0062.Invoke(path, EmbeddedStringReader.ReadString(14077)))
			{
				// The stored prefix is added only when the check on path fails.
				path = Aurora.Call(EmbeddedStringReader.ReadString(14077), path);
			}
			string format = EmbeddedStringReader.ReadString(59999);
			object[] formatArgs = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(71468));
			formatArgs[EmbeddedDataReader.ReadInt32(71472)] = baseUrl;
			formatArgs[EmbeddedDataReader.ReadInt32(71476)] = EmbeddedStringReader.ReadString(59972);
			formatArgs[EmbeddedDataReader.ReadInt32(71480)] = path;
			formatArgs[EmbeddedDataReader.ReadInt32(71484)] = query;
			string text = ConstantHolder1042.Call(format, formatArgs);
			if (parameters != null && SingletonHolder076.Invoke(parameters) > EmbeddedDataReader.ReadInt32(71488))
			{
				// Each pair becomes a stored string, the encoded key, another stored string and
				// the encoded value; UrlEncode escapes characters such as & and = so a key or
				// value cannot split into extra parameters.
				text = Aurora.Call(text, ShadowToken.Call("", parameters.Select(pair =>
				WhistleHolder.Call(EmbeddedStringReader.ReadString(100529), WebUtility.UrlEncode(SingletonHolder404.Call(ref pair)), EmbeddedStringReader.ReadString(60337), WebUtility.UrlEncode(ValueHolder006.Call(ref pair)))).ToArray<string>()));
			}
			HttpWebRequest httpWebRequest = HttpWebRequestCaster.Cast(SingletonHolder071.Call(text));
			SharedHolder18.Invoke(httpWebRequest, EmbeddedDataReader.ReadInt32(71492) != 0);
			ICredentials requestCredentials = credentials;
			// A null credentials argument falls back to DefaultCredentialsProvider.Call().
			CredentialsSetter.Invoke(httpWebRequest, requestCredentials ?? DefaultCredentialsProvider.Call());
			string result;
			using (HttpWebResponse httpWebResponse = HttpWebResponseCaster.CastToHttpWebResponse(Proxy.Invoke(httpWebRequest)))
			{
				// A missing header becomes an empty string before two stored substrings are
				// removed from it.
				string fileName = HolderBoth20.Invoke(HolderBoth20.Invoke(Slot17.Invoke(ResponseHeadersAccessor.Invoke(httpWebResponse), EmbeddedStringReader.ReadString(60084)) ?? "", EmbeddedStringReader.ReadString(60123), ""), EmbeddedStringReader.ReadString(60166), "");
				// GetFileName drops any directory part, and the dot checks clear the two names
				// that refer to folders: a value of ..\report.txt yields report.txt, while ..
				// becomes empty and then takes the stored default name.
				fileName = Path.GetFileName(fileName) ?? "";
				if (fileName == "." || fileName == "..")
				{
					fileName = "";
				}
				if (StringMatcher.Equals2(fileName, ""))
				{
					fileName = EmbeddedStringReader.ReadString(60169);
				}
				string name = InstanceHolder382.Call(targetFolder ?? SingletonHolder0254.Call(), fileName);
				// The whole body is buffered in memory before its contents and the path are passed
				// to NetworkHolder.Call.
				MemoryStream memoryStream = MemoryStreamFactory.Call();
				InstanceHolder1124.Invoke(Sierra.Invoke(httpWebResponse), memoryStream);
				NetworkHolder.Call(name, InstanceHolder0663.Invoke(memoryStream));
				result = name;
			}
			return result;
		}
	}
}

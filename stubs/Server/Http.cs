// Shared plumbing of the stand-in server's HTTP services: a listener on 127.0.0.1, request bodies, forms and
// multipart parts, and replies.
using System.Net;
using System.Text;

static class Http
{
	/// <summary>Serves each request with the handler; an exception answers 500 with its message.</summary>
	internal static async Task Serve(int port, Func<HttpListenerContext, Task> handle)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		listener.Start();
		while (true)
		{
			var context = await listener.GetContextAsync();
			_ = Task.Run(async () =>
			{
				try { await handle(context); }
				catch (Exception e) { try { await Reply(context, 500, e.Message, "text/plain"); } catch { } }
			});
		}
	}

	internal static async Task Reply(HttpListenerContext context, int status, string body, string contentType = "application/json")
		=> await Reply(context, status, Encoding.UTF8.GetBytes(body ?? ""), contentType);

	internal static async Task Reply(HttpListenerContext context, int status, byte[] body, string contentType)
	{
		context.Response.StatusCode = status;
		context.Response.ContentType = contentType;
		context.Response.ContentLength64 = body.Length;
		await context.Response.OutputStream.WriteAsync(body);
		context.Response.Close();
	}

	/// <summary>Answers 200 with the value as JSON.</summary>
	internal static Task Json(HttpListenerContext context, object value) => Reply(context, 200, System.Text.Json.JsonSerializer.Serialize(value));

	/// <summary>Issues a token, kept as the file DIR/tokens/&lt;token&gt; holding the fields it was issued with (kind, client id, ...).</summary>
	internal static string IssueToken(string folder, params string[] fields)
	{
		string token = Guid.NewGuid().ToString("N");
		Directory.CreateDirectory(Path.Combine(folder, "tokens"));
		File.WriteAllText(Path.Combine(folder, "tokens", token), string.Join("\t", fields));
		return token;
	}

	/// <summary>The fields a token was issued with; null for a token never issued.</summary>
	internal static string[] ReadToken(string folder, string token)
	{
		if (string.IsNullOrEmpty(token) || token.IndexOfAny(new[] { '.', '/', '\\' }) >= 0) return null;
		string file = Path.Combine(folder, "tokens", token);
		return File.Exists(file) ? File.ReadAllText(file).Split('\t') : null;
	}

	internal static byte[] ReadBytes(HttpListenerRequest request)
	{
		using var buffer = new MemoryStream();
		request.InputStream.CopyTo(buffer);
		return buffer.ToArray();
	}

	/// <summary>The fields of a form-encoded body, or of a query string.</summary>
	internal static Dictionary<string, string> ReadForm(string text)
	{
		var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		foreach (var pair in (text ?? "").TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			int equals = pair.IndexOf('=');
			string name = WebUtility.UrlDecode(equals < 0 ? pair : pair.Substring(0, equals));
			form[name] = equals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(equals + 1));
		}
		return form;
	}

	/// <summary>The parts of a multipart/form-data body by name: their bytes and the file name they carry, if any.</summary>
	internal static Dictionary<string, (byte[] Data, string FileName)> ReadMultipart(HttpListenerRequest request, byte[] body)
	{
		var parts = new Dictionary<string, (byte[], string)>(StringComparer.OrdinalIgnoreCase);
		string type = request.ContentType ?? "";
		int at = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
		if (at < 0) return parts;
		byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(at + 9).Trim('"', ' '));
		var latin = Encoding.Latin1;
		string text = latin.GetString(body);
		string mark = latin.GetString(boundary);
		int start = text.IndexOf(mark);
		while (start >= 0)
		{
			int headerStart = start + mark.Length;
			if (text.Length >= headerStart + 2 && text.Substring(headerStart, 2) == "--") break;
			int headerEnd = text.IndexOf("\r\n\r\n", headerStart);
			int next = text.IndexOf(mark, headerEnd < 0 ? headerStart : headerEnd);
			if (headerEnd < 0 || next < 0) break;
			string headers = text.Substring(headerStart, headerEnd - headerStart);
			int dataStart = headerEnd + 4, dataEnd = next - 2;
			string name = Attribute(headers, "name"), fileName = Attribute(headers, "filename");
			if (name != null) parts[name] = (latin.GetBytes(text.Substring(dataStart, Math.Max(0, dataEnd - dataStart))), fileName);
			start = next;
		}
		return parts;
	}

	static string Attribute(string headers, string name)
	{
		var match = System.Text.RegularExpressions.Regex.Match(headers, "[; ]" + name + "=(?:\"([^\"]*)\"|([^;\\s]*))");
		return match.Success ? match.Groups[1].Value + match.Groups[2].Value : null;
	}

	internal static string Text(this (byte[] Data, string FileName) part) => Encoding.UTF8.GetString(part.Data);
}

// Stand-in for the maker's licence server (--licence PORT): reachable, it never grants a licence. Its base address
// answers (the program's connection check); a licence key is not found (GET api/licenses/<key>, POST api/activations)
// and a machine is not activated (deactivation, registration, interval sync), each refused with its reason as the
// status text and the body, as the program reads them. Its store DIR/licence keeps each request it received, one a
// line in requests.log (time, method, path, body).
static class Licence
{
	internal static Task Serve(int port, string folder) => Http.Serve(port, async context =>
	{
		var request = context.Request;
		string path = request.Url.AbsolutePath.Trim('/'), body = System.Text.Encoding.UTF8.GetString(Http.ReadBytes(request));
		Directory.CreateDirectory(folder);
		lock (typeof(Licence))
			File.AppendAllText(Path.Combine(folder, "requests.log"), $"{DateTime.UtcNow:o} {request.HttpMethod} /{path} {body}\n");
		if (path == "")
		{
			await Http.Reply(context, 200, "{\"status\":\"online\"}");
			return;
		}
		bool key = path.StartsWith("api/licenses/") || path == "api/activations";
		string reason = key ? "Licence key not found" : "Machine not activated";
		context.Response.StatusDescription = reason;
		await Http.Reply(context, key ? 404 : 403, reason, "text/plain");
	});
}

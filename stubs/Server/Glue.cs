// Stand-in for the BIM 360 Glue API (--glue PORT), the routes 360Sync calls: signed login and logout, project list,
// project info (folder and model tree), chunked model upload and model download. Every request is signed as the service
// wants it: sig = md5hex(api_key + api_secret + timestamp), with the secret of a registered application; after login
// auth_token must be a token this server gave out for that company.
// Store (DIR/glue):
//   apps/<api_key>                          the registered application: the file holds its API secret
//   <company_id>/users/<login_name>         a user of the company: the file holds the password
//   <company_id>/projects/<project>/...     a project; its directories are Glue folders, its files the models
// Ids of projects, folders and models are GUIDs made from their path below <company_id>/projects; a model's version is a
// GUID made from its path and its file's last write time, and the upload answers it as FileId (the program keeps it in
// its index as the target's version).
using System.Net;
using System.Security.Cryptography;
using System.Text;

static class Glue
{
	static readonly Dictionary<string, string> tokens = new();
	static readonly Dictionary<string, MemoryStream> uploads = new();

	internal static Task Serve(int port, string folder) => Http.Serve(port, async context =>
	{
		var request = context.Request;
		string path = request.Url.AbsolutePath;
		byte[] body = Http.ReadBytes(request);
		Dictionary<string, (byte[] Data, string FileName)> parts = path.EndsWith("model/v1/upload") ? Http.ReadMultipart(request, body) : new();
		var form = request.HttpMethod == "POST" && parts.Count == 0 ? Http.ReadForm(Encoding.UTF8.GetString(body)) : Http.ReadForm(request.Url.Query);
		foreach (var part in parts) form[part.Key] = part.Key == "file" ? "" : part.Value.Text();
		string company = form.GetValueOrDefault("company_id", ""), key = form.GetValueOrDefault("api_key", "");
		string secretFile = Path.Combine(folder, "apps", key);
		if (key == "" || key.Contains('/') || !File.Exists(secretFile)
			|| form.GetValueOrDefault("sig") != Md5(key + File.ReadAllText(secretFile).Trim() + form.GetValueOrDefault("timestamp")))
		{
			await Http.Reply(context, 401, "{\"code\":401,\"message\":\"Invalid signature\"}");
			return;
		}
		string companyFolder = Path.Combine(folder, company), projects = Path.Combine(companyFolder, "projects");
		if (path.EndsWith("security/v1/login.json"))
		{
			string user = Path.Combine(companyFolder, "users", form.GetValueOrDefault("login_name", ""));
			if (company == "" || form.GetValueOrDefault("login_name", "") == "" || !File.Exists(user) || File.ReadAllText(user).Trim() != form.GetValueOrDefault("password"))
			{
				await Http.Reply(context, 401, "{\"code\":401,\"message\":\"Invalid login name or password\"}");
				return;
			}
			string token = Guid.NewGuid().ToString("N");
			lock (tokens) tokens[token] = company;
			await Http.Json(context, new { AuthToken = token, UserId = Id(company + "/" + form["login_name"]) });
			return;
		}
		lock (tokens)
			if (!tokens.TryGetValue(form.GetValueOrDefault("auth_token", ""), out var owner) || owner != company) company = null;
		if (company == null)
		{
			await Http.Reply(context, 401, "{\"code\":401,\"message\":\"Invalid auth token\"}");
			return;
		}
		if (path.EndsWith("security/v1/logout.json"))
		{
			lock (tokens) tokens.Remove(form["auth_token"]);
			await Http.Reply(context, 200, "");
			return;
		}
		if (path.EndsWith("project/v1/list.json"))
		{
			int page = int.Parse(form.GetValueOrDefault("page", "1")), size = int.Parse(form.GetValueOrDefault("page_size", "100"));
			var list = Directory.Exists(projects) ? Directory.GetDirectories(projects).Select(Path.GetFileName).Order().ToList() : new List<string>();
			await Http.Json(context, new { Projects = list.Skip((page - 1) * size).Take(size).Select(name => new { ProjectId = Id(name), ProjectName = name }) });
			return;
		}
		string project = Directory.Exists(projects) ? Directory.GetDirectories(projects).FirstOrDefault(p => Id(Path.GetFileName(p)) == form.GetValueOrDefault("project_id")) : null;
		if (project == null)
		{
			await Http.Reply(context, 404, "{\"code\":404,\"message\":\"Project not found\"}");
			return;
		}
		if (path.EndsWith("project/v1/info.json"))
		{
			await Http.Json(context, new { Id = Id(Path.GetFileName(project)), Name = Path.GetFileName(project), Folders = Nodes(projects, project) });
			return;
		}
		if (path.EndsWith("model/v1/download"))
		{
			string model = Directory.GetFiles(project, "*", SearchOption.AllDirectories).FirstOrDefault(f => Id(Path.GetRelativePath(projects, f)) == form.GetValueOrDefault("model_id"));
			if (model == null) await Http.Reply(context, 404, "{\"code\":404,\"message\":\"Model not found\"}");
			else await Http.Reply(context, 200, File.ReadAllBytes(model), "application/octet-stream");
			return;
		}
		if (path.EndsWith("model/v1/upload") && parts.TryGetValue("file", out var file))
		{
			string target = Directory.GetDirectories(project, "*", SearchOption.AllDirectories).FirstOrDefault(d => Id(Path.GetRelativePath(projects, d)) == form.GetValueOrDefault("glue_folder_id"));
			if (target == null || string.IsNullOrEmpty(file.FileName))
			{
				await Http.Reply(context, 404, "{\"code\":404,\"message\":\"Folder not found\"}");
				return;
			}
			string name = Path.Combine(target, Path.GetFileName(file.FileName.Replace('\\', '/')));
			MemoryStream chunks;
			lock (uploads)
			{
				if (form.ContainsKey("is_first_chunk") || !uploads.ContainsKey(name)) uploads[name] = new MemoryStream();
				chunks = uploads[name];
			}
			chunks.Write(file.Data);
			if (!form.ContainsKey("is_last_chunk"))
			{
				await Http.Reply(context, 200, "{}");
				return;
			}
			lock (uploads) uploads.Remove(name);
			File.WriteAllBytes(name, chunks.ToArray());
			await Http.Json(context, new { FileId = Version(projects, name) });
			return;
		}
		await Http.Reply(context, 404, "{\"code\":404,\"message\":\"No such route\"}");
	});

	/// <summary>The folder and model nodes of a directory of the project, with their children.</summary>
	static List<object> Nodes(string projects, string directory)
	{
		string parent = Path.GetRelativePath(projects, directory);
		bool top = !parent.Contains(Path.DirectorySeparatorChar);
		var nodes = new List<object>();
		foreach (string sub in Directory.GetDirectories(directory).Order())
			nodes.Add(new { Id = Id(Path.GetRelativePath(projects, sub)), Name = Path.GetFileName(sub), Type = "folder", ParentId = top ? "" : Id(parent),
				ParentName = top ? "" : Path.GetFileName(directory), Status = 0, Version = "", Children = Nodes(projects, sub) });
		foreach (string model in Directory.GetFiles(directory).Order())
			nodes.Add(new { Id = Id(Path.GetRelativePath(projects, model)), Name = Path.GetFileName(model), Type = "model", ParentId = top ? "" : Id(parent),
				ParentName = top ? "" : Path.GetFileName(directory), Status = 0, Version = Version(projects, model), Children = new List<object>() });
		return nodes;
	}

	static string Version(string projects, string model) => Id(Path.GetRelativePath(projects, model) + "@" + File.GetLastWriteTimeUtc(model).Ticks);

	static string Id(string path) => new Guid(MD5.HashData(Encoding.UTF8.GetBytes(path.Replace('\\', '/')))).ToString();

	static string Md5(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));
}

// Stand-in for Procore's OAuth and document API (--procore PORT): the routes ApiClient2 calls, on a host root.
// Its store (DIR/procore):
//   applications.txt                  registered applications, a line each: client_id<TAB>client_secret<TAB>redirect_uri
//   user.txt                          the user signed in at the authorize page: id<TAB>login<TAB>name
//   companies/<id> <name>/            a company; the directory is its documents' root folder (id = the company's)
//   projects/<company id>/<id> <name>/  a project of that company; the directory is its documents' root folder
//   inside a root: folder directories "<id> <name>", and file directories "<id> <name>" holding the file's
//   versions as files named by version id (version number = order of the ids)
//   tokens/<token>                    codes, access and refresh tokens issued: <kind><TAB><client_id>
// Ids are unique over the store; new ones follow the largest in use.
using System.Net;
using System.Text.Json;

static class Procore
{
	static readonly object Gate = new object();

	internal static Task Serve(int port, string folder)
	{
		Directory.CreateDirectory(Path.Combine(folder, "tokens"));
		return Http.Serve(port, context => Handle(context, folder));
	}

	static async Task Handle(HttpListenerContext context, string store)
	{
		var request = context.Request;
		string path = request.Url.AbsolutePath.Trim('/');
		var query = Http.ReadForm(request.Url.Query);
		string[] parts = path.Split('/');
		byte[] body = Http.ReadBytes(request);
		string method = request.HttpMethod;

		if (path == "oauth/authorize")
		{
			string[] app = Application(store, query.GetValueOrDefault("client_id"));
			if (app == null || query.GetValueOrDefault("response_type") != "code" || query.GetValueOrDefault("redirect_uri") != app[2])
			{
				await Http.Reply(context, 401, "{\"error\":\"invalid_client\",\"error_description\":\"Client authentication failed due to unknown client, no client authentication included, or unsupported authentication method.\"}");
				return;
			}
			string code = Http.IssueToken(store, "code", app[0]);
			context.Response.Redirect(app[2] + "?code=" + code + "&state=" + WebUtility.UrlEncode(query.GetValueOrDefault("state", "")));
			context.Response.Close();
			return;
		}
		if (path == "oauth/token" && method == "POST")
		{
			var form = Http.ReadForm(System.Text.Encoding.UTF8.GetString(body));
			string[] app = Application(store, form.GetValueOrDefault("client_id"));
			if (app == null || form.GetValueOrDefault("client_secret") != app[1])
			{
				await Http.Reply(context, 401, "{\"error\":\"invalid_client\",\"error_description\":\"Client authentication failed due to unknown client, no client authentication included, or unsupported authentication method.\"}");
				return;
			}
			bool byCode = form.GetValueOrDefault("grant_type") == "authorization_code";
			string grant = byCode ? form.GetValueOrDefault("code") : form.GetValueOrDefault("refresh_token");
			if (!Redeem(store, byCode ? "code" : "refresh", grant, app[0]) || (byCode && form.GetValueOrDefault("redirect_uri") != app[2]))
			{
				await Http.Reply(context, 400, "{\"error\":\"invalid_grant\",\"error_description\":\"The provided authorization grant is invalid, expired, revoked, does not match the redirection URI used in the authorization request, or was issued to another client.\"}");
				return;
			}
			await Http.Json(context, new
			{
				access_token = Http.IssueToken(store, "access", app[0]),
				token_type = "bearer",
				expires_in = 7200,
				refresh_token = Http.IssueToken(store, "refresh", app[0]),
				created_at = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
			});
			return;
		}
		if (parts[0] == "download" && parts.Length == 2)
		{
			string version = Directory.EnumerateFiles(store, parts[1], SearchOption.AllDirectories).FirstOrDefault(file => !file.Contains("tokens"));
			if (version == null) await Http.Reply(context, 404, "");
			else await Http.Reply(context, 200, File.ReadAllBytes(version), "application/octet-stream");
			return;
		}

		string bearer = request.Headers["Authorization"] ?? "";
		string token = bearer.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? bearer.Substring(7) : "";
		if (Http.ReadToken(store, token)?[0] != "access")
		{
			await Http.Reply(context, 401, "{\"errors\":\"The access token is invalid.\"}");
			return;
		}
		if (parts[0] != "vapid")
		{
			await Http.Reply(context, 404, "{}");
			return;
		}
		if (path == "vapid/me")
		{
			string[] user = File.ReadAllText(Path.Combine(store, "user.txt")).Trim().Split('\t');
			await Http.Json(context, new { id = long.Parse(user[0]), login = user[1], name = user[2] });
			return;
		}
		if (path == "vapid/companies" && method == "GET")
		{
			await Http.Json(context, Entries(Path.Combine(store, "companies")).Select(c => new { id = c.Id, name = c.Name, is_active = true }));
			return;
		}
		if (path == "vapid/projects" && method == "GET")
		{
			await Http.Json(context, Entries(Path.Combine(store, "projects", query.GetValueOrDefault("company_id", ""))).Select(p => new { id = p.Id, name = p.Name, active = true }));
			return;
		}

		// vapid/companies/{c}/<kind>[/{id}] or vapid/<kind>[/{id}]?project_id=
		bool company = parts.Length >= 4 && parts[1] == "companies";
		string root = company
			? Entries(Path.Combine(store, "companies")).FirstOrDefault(c => c.Id.ToString() == parts[2]).Dir
			: Entries(Path.Combine(store, "projects"), true).FirstOrDefault(p => p.Id.ToString() == query.GetValueOrDefault("project_id")).Dir;
		string kind = company ? parts[3] : parts[1];
		string id = parts.Length > (company ? 4 : 2) ? parts[company ? 4 : 2] : null;
		if (root == null)
		{
			await Http.Reply(context, 404, "{}");
			return;
		}
		lock (Gate)
		{
			if (kind == "folders" && method == "GET")
			{
				string dir = id == null ? root : Find(root, id);
				context.Response.StatusCode = dir == null || IsFile(dir) ? 404 : 200;
				Write(context, dir == null || IsFile(dir) ? new object() : FolderJson(context, root, dir, true));
			}
			else if (method == "DELETE" && id != null && (kind == "folders" || kind == "files") && Find(root, id) is string gone && gone != root)
			{
				Directory.Delete(gone, true);
				Write(context, null);
			}
			else if (kind == "folders" && method == "POST" && id == null)
			{
				var form = Http.ReadMultipart(request, body);
				string parent = Parent(root, form["folder[parent_id]"].Text());
				string dir = Path.Combine(parent, NewId(store) + " " + form["folder[name]"].Text());
				Directory.CreateDirectory(dir);
				Write(context, FolderJson(context, root, dir, true));
			}
			else if (kind == "files" && method == "POST" && id == null)
			{
				var form = Http.ReadMultipart(request, body);
				string parent = Parent(root, form.TryGetValue("file[parent_id]", out var parentId) ? parentId.Text() : null);
				string dir = Path.Combine(parent, NewId(store) + " " + form["file[name]"].Text());
				Directory.CreateDirectory(dir);
				File.WriteAllBytes(Path.Combine(dir, NewId(store).ToString()), form["file[data]"].Data);
				Write(context, FileJson(context, root, dir));
			}
			else if (kind == "file_versions" && method == "POST" && id == null && Find(root, query.GetValueOrDefault("file_id", "")) is string file && IsFile(file))
			{
				var form = Http.ReadMultipart(request, body);
				string version = Path.Combine(file, NewId(store).ToString());
				File.WriteAllBytes(version, form["file_version[file]"].Data);
				var last = Versions(context, file).Last();
				Write(context, new { last.id, last.number, last.url, last.size, file_id = IdOf(file) });
			}
			else
			{
				context.Response.StatusCode = 404;
				Write(context, new object());
			}
		}
	}

	/// <summary>The registered application of a client id: id, secret, redirect URI; null when unknown.</summary>
	static string[] Application(string store, string clientId)
	{
		string file = Path.Combine(store, "applications.txt");
		return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('\t')).FirstOrDefault(app => app.Length == 3 && app[0] == clientId) : null;
	}

	/// <summary>Uses up a code or refresh token issued to the client; false when there is none.</summary>
	static bool Redeem(string store, string kind, string token, string clientId)
	{
		string[] fields = Http.ReadToken(store, token);
		if (fields == null || fields.Length != 2 || fields[0] != kind || fields[1] != clientId) return false;
		File.Delete(Path.Combine(store, "tokens", token));
		return true;
	}

	/// <summary>The "&lt;id&gt; &lt;name&gt;" directories under a directory (or, deep, one level further down).</summary>
	static IEnumerable<(long Id, string Name, string Dir)> Entries(string dir, bool deep = false)
	{
		if (!Directory.Exists(dir)) return Enumerable.Empty<(long, string, string)>();
		var dirs = deep ? Directory.GetDirectories(dir).SelectMany(Directory.GetDirectories) : Directory.GetDirectories(dir);
		return dirs.Select(d => (Name: Path.GetFileName(d), Dir: d)).Where(e => e.Name.Contains(' ') && long.TryParse(e.Name.Split(' ')[0], out _))
			.Select(e => (long.Parse(e.Name.Split(' ')[0]), e.Name.Substring(e.Name.IndexOf(' ') + 1), e.Dir)).OrderBy(e => e.Item2);
	}

	/// <summary>The folder or file of an id in a documents root (the root itself by its own id).</summary>
	static string Find(string root, string id) => Path.GetFileName(root).StartsWith(id + " ") ? root :
		Directory.GetDirectories(root, id + " *", SearchOption.AllDirectories).FirstOrDefault();

	static string Parent(string root, string id) =>
		string.IsNullOrEmpty(id) ? root : Find(root, id) ?? throw new ArgumentException("no folder " + id);

	static bool IsFile(string dir) => Directory.GetFiles(dir).Length > 0;

	static long IdOf(string dir) => long.Parse(Path.GetFileName(dir).Split(' ')[0]);

	static string NameOf(string dir) => Path.GetFileName(dir).Substring(Path.GetFileName(dir).IndexOf(' ') + 1);

	static long NewId(string store) => Directory.EnumerateFileSystemEntries(store, "*", SearchOption.AllDirectories)
		.Where(entry => !entry.Contains(Path.DirectorySeparatorChar + "tokens"))
		.Select(entry => long.TryParse(Path.GetFileName(entry).Split(' ')[0], out long id) ? id : 0).DefaultIfEmpty(0).Max() + 1;

	static string PathOf(string root, string dir) =>
		dir == root ? NameOf(root) : NameOf(root) + "/" + string.Join("/", Path.GetRelativePath(root, dir).Split(Path.DirectorySeparatorChar).Select(d => d.Substring(d.IndexOf(' ') + 1)));

	static object FolderJson(HttpListenerContext context, string root, string dir, bool contents)
	{
		var children = Directory.GetDirectories(dir).Where(d => Path.GetFileName(d).Contains(' ')).OrderBy(NameOf).ToList();
		var folder = new Dictionary<string, object>
		{
			["id"] = IdOf(dir),
			["name"] = NameOf(dir),
			["name_with_path"] = PathOf(root, dir),
			["parent_id"] = dir == root ? null : IdOf(Path.GetDirectoryName(dir)),
			["has_children"] = children.Any(d => !IsFile(d)),
			["is_deleted"] = false,
		};
		if (contents)
		{
			folder["folders"] = children.Where(d => !IsFile(d)).Select(d => FolderJson(context, root, d, false)).ToList();
			folder["files"] = children.Where(IsFile).Select(d => FileJson(context, root, d)).ToList();
		}
		return folder;
	}

	static object FileJson(HttpListenerContext context, string root, string dir) => new
	{
		id = IdOf(dir),
		name = NameOf(dir),
		name_with_path = PathOf(root, dir),
		parent_id = IdOf(Path.GetDirectoryName(dir)),
		size = new FileInfo(Versions(context, dir).Last().Path).Length,
		is_deleted = false,
		file_versions = Versions(context, dir).Select(v => new { v.id, v.number, v.url, v.size, file_id = IdOf(dir) }).ToList()
	};

	static List<(long id, int number, string url, long size, string Path)> Versions(HttpListenerContext context, string file) =>
		Directory.GetFiles(file).Select(v => long.Parse(Path.GetFileName(v))).OrderBy(v => v)
			.Select((v, i) => (v, i + 1, "http://" + context.Request.Url.Authority + "/download/" + v, new FileInfo(Path.Combine(file, v.ToString())).Length, Path.Combine(file, v.ToString()))).ToList();

	static void Write(HttpListenerContext context, object value)
	{
		byte[] bytes = value == null ? Array.Empty<byte>() : JsonSerializer.SerializeToUtf8Bytes(value);
		context.Response.ContentType = "application/json";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes);
		context.Response.Close();
	}
}

// Stand-in for Bluebeam Studio's public API (--bluebeam PORT), base http://127.0.0.1:PORT/publicapi/v1, over its folder:
//   clients.txt            registered applications, lines `clientId<TAB>secret<TAB>callback`;
//   users.txt              accounts, lines `id<TAB>email<TAB>name`;
//   signin.txt             the e-mail of the user who signs in at the sign-in page (none: the sign-in is refused);
//   tokens/<token>         issued codes, access and refresh tokens: `kind<TAB>clientId<TAB>userId`;
//   projects.txt           projects, lines `id<TAB>name`;
//   projects/<id>/...      each project's folders and files (folder id 0 is the project's root);
//   projects/<id>.index    ids given to them: `id<TAB>version<TAB>checkedOut<TAB>relative path` (given on first sight);
//   projects/<id>.uploads/ bytes put to an upload address, until the upload or check-in is confirmed.
using System.Net;

static class Bluebeam
{
	const string Base = "/publicapi/v1";

	static readonly SemaphoreSlim OneAtATime = new(1);

	// One request at a time: a project's index is read and written whole.
	internal static Task Serve(int port, string folder) => Http.Serve(port, async context =>
	{
		await OneAtATime.WaitAsync();
		try { await Handle(context, port, folder); }
		finally { OneAtATime.Release(); }
	});

	static async Task Handle(HttpListenerContext context, int port, string folder)
	{
		Directory.CreateDirectory(Path.Combine(folder, "tokens"));
		var request = context.Request;
		string path = request.Url!.AbsolutePath, method = request.HttpMethod;
		var query = Http.ReadForm(request.Url.Query);
		string root = $"http://127.0.0.1:{port}";
		if (!path.StartsWith(Base)) { await Upload(context, folder, path, method); return; }
		path = path.Substring(Base.Length);
		if (path == "/oauth/authorize") { await Authorize(context, folder, query); return; }
		if (path == "/token") { await Token(context, folder, Http.ReadForm(System.Text.Encoding.UTF8.GetString(Http.ReadBytes(request)))); return; }
		string auth = request.Headers["Authorization"] ?? "";
		var access = auth.StartsWith("Bearer ") ? Http.ReadToken(folder, auth.Substring(7)) : null;
		if (access?[0] != "access") { await Http.Reply(context, 401, "{\"Message\":\"Unauthorized\"}"); return; }
		var parts = path.Trim('/').Split('/');
		if (path == "/users/me")
		{
			var user = Users(folder).First(u => u[0] == access[2]);
			await Http.Json(context, new { Id = long.Parse(user[0]), Email = user[1], Name = user[2] });
			return;
		}
		var projects = File.ReadAllLines(Path.Combine(folder, "projects.txt")).Where(l => l.Contains('\t')).Select(l => l.Split('\t')).ToList();
		if (parts.Length == 1) { await Http.Json(context, new { Projects = projects.Select(p => new { Id = p[0], Name = p[1] }) }); return; }
		var project = projects.FirstOrDefault(p => p[0] == parts[1]);
		if (project == null) { await Http.Reply(context, 404, "{\"Message\":\"No such project\"}"); return; }
		if (parts.Length == 2) { await Http.Json(context, new { Id = project[0], Name = project[1] }); return; }
		var store = new Store(folder, project[0]);
		long id = parts.Length > 3 ? long.Parse(parts[3]) : 0;
		string action = parts.Length > 4 ? parts[4] : "";
		if (parts[2] == "folders")
		{
			object answer;
			string relative = method == "POST" ? null : store.PathOf(id);
			if (method == "POST")
			{
				var form = Http.ReadForm(System.Text.Encoding.UTF8.GetString(Http.ReadBytes(request)));
				string made = Path.Combine(store.PathOf(long.Parse(form["parentFolderId"])), form["name"]);
				Directory.CreateDirectory(store.Full(made));
				answer = new { Id = store.IdOf(made) };
			}
			else if (method == "DELETE") { Directory.Delete(store.Full(relative), true); answer = null; }
			else if (action == "items")
				answer = new
				{
					Folders = Directory.GetDirectories(store.Full(relative)).Select(d => store.FolderOf(Path.Combine(relative, Path.GetFileName(d)))).ToList(),
					Files = Directory.GetFiles(store.Full(relative)).Select(f => store.FileOf(Path.Combine(relative, Path.GetFileName(f)), root)).ToList(),
				};
			else answer = store.FolderOf(relative);
			store.Save();
			await (answer == null ? Http.Reply(context, 200, "") : Http.Json(context, answer));
			return;
		}
		if (method == "POST" && parts.Length == 3)
		{
			var form = Http.ReadForm(System.Text.Encoding.UTF8.GetString(Http.ReadBytes(request)));
			string relative = Path.Combine(store.PathOf(long.Parse(form["ParentFolderId"])), form["Name"]);
			long created = store.IdOf(relative, pending: true);
			store.Save();
			await Http.Json(context, new { Id = created, UploadUrl = $"{root}/upload/{project[0]}/{created}", UploadContentType = "application/pdf" });
			return;
		}
		string file = store.PathOf(id);
		switch (method + " " + action)
		{
			case "GET ": await Http.Json(context, store.FileOf(file, root)); break;
			case "DELETE ": File.Delete(store.Full(file)); store.Save(); await Http.Reply(context, 200, ""); break;
			case "POST checkout": store.Entries[id][1] = "1"; store.Save(); await Http.Reply(context, 200, ""); break;
			case "POST checkin":
				if (store.Entries[id][1] != "1") { await Http.Reply(context, 409, "{\"Message\":\"The file is not checked out\"}"); break; }
				await Http.Json(context, new { Id = id, UploadUrl = $"{root}/upload/{project[0]}/{id}", UploadContentType = "application/pdf" });
				break;
			case "POST confirm-upload":
			case "POST confirm-checkin":
				string uploaded = Path.Combine(store.Uploads, id.ToString());
				if (!File.Exists(uploaded)) { await Http.Reply(context, 409, "{\"Message\":\"Nothing was uploaded\"}"); break; }
				File.Move(uploaded, store.Full(file), true);
				store.Entries[id][0] = (int.Parse(store.Entries[id][0]) + 1).ToString();
				store.Entries[id][1] = "0";
				store.Save();
				await Http.Reply(context, 200, "");
				break;
			default: await Http.Reply(context, 404, "{\"Message\":\"Not found\"}"); break;
		}
	}

	// The storage addresses (no bearer token): PUT the bytes of an upload, GET a file's bytes.
	static async Task Upload(HttpListenerContext context, string folder, string path, string method)
	{
		var parts = path.Trim('/').Split('/');
		if (parts.Length != 3) { await Http.Reply(context, 404, ""); return; }
		var store = new Store(folder, parts[1]);
		long id = long.Parse(parts[2]);
		if (method == "PUT" && parts[0] == "upload")
		{
			Directory.CreateDirectory(store.Uploads);
			File.WriteAllBytes(Path.Combine(store.Uploads, id.ToString()), Http.ReadBytes(context.Request));
			await Http.Reply(context, 200, "");
		}
		else await Http.Reply(context, 200, File.ReadAllBytes(store.Full(store.PathOf(id))), "application/octet-stream");
	}

	static async Task Authorize(HttpListenerContext context, string folder, Dictionary<string, string> query)
	{
		string redirect = query.GetValueOrDefault("redirect_uri") ?? "";
		var client = Clients(folder).FirstOrDefault(c => c[0] == query.GetValueOrDefault("client_id"));
		if (client == null || !string.Equals(client[2], redirect, StringComparison.OrdinalIgnoreCase)) { await Http.Reply(context, 400, "{\"error\":\"invalid_client\"}"); return; }
		string signIn = File.Exists(Path.Combine(folder, "signin.txt")) ? File.ReadAllText(Path.Combine(folder, "signin.txt")).Trim() : null;
		var user = Users(folder).FirstOrDefault(u => u[1] == signIn);
		string answer = user != null ? "code=" + Http.IssueToken(folder, "code", client[0], user[0]) : "error=access_denied";
		context.Response.Redirect(redirect + "?" + answer + "&state=" + Uri.EscapeDataString(query.GetValueOrDefault("state") ?? ""));
		context.Response.Close();
	}

	static async Task Token(HttpListenerContext context, string folder, Dictionary<string, string> form)
	{
		var client = Clients(folder).FirstOrDefault(c => c[0] == form.GetValueOrDefault("client_id") && c[1] == form.GetValueOrDefault("client_secret"));
		string type = form.GetValueOrDefault("grant_type") ?? "", given = form.GetValueOrDefault(type == "refresh_token" ? "refresh_token" : "code") ?? "";
		string kind = type == "refresh_token" ? "refresh" : type == "authorization_code" ? "code" : null;
		var grant = Http.ReadToken(folder, given);
		if (client == null || kind == null || grant?[0] != kind || grant[1] != client[0])
		{
			await Http.Reply(context, 400, "{\"error\":\"invalid_grant\"}");
			return;
		}
		if (kind == "code") File.Delete(Path.Combine(folder, "tokens", given));
		await Http.Json(context, new { access_token = Http.IssueToken(folder, "access", client[0], grant[2]), token_type = "Bearer", expires_in = 3600, refresh_token = Http.IssueToken(folder, "refresh", client[0], grant[2]) });
	}

	static IEnumerable<string[]> Clients(string folder) => File.ReadAllLines(Path.Combine(folder, "clients.txt")).Where(l => l.Contains('\t')).Select(l => l.Split('\t'));

	static IEnumerable<string[]> Users(string folder) => File.ReadAllLines(Path.Combine(folder, "users.txt")).Where(l => l.Contains('\t')).Select(l => l.Split('\t'));


	// One project's folders and files with their ids, versions and check-outs.
	sealed class Store
	{
		readonly string folder, indexFile;
		internal readonly string Uploads;
		internal readonly Dictionary<long, string[]> Entries = new();  // id -> version, checkedOut, relative path

		internal Store(string folder, string project)
		{
			this.folder = Path.Combine(folder, "projects", project);
			indexFile = this.folder + ".index";
			Uploads = this.folder + ".uploads";
			Directory.CreateDirectory(this.folder);
			if (File.Exists(indexFile))
				foreach (var line in File.ReadAllLines(indexFile).Where(l => l.Contains('\t')))
				{
					var fields = line.Split('\t');
					Entries[long.Parse(fields[0])] = fields.Skip(1).ToArray();
				}
		}

		internal string Full(string relative) => Path.Combine(folder, relative);

		internal string PathOf(long id) => id == 0 ? "" : Entries.TryGetValue(id, out var entry) ? entry[2] : throw new FileNotFoundException("No item " + id);

		internal long IdOf(string relative, bool pending = false)
		{
			var found = Entries.FirstOrDefault(e => e.Value[2] == relative);
			if (found.Value != null) return found.Key;
			long id = Entries.Count == 0 ? 1 : Entries.Keys.Max() + 1;
			Entries[id] = new[] { pending ? "0" : "1", "0", relative };
			return id;
		}

		// Forgets what was deleted and keeps the ids.
		internal void Save()
		{
			foreach (var gone in Entries.Where(e => e.Value[0] != "0" && !File.Exists(Full(e.Value[2])) && !Directory.Exists(Full(e.Value[2]))).Select(e => e.Key).ToList())
				Entries.Remove(gone);
			File.WriteAllLines(indexFile, Entries.Select(e => e.Key + "\t" + string.Join("\t", e.Value)));
		}

		internal object FolderOf(string relative) => new
		{
			Id = relative == "" ? 0 : IdOf(relative),
			Name = Path.GetFileName(relative),
			Path = "/" + relative.Replace('\\', '/'),
			ParentFolderId = relative == "" ? 0 : Path.GetDirectoryName(relative) is { Length: > 0 } parent ? IdOf(parent) : 0,
		};

		internal object FileOf(string relative, string root)
		{
			long id = IdOf(relative);
			string project = Path.GetFileName(folder);
			return new
			{
				Id = id,
				Name = Path.GetFileName(relative),
				Path = "/" + relative.Replace('\\', '/'),
				Size = new FileInfo(Full(relative)).Length,
				Version = int.Parse(Entries[id][0]),
				IsDeleted = false,
				IsLocked = false,
				DownloadUrl = $"{root}/download/{project}/{id}",
			};
		}
	}
}

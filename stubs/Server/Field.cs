// Stand-in for the BIM 360 Field API (--field PORT), the routes FieldClient calls: login, logout, project names,
// project, library folders and files, folder add and delete, upload (publish), download, metadata and delete.
// Requests are form-encoded POSTs (the upload's fields are in its query); JSON answers are "application/json".
// Store (DIR/field):
//   users/<user name>                    a file holding the user's password
//   projects/<project id>/name           a file holding the project's name
//   projects/<project id>/library/...    the project's library: its folders and files
// A document's id is the hex of its library path. Login hands out a ticket, kept while the server runs; every other
// call must send a live one as its token (else 401), and all but logout and the project names answer for the project
// that project_id names (404 for a missing or unknown one).
using System.Net;
using System.Text;

static class Field
{
	static readonly Dictionary<string, string> tickets = new();

	internal static Task Serve(int port, string folder) => Http.Serve(port, async context =>
	{
		var request = context.Request;
		string route = request.Url.AbsolutePath.Trim('/');
		byte[] body = Http.ReadBytes(request);
		var form = Http.ReadForm(request.Url.Query);
		if ((request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
			foreach (var field in Http.ReadForm(Encoding.UTF8.GetString(body))) form[field.Key] = field.Value;
		Task Json(object value) => Http.Json(context, value);

		if (route == "api/login")
		{
			string user = form.GetValueOrDefault("username", ""), passwordFile = Path.Combine(folder, "users", user);
			if (user == "" || user.Contains('/') || !File.Exists(passwordFile) || File.ReadAllText(passwordFile).Trim() != form.GetValueOrDefault("password"))
			{
				await Http.Reply(context, 401, "{\"message\":\"Invalid username or password.\"}");
				return;
			}
			string ticket = Guid.NewGuid().ToString("N");
			lock (tickets) tickets[ticket] = user;
			await Json(new { ticket });
			return;
		}
		string token = form.GetValueOrDefault("token", "");
		bool live;
		lock (tickets) live = route == "api/logout" ? tickets.Remove(token) : tickets.ContainsKey(token);
		if (!live)
		{
			await Http.Reply(context, 401, "{\"message\":\"Invalid ticket.\"}");
			return;
		}
		if (route == "api/logout") { await Json(new { }); return; }

		var projects = Directory.Exists(Path.Combine(folder, "projects"))
			? Directory.GetDirectories(Path.Combine(folder, "projects")).OrderBy(p => p, StringComparer.Ordinal).ToList() : new List<string>();
		if (route == "fieldapi/admin/v1/project_names")
		{
			await Json(projects.Select(p => new { project_id = Path.GetFileName(p), name = File.ReadAllText(Path.Combine(p, "name")).Trim() }));
			return;
		}
		string project = projects.FirstOrDefault(p => Path.GetFileName(p) == form.GetValueOrDefault("project_id"));
		if (project == null)
		{
			await Http.Reply(context, 404, "{\"message\":\"No such project.\"}");
			return;
		}
		string library = Path.Combine(project, "library");
		Directory.CreateDirectory(library);
		string Relative(string path) => Path.GetRelativePath(library, path).Replace('\\', '/');
		string InLibrary(string path)
		{
			string full = Path.GetFullPath(Path.Combine(library, (path ?? "").Trim('/')));
			if (full != library && !full.StartsWith(library + Path.DirectorySeparatorChar)) throw new ArgumentException("outside the library: " + path);
			return full;
		}
		object Document(string file)
		{
			var info = new FileInfo(file);
			string path = Relative(file);
			return new
			{
				document_id = Convert.ToHexString(Encoding.UTF8.GetBytes(path)), filename = info.Name, name = info.Name,
				path, fmod_date = info.LastWriteTimeUtc.ToString("yyyy-MM-dd HH:mm:ss"), size = info.Length,
				revision_count = 1, revision_position = 1, pending = false, content_type = "application/octet-stream"
			};
		}
		string[] parts = route.Split('/');

		switch (route)
		{
			case "api/project":
				await Json(new { project_id = Path.GetFileName(project), name = File.ReadAllText(Path.Combine(project, "name")).Trim() });
				return;
			case "api/library/all_folders":
				await Json(Directory.GetDirectories(library, "*", SearchOption.AllDirectories).Select(Relative).OrderBy(p => p, StringComparer.Ordinal)
					.Select(path => new { id = path, path }));
				return;
			case "api/library/all_files":
				string listed = InLibrary(form.GetValueOrDefault("directory"));
				await Json(Directory.Exists(listed) ? Directory.GetFiles(listed).OrderBy(f => f, StringComparer.Ordinal).Select(Document).ToArray() : new object[0]);
				return;
			case "api/library/folder/add":
				string added = InLibrary(form.GetValueOrDefault("folder_id"));
				Directory.CreateDirectory(added);
				await Json(new { id = Relative(added), path = Relative(added) });
				return;
			case "api/library/folder/delete":
				string deleted = InLibrary(form.GetValueOrDefault("folder_id"));
				int count = Directory.Exists(deleted) && deleted != library ? Directory.GetFiles(deleted, "*", SearchOption.AllDirectories).Length : 0;
				if (deleted != library && Directory.Exists(deleted)) Directory.Delete(deleted, true);
				await Json(new { documents_deleted = count });
				return;
			case "api/library/publish":
				var file = Http.ReadMultipart(request, body).GetValueOrDefault("file");
				string name = form.GetValueOrDefault("filename", file.FileName);
				if (file.Data == null || string.IsNullOrEmpty(name) || name.Contains('/')) throw new ArgumentException("no file");
				string target = Path.Combine(InLibrary(form.GetValueOrDefault("directory")), name);
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.WriteAllBytes(target, file.Data);
				await Json(Document(target));
				return;
		}
		if (parts.Length >= 4 && string.Join("/", parts.Take(3)) is "api/library/file" or "api/library/delete")
		{
			string document;
			try { document = InLibrary(Encoding.UTF8.GetString(Convert.FromHexString(parts[3]))); }
			catch (FormatException) { document = null; }
			if (document == null || !File.Exists(document))
				await Http.Reply(context, 404, "{\"message\":\"No such document.\"}");
			else if (parts[2] == "delete")
			{
				File.Delete(document);
				await Http.Reply(context, 200, "");
			}
			else if (parts.Length > 4 && parts[4] == "metadata")
				await Json(new { document = Document(document) });
			else
				await Http.Reply(context, 200, File.ReadAllBytes(document), "application/octet-stream");
			return;
		}
		await Http.Reply(context, 404, "{\"message\":\"No such route.\"}");
	});
}

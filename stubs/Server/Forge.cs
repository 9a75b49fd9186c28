// Stand-in for Autodesk Forge (BIM 360 Team/Docs and HQ) and the maker's OAuth SOAP service (--forge PORT):
// tokens (client credentials, authorization code, refresh token), the authorize page, the user profile, hubs,
// projects, folders and their contents with versions, storage and OSS upload/download, items and versions,
// folder creation, the Revit publish commands, HQ user search and the SOAP service's GetCallbackUrl.
// Store (DIR/forge):
//   apps/<client id>      the registered applications: line 1 the client secret, line 2 the callback URL
//   users                 one line a user, "email<TAB>uid"; the first one signs in at the authorize page
//   hubs/<hub id>/<project id>/...   hubs ("a." Team, "b." Docs account; the name is the id less its prefix),
//                         projects (the same), and below each project its folders and files (the latest version)
//   .../.versions/<file>~N   the earlier versions of a file; a deleted file keeps only these
//   tokens/<refresh token>   "client id<TAB>email" of a granted refresh token
//   oss/<object>          uploaded objects not yet made a version;   published   one line a publish: the file
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

static class Forge
{
	static readonly Dictionary<string, (string Client, string User)> access = new();
	static readonly Dictionary<string, (string Client, string User)> codes = new();
	static string root, baseUrl;

	internal static Task Serve(int port, string folder)
	{
		root = folder;
		baseUrl = $"http://127.0.0.1:{port}/";
		Directory.CreateDirectory(folder);
		return Http.Serve(port, Handle);
	}

	static string Hubs => Path.Combine(root, "hubs");
	static string Hex(string text) => Convert.ToHexString(Encoding.UTF8.GetBytes(text));
	static string Unhex(string hex) => Encoding.UTF8.GetString(Convert.FromHexString(hex));
	// Folder, item and version ids name the path under hubs/ (folders separated by ':'); a version adds "~N".
	static string FolderId(string dir) => "urn:adsk.wipprod:fs.folder:co." + Rel(dir);
	static string ItemId(string file) => "urn:adsk.wipprod:dm.lineage:" + Rel(file);
	static string Rel(string path) => Path.GetRelativePath(Hubs, path).Replace(Path.DirectorySeparatorChar, ':');
	static string FromId(string id) => Path.Combine(Hubs, id.Substring(id.LastIndexOf(id.Contains(":co.") ? ":co." : "lineage:") + (id.Contains(":co.") ? 4 : 8)).Replace(':', Path.DirectorySeparatorChar));
	static string Name(string id) => id.Length > 2 && id[1] == '.' ? id.Substring(2) : id;
	static string Versions(string file) => Path.Combine(Path.GetDirectoryName(file), ".versions");
	static int Latest(string file) => (Directory.Exists(Versions(file)) ? Directory.GetFiles(Versions(file), Path.GetFileName(file) + "~*").Length : 0) + (File.Exists(file) ? 1 : 0);
	static string[] Users => File.Exists(Path.Combine(root, "users")) ? File.ReadAllLines(Path.Combine(root, "users")).Where(l => l.Length > 0).ToArray() : Array.Empty<string>();

	static string Token(string client, string user, bool refresh)
	{
		string token = Guid.NewGuid().ToString("N");
		lock (access) access[token] = (client, user);
		var answer = new JsonObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3599 };
		if (refresh)
		{
			answer["refresh_token"] = Http.IssueToken(root, client, user);
		}
		return answer.ToJsonString();
	}

	static async Task Handle(HttpListenerContext context)
	{
		var request = context.Request;
		string path = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/');
		string[] p = path.Split('/');
		var query = Http.ReadForm(request.Url.Query);
		byte[] body = Http.ReadBytes(request);
		if (path.StartsWith("authentication/v1/") && request.HttpMethod == "POST")
		{
			var form = Http.ReadForm(Encoding.UTF8.GetString(body));
			string app = Path.Combine(root, "apps", form.GetValueOrDefault("client_id", "").Replace('/', '_'));
			if (!File.Exists(app) || File.ReadAllLines(app)[0] != form.GetValueOrDefault("client_secret"))
			{ context.Response.KeepAlive = false; await Http.Reply(context, 401, "{\"developerMessage\":\"The client_id specified does not have access to the api product\",\"errorCode\":\"AUTH-001\"}"); return; }
			string grant = form.GetValueOrDefault("grant_type");
			if (grant == "client_credentials") { await Http.Reply(context, 200, Token(form["client_id"], null, false)); return; }
			(string Client, string User) who = default;
			string[] kept = grant == "refresh_token" ? Http.ReadToken(root, form.GetValueOrDefault("refresh_token")) : null;
			if (grant == "authorization_code") lock (access) { if (codes.Remove(form.GetValueOrDefault("code", ""), out who) && form.GetValueOrDefault("redirect_uri") != File.ReadAllLines(app).ElementAtOrDefault(1)) who = default; }
			if (kept != null) { who = (kept[0], kept[1]); File.Delete(Path.Combine(root, "tokens", form["refresh_token"])); }
			// An unknown code or refresh token: 400, with an empty body (the client leaves an error response unread, and
			// an unread body would hold the connection that its next call, the OAuth service on this same port, needs).
			if (who.Client != form["client_id"]) { await Http.Reply(context, 400, ""); return; }
			await Http.Reply(context, 200, Token(who.Client, who.User, true));
			return;
		}
		if (path == "authentication/v1/authorize")
		{
			string app = Path.Combine(root, "apps", query.GetValueOrDefault("client_id", "").Replace('/', '_'));
			if (!File.Exists(app) || Users.Length == 0 || query.GetValueOrDefault("redirect_uri") != File.ReadAllLines(app).ElementAtOrDefault(1))
			{ await Http.Reply(context, 400, "invalid client or redirect_uri", "text/plain"); return; }
			string code = Guid.NewGuid().ToString("N");
			lock (access) codes[code] = (query["client_id"], Users[0].Split('\t')[0]);
			context.Response.Redirect(query["redirect_uri"] + "?code=" + code);
			await Http.Reply(context, 302, "");
			return;
		}
		if (path == "OAuthService.svc")
		{
			string soap = Encoding.UTF8.GetString(body);
			int at = soap.IndexOf("<clientId>") + 10;
			string app = Path.Combine(root, "apps", at < 10 ? "-" : soap.Substring(at, soap.IndexOf('<', at) - at));
			string callback = File.Exists(app) ? File.ReadAllLines(app).ElementAtOrDefault(1) : null;
			await Http.Reply(context, 200, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetCallbackUrlResponse xmlns=\"http://tempuri.org/\"><GetCallbackUrlResult>"
				+ WebUtility.HtmlEncode(callback) + "</GetCallbackUrlResult></GetCallbackUrlResponse></s:Body></s:Envelope>", "text/xml; charset=utf-8");
			return;
		}
		string auth = request.Headers["Authorization"] ?? "";
		(string Client, string User) caller;
		bool known;
		lock (access) known = access.TryGetValue(auth.Replace("Bearer ", ""), out caller);
		if (!known) { await Http.Reply(context, 401, "{\"fault\":{\"faultstring\":\"Invalid access token\"}}"); return; }
		if (request.HttpMethod == "PUT" && p[0] == "oss")   // oss/v2/buckets/{b}/objects/{o}[/resumable]: the whole object, or a chunk at its Content-Range
		{
			string objectFile = Path.Combine(root, "oss", p[5]);
			var range = System.Text.RegularExpressions.Regex.Match(request.Headers["Content-Range"] ?? "", @"bytes (\d+)-(\d+)/(\d+)");
			using (var stream = new FileStream(objectFile, p.Length > 6 ? FileMode.OpenOrCreate : FileMode.Create))
			{
				stream.Seek(range.Success ? long.Parse(range.Groups[1].Value) : 0, SeekOrigin.Begin);
				stream.Write(body);
			}
			bool whole = !range.Success || long.Parse(range.Groups[2].Value) + 1 == long.Parse(range.Groups[3].Value);
			await Http.Reply(context, whole ? 200 : 202, new JsonObject { ["bucketKey"] = p[3], ["objectKey"] = p[5], ["size"] = new FileInfo(objectFile).Length }.ToJsonString());
			return;
		}
		string answer = Route(request.HttpMethod, p, query, body, caller);
		if (answer == null) await Http.Reply(context, 404, "{\"errors\":[{\"status\":\"404\",\"detail\":\"Not found: " + path + "\"}]}");
		else if (answer.StartsWith("file:")) await Http.Reply(context, 200, File.ReadAllBytes(answer.Substring(5)), "application/octet-stream");
		else await Http.Reply(context, 200, answer, "application/vnd.api+json");
	}

	static string Route(string method, string[] p, Dictionary<string, string> query, byte[] body, (string Client, string User) caller)
	{
		string Json(JsonNode data, JsonArray included = null) => new JsonObject { ["jsonapi"] = new JsonObject { ["version"] = "1.0" }, ["data"] = data, ["included"] = included }.ToJsonString();
		JsonNode posted = body.Length > 0 && p[0] != "oss" ? JsonNode.Parse(body) : null;
		switch (method, p.Length > 0 ? p[0] : "")
		{
			case ("GET", "userprofile"):
				string user = caller.User ?? Users.FirstOrDefault()?.Split('\t')[0];
				string uid = Users.FirstOrDefault(l => l.StartsWith(user + "\t"))?.Split('\t')[1];
				return new JsonObject { ["userId"] = uid, ["userName"] = user, ["emailId"] = user }.ToJsonString();
			case ("GET", "hq"):   // hq/v1/accounts/{account}/users/search?email=
				if (!Directory.Exists(Path.Combine(Hubs, "b." + p[3]))) return null;
				return new JsonArray(Users.Select(l => l.Split('\t')).Where(u => string.Equals(u[0], query.GetValueOrDefault("email"), StringComparison.OrdinalIgnoreCase))
					.Select(u => (JsonNode)new JsonObject { ["uid"] = u[1], ["email"] = u[0], ["name"] = u[0] }).ToArray()).ToJsonString();
			case ("GET", "project"):  // project/v1/hubs[/{h}/projects[/{p}]]
				if (p.Length == 3) return Json(new JsonArray(Directory.GetDirectories(Hubs).Select(Hub).ToArray()));
				string hub = Path.Combine(Hubs, p[3]);
				if (!Directory.Exists(hub)) return null;
				if (p.Length == 5) return Json(new JsonArray(Directory.GetDirectories(hub).Select(d => Project(p[3], d)).ToArray()));
				return Directory.Exists(Path.Combine(hub, p[5])) ? Json(Project(p[3], Path.Combine(hub, p[5]))) : null;
			case ("GET", "data") when p[4] == "folders":
				string dir = FromId(p[5]);
				if (!Directory.Exists(dir)) return null;
				if (p.Length == 6) return Json(Folder(dir));
				var entries = new List<JsonNode>();
				var versions = new JsonArray();
				string filter = query.GetValueOrDefault("filter[type]");
				if (filter != "items") entries.AddRange(Directory.GetDirectories(dir).Where(d => Path.GetFileName(d) != ".versions").OrderBy(d => d).Select(Folder));
				if (filter != "folders")
					foreach (string file in Directory.GetFiles(dir).OrderBy(f => f))
					{
						entries.Add(Item(file));
						for (int n = 1; n <= Latest(file); n++) versions.Add(Version(file, n));
					}
				int page = int.Parse(query.GetValueOrDefault("page[number]", "0")), limit = int.Parse(query.GetValueOrDefault("page[limit]", "200"));
				var answer = JsonNode.Parse(Json(new JsonArray(entries.Skip(page * limit).Take(limit).ToArray()), versions));
				answer["links"] = new JsonObject { ["self"] = new JsonObject { ["href"] = baseUrl + string.Join('/', p) } };
				if ((page + 1) * limit < entries.Count) answer["links"]["next"] = new JsonObject { ["href"] = baseUrl + $"data/v1/projects/{p[3]}/folders/{p[5]}/contents?page[number]={page + 1}" };
				return answer.ToJsonString();
			case ("GET", "data") when p[4] == "items":
				return File.Exists(FromId(p[5])) ? Json(Item(FromId(p[5]))) : null;
			case ("GET", "data") when p[4] == "versions":
				int tilde = p[5].LastIndexOf('~');
				return Json(Version(FromId(p[5].Substring(0, tilde).Replace("fs.file:vf.", "dm.lineage:")), int.Parse(p[5].Substring(tilde + 1))));
			case ("POST", "data") when p[4] == "storage":
				string obj = Guid.NewGuid().ToString("N") + Path.GetExtension(posted["data"]["attributes"]["name"].ToString());
				Directory.CreateDirectory(Path.Combine(root, "oss"));
				return Json(new JsonObject { ["type"] = "objects", ["id"] = "urn:adsk.objects:os.object:wip.dm.prod/" + obj });
			case ("POST", "data") when p[4] == "folders":   // a BIM 360 Docs folder
				string made = Path.Combine(FromId(posted["data"]["relationships"]["parent"]["data"]["id"].ToString()), posted["data"]["attributes"]["name"].ToString());
				Directory.CreateDirectory(made);
				return Json(Folder(made));
			case ("POST", "data") when p[4] == "commands":
				string command = posted["data"]["attributes"]["extension"]["type"].ToString();
				if (command.EndsWith(":CreateFolder"))
				{
					var folder = posted["included"][0];
					string created = Path.Combine(FromId(folder["relationships"]["parent"]["data"]["id"].ToString()), folder["attributes"]["name"].ToString());
					Directory.CreateDirectory(created);
					return Json(new JsonObject { ["type"] = "commands", ["relationships"] = new JsonObject { ["created"] = new JsonObject { ["data"] = new JsonArray(new JsonObject { ["type"] = "folders", ["id"] = FolderId(created) }) } } });
				}
				string model = FromId(posted["data"]["relationships"]["resources"]["data"][0]["id"].ToString());
				if (!File.Exists(model)) return null;
				if (command.EndsWith(":C4RModelGetPublishJob")) return Json(null);
				File.AppendAllText(Path.Combine(root, "published"), Path.GetRelativePath(Hubs, model) + "\n");
				return Json(new JsonObject { ["type"] = "commands", ["attributes"] = new JsonObject { ["status"] = "committed" } });
			case ("POST", "data") when p[4] == "items" || p[4] == "versions":
				JsonNode version = p[4] == "items" ? posted["included"][0] : posted["data"];
				string target = p[4] == "items" ? Path.Combine(FromId(posted["data"]["relationships"]["parent"]["data"]["id"].ToString()), version["attributes"]["name"].ToString())
					: Path.Combine(Path.GetDirectoryName(FromId(version["relationships"]["item"]["data"]["id"].ToString())), version["attributes"]["name"].ToString());
				int kept = Latest(target);
				if (File.Exists(target)) { Directory.CreateDirectory(Versions(target)); File.Move(target, Path.Combine(Versions(target), Path.GetFileName(target) + "~" + kept)); }
				if (version["attributes"]["extension"]["type"].ToString().EndsWith(":Deleted")) return Json(Item(target));
				string stored = Path.Combine(root, "oss", version["relationships"]["storage"]["data"]["id"].ToString().Split('/').Last());
				File.Move(stored, target);
				return p[4] == "items" ? Json(Item(target), new JsonArray(Version(target, kept + 1))) : Json(Version(target, kept + 1));
			case ("GET", "oss"):
				string name = Unhex(p[5]);
				int sep = name.LastIndexOf('~');
				string latest = Path.Combine(Hubs, name.Substring(0, sep));
				int number = int.Parse(name.Substring(sep + 1));
				return "file:" + (number == Latest(latest) && File.Exists(latest) ? latest : Path.Combine(Versions(latest), Path.GetFileName(latest) + "~" + number));
		}
		return null;
	}

	static JsonNode Hub(string dir)
	{
		string id = Path.GetFileName(dir);
		return new JsonObject
		{
			["type"] = "hubs", ["id"] = id,
			["attributes"] = new JsonObject { ["name"] = Name(id), ["extension"] = new JsonObject { ["type"] = id.StartsWith("b.") ? "hubs:autodesk.bim360:Account" : "hubs:autodesk.core:Hub" } },
			["links"] = new JsonObject { ["self"] = new JsonObject { ["href"] = baseUrl + "project/v1/hubs/" + id } },
			["relationships"] = new JsonObject { ["projects"] = new JsonObject { ["links"] = new JsonObject { ["related"] = new JsonObject { ["href"] = baseUrl + "project/v1/hubs/" + id + "/projects" } } } }
		};
	}

	static JsonNode Project(string hubId, string dir)
	{
		string id = Path.GetFileName(dir);
		return new JsonObject
		{
			["type"] = "projects", ["id"] = id,
			["attributes"] = new JsonObject { ["name"] = Name(id), ["projectType"] = id.StartsWith("b.") ? "bim360" : "a360" },
			["relationships"] = new JsonObject
			{
				["hub"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "hubs", ["id"] = hubId } },
				["rootFolder"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "folders", ["id"] = FolderId(dir) } }
			}
		};
	}

	static JsonNode Folder(string dir)
	{
		string parent = Path.GetDirectoryName(dir);
		bool isRoot = Path.GetFileName(Path.GetDirectoryName(parent)) == "hubs";
		string time = Directory.GetLastWriteTimeUtc(dir).ToString("o");
		var folder = new JsonObject
		{
			["type"] = "folders", ["id"] = FolderId(dir),
			["attributes"] = new JsonObject
			{
				["name"] = Path.GetFileName(dir), ["displayName"] = Path.GetFileName(dir), ["createTime"] = time, ["lastModifiedTime"] = time, ["objectCount"] = Directory.GetFileSystemEntries(dir).Length,
				["extension"] = new JsonObject { ["type"] = Rel(dir).Contains("b.") ? "folders:autodesk.bim360:Folder" : "folders:autodesk.core:Folder", ["data"] = new JsonObject { ["allowedTypes"] = new JsonArray("items", "folders"), ["visibleTypes"] = new JsonArray("items", "folders") } }
			},
			["links"] = new JsonObject { ["self"] = new JsonObject { ["href"] = baseUrl + "data/v1/projects/x/folders/" + FolderId(dir) } },
			["relationships"] = new JsonObject
			{
				["contents"] = new JsonObject { ["links"] = new JsonObject { ["related"] = new JsonObject { ["href"] = baseUrl + "data/v1/projects/x/folders/" + FolderId(dir) + "/contents" } } }
			}
		};
		if (!isRoot) folder["relationships"]["parent"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "folders", ["id"] = FolderId(parent) } };
		return folder;
	}

	static JsonNode Item(string file)
	{
		string time = File.Exists(file) ? File.GetLastWriteTimeUtc(file).ToString("o") : DateTime.UtcNow.ToString("o");
		return new JsonObject
		{
			["type"] = "items", ["id"] = ItemId(file),
			["attributes"] = new JsonObject
			{
				["displayName"] = Path.GetFileName(file), ["fileType"] = Path.GetExtension(file).TrimStart('.'), ["createTime"] = time, ["lastModifiedTime"] = time, ["parentFolderId"] = FolderId(Path.GetDirectoryName(file)),
				["extension"] = new JsonObject { ["type"] = "items:autodesk.core:File" }
			},
			["relationships"] = new JsonObject
			{
				["tip"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "versions", ["id"] = ItemId(file).Replace("dm.lineage:", "fs.file:vf.") + "~" + Latest(file) } },
				["parent"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "folders", ["id"] = FolderId(Path.GetDirectoryName(file)) } }
			}
		};
	}

	static JsonNode Version(string file, int number)
	{
		string stored = number == Latest(file) && File.Exists(file) ? file : Path.Combine(Versions(file), Path.GetFileName(file) + "~" + number);
		string time = File.GetLastWriteTimeUtc(stored).ToString("o");
		string obj = Hex(Path.GetRelativePath(Hubs, file) + "~" + number);
		return new JsonObject
		{
			["type"] = "versions", ["id"] = ItemId(file).Replace("dm.lineage:", "fs.file:vf.") + "~" + number,
			["attributes"] = new JsonObject
			{
				["name"] = Path.GetFileName(file), ["displayName"] = Path.GetFileName(file), ["createTime"] = time, ["lastModifiedTime"] = time, ["versionNumber"] = number,
				["fileType"] = Path.GetExtension(file).TrimStart('.'), ["storageSize"] = File.Exists(stored) ? new FileInfo(stored).Length : 0,
				["extension"] = new JsonObject { ["type"] = File.Exists(stored) ? "versions:autodesk.core:File" : "versions:autodesk.core:Deleted" }
			},
			["relationships"] = new JsonObject
			{
				["item"] = new JsonObject { ["data"] = new JsonObject { ["type"] = "items", ["id"] = ItemId(file) } },
				["storage"] = new JsonObject
				{
					["data"] = new JsonObject { ["type"] = "objects", ["id"] = "urn:adsk.objects:os.object:wip.dm.prod/" + obj },
					["meta"] = new JsonObject { ["link"] = new JsonObject { ["href"] = baseUrl + "oss/v2/buckets/wip.dm.prod/objects/" + obj } }
				}
			}
		};
	}
}

// Stand-in for the Asite API (--asite PORT): answers XML as Asite does, over its folder --store DIR/asite:
//   users.txt     one user a line, "login<TAB>password"; a user's id is its line number, which the program sends
//                 back as the cookie ASessionID after the login;
//   <workspace>/  each directory a workspace; its sub-directories are the folders, its files the documents (latest
//                 revision); the earlier revisions of a document are kept as .revisions/<file name>/<n> beside it.
// A workspace, folder or document is known by the id "F" + the hex of its UTF-8 path under DIR/asite. Every URI it
// answers with (profile, SiteURL, folder documents, upload, documentdownload) points back at this server.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Linq;

static class Asite
{
	internal static Task Serve(int port, string folder) => Http.Serve(port, context => Handle(context, folder));

	static async Task Handle(HttpListenerContext context, string store)
	{
		var request = context.Request;
		string path = request.Url.AbsolutePath.Trim('/'), self = request.Url.GetLeftPart(UriPartial.Authority) + "/";
		var query = Http.ReadForm(request.Url.Query);
		byte[] body = Http.ReadBytes(request);
		string[] users = File.Exists(Path.Combine(store, "users.txt")) ? File.ReadAllLines(Path.Combine(store, "users.txt")) : [];
		if (path == "apilogin")
		{
			var form = Http.ReadForm(Encoding.UTF8.GetString(body));
			int line = Array.IndexOf(users, form.GetValueOrDefault("clientid") + "\t" + form.GetValueOrDefault("clientsecret"));
			if (line < 0)
			{
				await Xml(context, 200, Error("Invalid login credentials", "The user name or password is wrong."));
				return;
			}
			string id = (line + 1).ToString();
			await Xml(context, 200, new XElement("UserProfile", new XElement("UserID", id), new XElement("User_Name", form["clientid"]),
				new XElement("Sessionid", id), new XElement("URI", self + "api/user/profile/details")));
			return;
		}
		if (!int.TryParse(request.Cookies["ASessionID"]?.Value, out int user) || user < 1 || user > users.Length)
		{
			await Xml(context, 401, Error("Invalid session", "Log in first."));
			return;
		}
		if (path == "api/user/profile/details")
		{
			await Xml(context, 200, new XElement("asiteDataList", Directory.GetDirectories(store).OrderBy(d => d).Select(d => new XElement("workspaceVO",
				new XElement("Workspace_Id", Id(store, d)), new XElement("Workspace_Name", Path.GetFileName(d)),
				new XElement("AsiteDBConnectionDetails", new XElement("SiteURL", self + "sites/" + Id(store, d) + "/"))))));
			return;
		}
		if (path.StartsWith("sites/") && path.EndsWith("/GetProjectSites"))
		{
			string workspace = Path.Combine(store, Relative(path.Split('/')[1]).Split('/')[0]);
			await Xml(context, 200, new XElement("asiteDataList", Folder(store, workspace, self)));
			return;
		}
		if (path.StartsWith("sites/") && path.EndsWith("/GetContentsFromFolder"))
		{
			string json = Http.ReadForm(Encoding.UTF8.GetString(body))["jsonString"];
			string name = JsonDocument.Parse(json).RootElement.GetProperty("folderServerRelativeUrl").GetString();
			var created = Folder(store, Directory.CreateDirectory(Path.Combine(store, Relative(path.Split('/')[1]), name)).FullName, self);
			created.Name = XmlConvert.EncodeLocalName("project root folder");
			await Xml(context, 200, created);
			return;
		}
		if (path == "api/folder/documents")
		{
			string folder = Path.Combine(store, Relative(query["folderId"]));
			await Xml(context, 200, new XElement("asiteDataList", Directory.GetFiles(folder).OrderBy(f => f).Select(f => new XElement("documentVO",
				new XElement("DocumentId", Id(store, f)), new XElement("FileName", Path.GetFileName(f)), new XElement("FolderId", query["folderId"]),
				new XElement("RevisionId", Id(store, f) + "." + Revision(f)), new XElement("RevNo", Revision(f)),
				new XElement("URI", self + "api/documentdownload?documentId=" + Id(store, f))))));
			return;
		}
		if (path == "api/upload")
		{
			var document = Http.ReadMultipart(request, body)["document"];
			string file = Path.Combine(store, Relative(query["folderId"]), document.FileName.Trim('"'));
			if (File.Exists(file))
			{
				string revisions = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(file), ".revisions", Path.GetFileName(file))).FullName;
				File.Move(file, Path.Combine(revisions, Revision(file).ToString()));
			}
			File.WriteAllBytes(file, document.Data);
			await Xml(context, 200, new XElement("upload_info", new XElement("upload_status", "Success"), new XElement("DocumentId", Id(store, file)),
				new XElement("RevisionId", Id(store, file) + "." + Revision(file)), new XElement("error_message", "")));
			return;
		}
		if (path == "api/documentdownload")
		{
			await Http.Reply(context, 200, File.ReadAllBytes(Path.Combine(store, Relative(query["documentId"]))), "application/octet-stream");
			return;
		}
		await Xml(context, 404, Error("Not found", path));
	}

	/// <summary>A folder with its URIs and, nested, its sub-folders.</summary>
	static XElement Folder(string store, string directory, string self)
	{
		string id = Id(store, directory);
		return new XElement("folderVO", new XElement("FolderName", Path.GetFileName(directory)), new XElement("FolderID", id),
			new XElement("ParentFolderID", Id(store, Path.GetDirectoryName(directory))), new XElement("IsActive", "true"),
			new XElement("URI", self + "api/folder/documents?folderId=" + id), new XElement("URI", self + "api/upload?folderId=" + id),
			new XElement("AsiteDBConnectionDetails", new XElement("SiteURL", self + "sites/" + id + "/")),
			Directory.GetDirectories(directory).Where(d => !Path.GetFileName(d).StartsWith(".")).OrderBy(d => d).Select(d => Folder(store, d, self)));
	}

	/// <summary>The revision number of a document: its earlier revisions kept, plus one.</summary>
	static int Revision(string file)
	{
		string revisions = Path.Combine(Path.GetDirectoryName(file), ".revisions", Path.GetFileName(file));
		return (Directory.Exists(revisions) ? Directory.GetFiles(revisions).Length : 0) + 1;
	}

	static string Id(string store, string path)
	{
		string relative = Path.GetRelativePath(store, path).Replace('\\', '/');
		return "F" + Convert.ToHexString(Encoding.UTF8.GetBytes(relative == "." ? "" : relative));
	}

	static string Relative(string id) => Encoding.UTF8.GetString(Convert.FromHexString(id.Substring(1)));

	static XElement Error(string message, string description) => new XElement("AsiteAPIExceptionThrown", new XAttribute("ERROR_CODE", "1003"),
		new XElement("ERROR_MESSAGE", message), new XElement("ERROR_DESCRIPTION", description));

	static Task Xml(HttpListenerContext context, int status, XElement element) => Http.Reply(context, status, element.ToString(), "application/xml");
}

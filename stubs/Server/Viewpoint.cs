// Stand-in for Viewpoint's (4Projects) SOAP services (--viewpoint PORT): DocumentService (Create, RetrieveDocumentInfo)
// and RevisionService (Create, RetrieveDefaultInfo, UploadFile, RetrieveRevisionFile) under /fp/services/v11_1/, SOAP 1.1,
// namespace http://api.4projects.com/2009/03. It works on the store of the FourProjectsAPI stand-in
// (stubs/FourProjectsAPI/Store.cs), which is DIR/viewpoint: the program's FourProjectsStore (or FOURPROJECTS_STORE) names it.
// Store: every item is a directory named by its id (a Guid) in its parent's directory, with "item.properties" lines
// (Type=, Name=). A document is such an item (Type=Document, Name, Description, CurrentRevision) in its container; each of
// its revisions is "revisions/<revision id>/" in it, holding the uploaded file. A token must be an SDK session
// (".sessions/<token>.session", written by its log-in).
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

static class Viewpoint
{
	static readonly XNamespace Ns = "http://api.4projects.com/2009/03";

	internal static Task Serve(int port, string folder) => Http.Serve(port, async context =>
	{
		Directory.CreateDirectory(folder);
		// The revision client's request starts with a byte order mark.
		var envelope = XDocument.Parse(Encoding.UTF8.GetString(Http.ReadBytes(context.Request)).TrimStart('\uFEFF'));
		string Header(string name) => envelope.Root.Elements().First(e => e.Name.LocalName == "Header").Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
		var body = envelope.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
		IEnumerable<XElement> Items(string name) => body.Descendants().Where(e => e.Name.LocalName == name);
		string operation = (context.Request.Headers["SOAPAction"] ?? "").Trim('"').Split('/').Last();
		string service = context.Request.Url.AbsolutePath.EndsWith("DocumentService.svc") ? "Document" : "Revision";
		string results, reply = "";
		if (!Guid.TryParse(Header("Token"), out Guid token) || !File.Exists(Path.Combine(folder, ".sessions", token + ".session")))
			results = Result(false, "The session token is not valid or has expired.", Guid.Empty, Guid.Empty, 0, 401);
		else switch (service + operation)
		{
			case "DocumentCreate":
				results = string.Concat(Items("DocumentInfo").Select((info, index) =>
				{
					string container = Find(folder, Value(info, "ParentID"));
					string name = Value(info, "Name");
					if (container == null || Props(container).GetValueOrDefault("Type") != "DocumentContainer")
						return Result(false, "The parent is not a document container.", Guid.Empty, Guid.Empty, index, 404);
					if (Directory.EnumerateDirectories(container).Any(d => Props(d).GetValueOrDefault("Type") == "Document" && Props(d).GetValueOrDefault("Name") == name))
						return Result(false, $"A document named '{name}' exists already.", Guid.Empty, Guid.Empty, index, 409);
					Guid id = Guid.NewGuid(), revision = Guid.NewGuid();
					string document = Path.Combine(container, id.ToString());
					Directory.CreateDirectory(Path.Combine(document, "revisions", revision.ToString()));
					Write(document, new() { ["Type"] = "Document", ["Name"] = name, ["Description"] = Value(info, "Description"), ["CurrentRevision"] = revision.ToString() });
					return Result(true, "", id, revision, index);
				}));
				break;
			case "DocumentRetrieveDocumentInfo":
				var documents = Items("IDMessageRequestParentChildMultiple").Select(request => Find(folder, Value(request, "ID"))).ToList();
				results = string.Concat(documents.Select((d, index) => d == null ? Result(false, "No such document.", Guid.Empty, Guid.Empty, index, 404) : Result(true, "", Guid.Parse(Path.GetFileName(d)), Guid.Empty, index)));
				reply = $"<DocumentInfos>{string.Concat(documents.Where(d => d != null).Select(DocumentInfo))}</DocumentInfos>";
				break;
			case "RevisionRetrieveDefaultInfo":
				reply = $"<RevisionInfos>{string.Concat(Items("guid").Select(id => $"<RevisionInfo><DocumentID>{id.Value}</DocumentID><Notes></Notes></RevisionInfo>"))}</RevisionInfos>";
				results = Result(true, "", Guid.Empty, Guid.Empty, 0);
				break;
			case "RevisionCreate":
				results = string.Concat(Items("RevisionInfo").Select((info, index) =>
				{
					string document = Find(folder, Value(info, "DocumentID"));
					if (document == null)
						return Result(false, "No such document.", Guid.Empty, Guid.Empty, index, 404);
					Guid revision = Guid.NewGuid();
					Directory.CreateDirectory(Path.Combine(document, "revisions", revision.ToString()));
					var properties = Props(document);
					properties["CurrentRevision"] = revision.ToString();
					Write(document, properties);
					// The batch's result, then the revision's.
					return Result(true, "", Guid.Parse(Path.GetFileName(document)), revision, index) + Result(true, "", Guid.Parse(Path.GetFileName(document)), revision, index);
				}));
				break;
			case "RevisionUploadFile":
				string target = Find(folder, Header("DocumentID"));
				string revisionFolder = target == null ? null : Path.Combine(target, "revisions", Header("RevisionID"));
				if (revisionFolder == null || !Directory.Exists(revisionFolder))
				{
					results = Result(false, "No such revision.", Guid.Empty, Guid.Empty, 0, 404);
					break;
				}
				var fileInfo = envelope.Root.Descendants().First(e => e.Name.LocalName == "FileInfo");
				string fileName = Value(fileInfo, "FullPath").Split('\\', '/').Last();
				foreach (string old in Directory.GetFiles(revisionFolder)) File.Delete(old);
				File.WriteAllBytes(Path.Combine(revisionFolder, fileName), Convert.FromBase64String(body.Descendants().First(e => e.Name.LocalName == "FileByteStream").Value));
				Guid fileId = Guid.NewGuid();
				results = Result(true, "", Guid.Parse(Path.GetFileName(target)), fileId, 0) + Result(true, "", Guid.Parse(Path.GetFileName(target)), fileId, 0);
				break;
			case "RevisionRetrieveRevisionFile":
				string source = Find(folder, Header("ParentID"));
				string file = source == null ? null : Directory.GetFiles(Path.Combine(source, "revisions", Header("ChildID") ?? "")).FirstOrDefault();
				results = Result(file != null, file == null ? "No such revision file." : "", Guid.Empty, Guid.Empty, 0, file == null ? 404 : 0);
				reply = file == null ? "" : $"<FileByteStream>{Convert.ToBase64String(File.ReadAllBytes(file))}</FileByteStream>";
				break;
			default:
				await Http.Reply(context, 400, $"The stand-in does not serve {service}Service {operation}.", "text/plain");
				return;
		}
		string wrapper = body.Name.LocalName switch
		{
			"DocumentMessageRequestRetrieval" => "DocumentMessageResponse",
			"IDMessageRequest" => "RevisionMessageResponse",
			"RevisionFileMessageRequest" => "FileContentMessageResponse",
			_ => "MessageResponse"
		};
		await Http.Reply(context, 200,
			"<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header>" +
			$"<OperationResults xmlns=\"{Ns}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">{results}</OperationResults>" +
			$"</s:Header><s:Body><{wrapper} xmlns=\"{Ns}\">{reply}</{wrapper}></s:Body></s:Envelope>", "text/xml; charset=utf-8");
	});

	static string Value(XElement element, string name) => element.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";

	static string Result(bool success, string message, Guid objectId, Guid childId, int index, int code = 0) =>
		$"<OperationResult><ID>{code}</ID><IndexInBatch>{index}</IndexInBatch><Message>{SecurityElement.Escape(message)}</Message>" +
		$"<ObjectChildID>{childId}</ObjectChildID><ObjectID>{objectId}</ObjectID><Reference></Reference><Success>{(success ? "true" : "false")}</Success></OperationResult>";

	/// <summary>A document's info with its revisions (oldest first) and their files.</summary>
	static string DocumentInfo(string document)
	{
		var properties = Props(document);
		string id = Path.GetFileName(document);
		string revisions = string.Concat(Directory.GetDirectories(Path.Combine(document, "revisions")).OrderBy(Directory.GetCreationTimeUtc).Select(r =>
			$"<RevisionInfo><ID>{Path.GetFileName(r)}</ID><DocumentID>{id}</DocumentID><Files>" + string.Concat(Directory.GetFiles(r).Select(f =>
				$"<FileInfo><ID>{Path.GetFileName(r)}</ID><Extension>{SecurityElement.Escape(Path.GetExtension(f))}</Extension><FileType>RegisteredFile</FileType>" +
				$"<IsPrimary>true</IsPrimary><IsValid>true</IsValid><Name>{SecurityElement.Escape(Path.GetFileName(f))}</Name><RevisionID>{Path.GetFileName(r)}</RevisionID><Size>{new FileInfo(f).Length}</Size></FileInfo>")) +
			"</Files></RevisionInfo>"));
		return $"<DocumentInfo><ID>{id}</ID><CurrentRevisionID>{properties.GetValueOrDefault("CurrentRevision")}</CurrentRevisionID>" +
			$"<Description>{SecurityElement.Escape(properties.GetValueOrDefault("Description"))}</Description><Name>{SecurityElement.Escape(properties.GetValueOrDefault("Name"))}</Name>" +
			$"<ParentID>{Path.GetFileName(Path.GetDirectoryName(document))}</ParentID><Revisions>{revisions}</Revisions></DocumentInfo>";
	}

	/// <summary>The directory of the item with the id, or null.</summary>
	static string Find(string folder, string id) => Guid.TryParse(id, out Guid guid)
		? Directory.EnumerateDirectories(folder, guid.ToString("D"), SearchOption.AllDirectories).FirstOrDefault(d => File.Exists(Path.Combine(d, "item.properties")))
		: null;

	static Dictionary<string, string> Props(string directory)
	{
		string file = Path.Combine(directory, "item.properties");
		return File.Exists(file)
			? File.ReadAllLines(file).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
			: new Dictionary<string, string>();
	}

	static void Write(string directory, Dictionary<string, string> properties) =>
		File.WriteAllLines(Path.Combine(directory, "item.properties"), properties.Select(p => p.Key + "=" + p.Value));
}

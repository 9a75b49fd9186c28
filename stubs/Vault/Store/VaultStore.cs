// Part of the stand-in for the Autodesk Vault SDK (no registry serves it); not an SDK type itself.
// The vault is a local folder: its directories are the vault's folders ("$" is the folder itself, "$/A/B" is A/B),
// its files are the latest versions of the vault's files. What has no file-system equivalent (ids, versions,
// check-outs, properties, custom objects, categories, lifecycles, links, associations) is kept in one small
// XML file, ".vault.xml", in the vault folder. The services of the stand-in all work through this class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Autodesk.Connectivity.WebServices
{
	internal sealed class VaultStore
	{
		public const string MetaFileName = ".vault.xml";

		private static readonly Dictionary<string, VaultStore> Stores = new Dictionary<string, VaultStore>(StringComparer.OrdinalIgnoreCase);

		private static readonly Dictionary<string, byte[]> Uploads = new Dictionary<string, byte[]>();

		private readonly XDocument doc;

		private VaultStore(string root)
		{
			this.Root = root;
			this.MetaPath = Path.Combine(root, MetaFileName);
			if (System.IO.File.Exists(this.MetaPath))
			{
				this.doc = XDocument.Load(this.MetaPath);
			}
			else
			{
				this.doc = new XDocument(new XElement("vault", new XAttribute("nextId", 1)));
			}
			this.EnsureFolder("");
		}

		public string Root { get; private set; }

		public string MetaPath { get; private set; }

		private XElement Meta
		{
			get { return this.doc.Root; }
		}

		/// <summary>The store of the vault kept in the given local folder (created when missing).</summary>
		public static VaultStore Open(string root)
		{
			root = Path.GetFullPath(root);
			lock (Stores)
			{
				VaultStore store;
				if (!Stores.TryGetValue(root, out store))
				{
					Directory.CreateDirectory(root);
					store = new VaultStore(root);
					store.Save();
					Stores[root] = store;
				}
				return store;
			}
		}

		public void Save()
		{
			this.doc.Save(this.MetaPath);
		}

		public long NextId()
		{
			long id = (long)this.Meta.Attribute("nextId");
			this.Meta.SetAttributeValue("nextId", id + 1);
			return id;
		}

		public IEnumerable<XElement> Elements(string name)
		{
			return this.Meta.Elements(name);
		}

		public XElement Add(XElement element)
		{
			this.Meta.Add(element);
			return element;
		}

		public XElement ById(string name, long id)
		{
			return this.Meta.Elements(name).FirstOrDefault(e => (long)e.Attribute("id") == id);
		}

		// ---- paths ----

		/// <summary>"$/A/B" (or "A/B", "$\A\B") to the relative path "A/B"; "$" to "".</summary>
		public static string ToRelative(string vaultPath)
		{
			string path = (vaultPath ?? "").Replace('\\', '/').Trim();
			if (path.StartsWith("$"))
			{
				path = path.Substring(1);
			}
			return string.Join("/", path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
		}

		public static string ToVaultPath(string relative)
		{
			return relative.Length == 0 ? "$" : "$/" + relative;
		}

		public string ToDisk(string relative)
		{
			return relative.Length == 0 ? this.Root : Path.Combine(this.Root, relative.Replace('/', Path.DirectorySeparatorChar));
		}

		private string ToRelativeFromDisk(string diskPath)
		{
			string full = Path.GetFullPath(diskPath);
			string rel = full.Length > this.Root.Length ? full.Substring(this.Root.Length).TrimStart(Path.DirectorySeparatorChar, '/') : "";
			return rel.Replace(Path.DirectorySeparatorChar, '/');
		}

		private static string Parent(string relative)
		{
			int slash = relative.LastIndexOf('/');
			return slash < 0 ? "" : relative.Substring(0, slash);
		}

		private static string LastPart(string relative)
		{
			return relative.Substring(relative.LastIndexOf('/') + 1);
		}

		// ---- folders ----

		private XElement EnsureFolder(string relative)
		{
			XElement element = this.Meta.Elements("folder").FirstOrDefault(e => string.Equals((string)e.Attribute("path"), relative, StringComparison.OrdinalIgnoreCase));
			if (element == null)
			{
				element = this.Add(new XElement("folder", new XAttribute("id", this.NextId()), new XAttribute("path", relative)));
			}
			return element;
		}

		public Folder FolderByPath(string vaultPath)
		{
			string relative = ToRelative(vaultPath);
			if (!Directory.Exists(this.ToDisk(relative)))
			{
				throw new VaultServiceException(1008, "No folder " + ToVaultPath(relative) + " in the vault.");
			}
			Folder folder = this.ToFolder(this.EnsureFolder(relative));
			this.Save();
			return folder;
		}

		public string FolderPath(long folderId)
		{
			XElement element = this.ById("folder", folderId);
			if (element == null || !Directory.Exists(this.ToDisk((string)element.Attribute("path"))))
			{
				throw new VaultServiceException(1008, "No folder with id " + folderId + " in the vault.");
			}
			return (string)element.Attribute("path");
		}

		public Folder FolderById(long folderId)
		{
			return this.ToFolder(this.ById("folder", this.FolderIdOf(this.FolderPath(folderId))));
		}

		private long FolderIdOf(string relative)
		{
			return (long)this.EnsureFolder(relative).Attribute("id");
		}

		private Folder ToFolder(XElement element)
		{
			string relative = (string)element.Attribute("path");
			string disk = this.ToDisk(relative);
			Folder folder = new Folder();
			folder.Id = (long)element.Attribute("id");
			folder.Name = relative.Length == 0 ? "$" : LastPart(relative);
			folder.FullName = ToVaultPath(relative);
			folder.ParId = relative.Length == 0 ? -1L : this.FolderIdOf(Parent(relative));
			folder.NumClds = Directory.GetDirectories(disk).Length;
			folder.CreateDate = Directory.GetCreationTime(disk);
			return folder;
		}

		public Folder[] SubFolders(long folderId, bool recurse)
		{
			string disk = this.ToDisk(this.FolderPath(folderId));
			SearchOption option = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			Folder[] folders = Directory.GetDirectories(disk, "*", option)
				.OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
				.Select(d => this.ToFolder(this.EnsureFolder(this.ToRelativeFromDisk(d))))
				.ToArray();
			this.Save();
			return folders;
		}

		// ---- files ----

		private XElement FileElement(string relative)
		{
			return this.Meta.Elements("file").FirstOrDefault(e => string.Equals((string)e.Attribute("path"), relative, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The record of the file at the relative path; a file put in the folder by hand gets version 1.</summary>
		private XElement EnsureFile(string relative)
		{
			XElement element = this.FileElement(relative);
			if (element == null)
			{
				DateTime written = System.IO.File.GetLastWriteTime(this.ToDisk(relative));
				element = this.Add(new XElement("file",
					new XAttribute("masterId", this.NextId()),
					new XAttribute("path", relative),
					new XAttribute("hidden", false),
					new XAttribute("classification", FileClassification.None),
					new XElement("version",
						new XAttribute("id", this.NextId()),
						new XAttribute("ver", 1),
						new XAttribute("comment", ""),
						new XAttribute("date", written.ToString("o", CultureInfo.InvariantCulture)))));
			}
			return element;
		}

		private static XElement LatestVersion(XElement fileElement)
		{
			return fileElement.Elements("version").Last();
		}

		private bool Exists(XElement fileElement)
		{
			return System.IO.File.Exists(this.ToDisk((string)fileElement.Attribute("path")));
		}

		private File ToFile(XElement fileElement, XElement version)
		{
			string relative = (string)fileElement.Attribute("path");
			string disk = this.ToDisk(relative);
			XElement latest = LatestVersion(fileElement);
			File file = new File();
			file.Id = (long)version.Attribute("id");
			file.MasterId = (long)fileElement.Attribute("masterId");
			file.Name = LastPart(relative);
			file.VerNum = (int)version.Attribute("ver");
			file.VerName = file.VerNum.ToString(CultureInfo.InvariantCulture);
			file.FolderId = this.FolderIdOf(Parent(relative));
			file.Comm = (string)version.Attribute("comment");
			file.CkInDate = DateTime.Parse((string)version.Attribute("date"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			file.CreateDate = DateTime.Parse((string)fileElement.Elements("version").First().Attribute("date"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			file.ModDate = System.IO.File.Exists(disk) ? System.IO.File.GetLastWriteTime(disk) : file.CkInDate;
			file.CkOutSpec = (string)fileElement.Attribute("ckOutSpec") ?? "";
			file.CkOutMach = (string)fileElement.Attribute("ckOutMach") ?? "";
			file.CheckedOut = fileElement.Attribute("ckOutMach") != null;
			file.CkOutUserId = file.CheckedOut ? 1L : -1L;
			file.FileSize = System.IO.File.Exists(disk) ? new FileInfo(disk).Length : 0L;
			file.Hidden = (bool)fileElement.Attribute("hidden");
			file.FileClass = (FileClassification)Enum.Parse(typeof(FileClassification), (string)fileElement.Attribute("classification"));
			file.MaxCkInVerNum = (int)latest.Attribute("ver");
			return file;
		}

		private IEnumerable<XElement> FileElementsIn(string relativeFolder, bool recurse)
		{
			string disk = this.ToDisk(relativeFolder);
			SearchOption option = recurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			return Directory.GetFiles(disk, "*", option)
				.Where(f => !string.Equals(Path.GetFullPath(f), this.MetaPath, StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
				.Select(f => this.EnsureFile(this.ToRelativeFromDisk(f)))
				.ToList();
		}

		public File[] LatestFilesIn(long folderId, bool includeHidden)
		{
			File[] files = this.FileElementsIn(this.FolderPath(folderId), false)
				.Where(e => includeHidden || !(bool)e.Attribute("hidden"))
				.Select(e => this.ToFile(e, LatestVersion(e)))
				.ToArray();
			this.Save();
			return files;
		}

		/// <summary>The record and version of a file version id; throws when the vault has no such file.</summary>
		private Tuple<XElement, XElement> FindVersion(long fileId)
		{
			foreach (XElement element in this.Meta.Elements("file"))
			{
				XElement version = element.Elements("version").FirstOrDefault(v => (long)v.Attribute("id") == fileId);
				if (version != null && this.Exists(element))
				{
					return Tuple.Create(element, version);
				}
			}
			throw new VaultServiceException(1013, "No file with id " + fileId + " in the vault.");
		}

		private XElement FindMaster(long masterId)
		{
			XElement element = this.Meta.Elements("file").FirstOrDefault(e => (long)e.Attribute("masterId") == masterId);
			if (element == null || !this.Exists(element))
			{
				throw new VaultServiceException(1013, "No file with master id " + masterId + " in the vault.");
			}
			return element;
		}

		public File FileById(long fileId)
		{
			Tuple<XElement, XElement> found = this.FindVersion(fileId);
			return this.ToFile(found.Item1, found.Item2);
		}

		public File LatestFileByMasterId(long masterId)
		{
			XElement element = this.FindMaster(masterId);
			return this.ToFile(element, LatestVersion(element));
		}

		public File[] FilesByMasterId(long masterId, bool includeHidden)
		{
			XElement element = this.FindMaster(masterId);
			if (!includeHidden && (bool)element.Attribute("hidden"))
			{
				return new File[0];
			}
			return element.Elements("version").Select(v => this.ToFile(element, v)).ToArray();
		}

		/// <summary>The latest version of the file at a vault path, or a file with id -1 when there is none.</summary>
		public File LatestFileByPath(string vaultPath)
		{
			string relative = ToRelative(vaultPath);
			if (relative.Length == 0 || !System.IO.File.Exists(this.ToDisk(relative)) || string.Equals(Path.GetFullPath(this.ToDisk(relative)), this.MetaPath, StringComparison.OrdinalIgnoreCase))
			{
				File none = new File();
				none.Id = -1L;
				none.MasterId = -1L;
				return none;
			}
			XElement element = this.EnsureFile(relative);
			this.Save();
			return this.ToFile(element, LatestVersion(element));
		}

		/// <summary>Files of the given folders (all versions unless latestOnly) that meet the conditions, sorted.</summary>
		public File[] FindFiles(SrchCond[] conditions, SrchSort[] sorts, long[] folderIds, bool recurse, bool latestOnly)
		{
			var found = new List<Tuple<File, XElement>>();
			var seen = new HashSet<long>();
			foreach (long folderId in folderIds ?? new[] { this.FolderIdOf("") })
			{
				foreach (XElement element in this.FileElementsIn(this.FolderPath(folderId), recurse))
				{
					IEnumerable<XElement> versions = latestOnly ? new[] { LatestVersion(element) } : element.Elements("version");
					foreach (XElement version in versions)
					{
						File file = this.ToFile(element, version);
						if (seen.Add(file.Id) && this.Matches(element, file.Name, conditions))
						{
							found.Add(Tuple.Create(file, element));
						}
					}
				}
			}
			this.Save();
			return this.Sort(found, t => t.Item2, t => t.Item1.Name, sorts).Select(t => t.Item1).ToArray();
		}

		public File CheckOut(long fileId, string machine, string localPath, out ByteArray downloadTicket)
		{
			Tuple<XElement, XElement> found = this.FindVersion(fileId);
			XElement element = found.Item1;
			string holder = (string)element.Attribute("ckOutMach");
			if (holder != null && !string.Equals(holder, machine, StringComparison.OrdinalIgnoreCase))
			{
				throw new VaultServiceException(1004, "The file " + LastPart((string)element.Attribute("path")) + " is checked out on " + holder + ".");
			}
			element.SetAttributeValue("ckOutMach", machine ?? "");
			element.SetAttributeValue("ckOutSpec", localPath ?? "");
			this.Save();
			downloadTicket = new ByteArray();
			downloadTicket.Bytes = Encoding.UTF8.GetBytes("file:" + (long)element.Attribute("masterId"));
			return this.ToFile(element, found.Item2);
		}

		/// <summary>The content a ticket names: an upload, or the (latest) content of a file master.</summary>
		public byte[] Content(byte[] ticket)
		{
			string name = Encoding.UTF8.GetString(ticket ?? new byte[0]);
			if (name.StartsWith("file:"))
			{
				XElement element = this.FindMaster(long.Parse(name.Substring(5), CultureInfo.InvariantCulture));
				return System.IO.File.ReadAllBytes(this.ToDisk((string)element.Attribute("path")));
			}
			lock (Uploads)
			{
				byte[] content;
				if (name.StartsWith("upload:") && Uploads.TryGetValue(name, out content))
				{
					return content;
				}
			}
			throw new VaultServiceException(1000, "Unknown file transfer ticket.");
		}

		/// <summary>Keeps content for a later check-in and returns the upload ticket that names it.</summary>
		public byte[] Upload(byte[] content)
		{
			string name = "upload:" + Guid.NewGuid().ToString("N");
			lock (Uploads)
			{
				Uploads[name] = content;
			}
			return Encoding.UTF8.GetBytes(name);
		}

		public File CheckIn(long masterId, string comment, bool keepCheckedOut, DateTime lastWrite, FileAssocParam[] associations, string newFileName, FileClassification classification, bool hidden, ByteArray uploadTicket)
		{
			XElement element = this.FindMaster(masterId);
			if (element.Attribute("ckOutMach") == null)
			{
				throw new VaultServiceException(1003, "The file " + LastPart((string)element.Attribute("path")) + " is not checked out.");
			}
			byte[] content = this.Content(uploadTicket != null ? uploadTicket.Bytes : null);
			string relative = (string)element.Attribute("path");
			if (!string.IsNullOrEmpty(newFileName) && !string.Equals(newFileName, LastPart(relative), StringComparison.Ordinal))
			{
				string parent = Parent(relative);
				string renamed = parent.Length == 0 ? newFileName : parent + "/" + newFileName;
				System.IO.File.Move(this.ToDisk(relative), this.ToDisk(renamed));
				relative = renamed;
				element.SetAttributeValue("path", relative);
			}
			string disk = this.ToDisk(relative);
			System.IO.File.WriteAllBytes(disk, content);
			if (lastWrite != DateTime.MinValue)
			{
				System.IO.File.SetLastWriteTime(disk, lastWrite);
			}
			long versionId = this.NextId();
			element.Add(new XElement("version",
				new XAttribute("id", versionId),
				new XAttribute("ver", (int)LatestVersion(element).Attribute("ver") + 1),
				new XAttribute("comment", comment ?? ""),
				new XAttribute("date", DateTime.Now.ToString("o", CultureInfo.InvariantCulture))));
			element.SetAttributeValue("classification", classification);
			element.SetAttributeValue("hidden", hidden);
			foreach (FileAssocParam association in associations ?? new FileAssocParam[0])
			{
				this.Add(new XElement("assoc",
					new XAttribute("id", this.NextId()),
					new XAttribute("parent", versionId),
					new XAttribute("child", association.CldFileId),
					new XAttribute("typ", association.Typ),
					new XAttribute("source", association.Source ?? ""),
					new XAttribute("refId", association.RefId ?? ""),
					new XAttribute("path", association.ExpectedVaultPath ?? "")));
			}
			if (!keepCheckedOut)
			{
				element.SetAttributeValue("ckOutMach", null);
				element.SetAttributeValue("ckOutSpec", null);
			}
			this.Save();
			return this.ToFile(element, LatestVersion(element));
		}

		/// <summary>Adds a new file (version 1) with uploaded content to a folder.</summary>
		public File AddFile(long folderId, string fileName, string comment, DateTime lastWrite, FileClassification classification, bool hidden, ByteArray uploadTicket)
		{
			string parent = this.FolderPath(folderId);
			string relative = parent.Length == 0 ? fileName : parent + "/" + fileName;
			string disk = this.ToDisk(relative);
			if (System.IO.File.Exists(disk))
			{
				throw new VaultServiceException(1009, "The file " + fileName + " is in " + ToVaultPath(parent) + " already.");
			}
			XElement stale = this.FileElement(relative);
			if (stale != null)
			{
				stale.Remove();
			}
			System.IO.File.WriteAllBytes(disk, this.Content(uploadTicket != null ? uploadTicket.Bytes : null));
			if (lastWrite != DateTime.MinValue)
			{
				System.IO.File.SetLastWriteTime(disk, lastWrite);
			}
			XElement element = this.EnsureFile(relative);
			element.SetAttributeValue("classification", classification);
			element.SetAttributeValue("hidden", hidden);
			LatestVersion(element).SetAttributeValue("comment", comment ?? "");
			this.Save();
			return this.ToFile(element, LatestVersion(element));
		}

		public Folder AddFolder(string name, long parentId)
		{
			string parent = this.FolderPath(parentId);
			string relative = parent.Length == 0 ? name : parent + "/" + name;
			if (Directory.Exists(this.ToDisk(relative)))
			{
				throw new VaultServiceException(1011, "The folder " + ToVaultPath(relative) + " is in the vault already.");
			}
			Directory.CreateDirectory(this.ToDisk(relative));
			Folder folder = this.ToFolder(this.EnsureFolder(relative));
			this.Save();
			return folder;
		}

		public void DeleteFile(long masterId, long folderId)
		{
			XElement element = this.FindMaster(masterId);
			string relative = (string)element.Attribute("path");
			if (!string.Equals(Parent(relative), this.FolderPath(folderId), StringComparison.OrdinalIgnoreCase))
			{
				throw new VaultServiceException(1013, "The file " + LastPart(relative) + " is not in the folder with id " + folderId + ".");
			}
			System.IO.File.Delete(this.ToDisk(relative));
			element.Remove();
			this.Save();
		}

		/// <summary>Deletes a folder (not the root) with its sub-folders and files.</summary>
		public void DeleteFolder(long folderId)
		{
			string relative = this.FolderPath(folderId);
			if (relative.Length == 0)
			{
				throw new VaultServiceException(1010, "The root folder cannot be deleted.");
			}
			Directory.Delete(this.ToDisk(relative), true);
			this.Meta.Elements().Where(e => (e.Name == "folder" || e.Name == "file") && ((string)e.Attribute("path")).StartsWith(relative, StringComparison.OrdinalIgnoreCase)
				&& (((string)e.Attribute("path")).Length == relative.Length || ((string)e.Attribute("path"))[relative.Length] == '/')).Remove();
			this.Save();
		}

		/// <summary>A download ticket for a file version; the stand-in keeps the content of the latest version only.</summary>
		public ByteArray DownloadTicket(long fileId)
		{
			ByteArray ticket = new ByteArray();
			ticket.Bytes = Encoding.UTF8.GetBytes("file:" + (long)this.FindVersion(fileId).Item1.Attribute("masterId"));
			return ticket;
		}

		public File[] UpdateFileProperties(long[] masterIds, PropInstParamArray[] values)
		{
			var files = new List<File>();
			for (int i = 0; i < masterIds.Length; i++)
			{
				XElement element = this.FindMaster(masterIds[i]);
				if (element.Attribute("ckOutMach") == null)
				{
					throw new VaultServiceException(1003, "The file " + LastPart((string)element.Attribute("path")) + " must be checked out to change its properties.");
				}
				this.SetProperties(element, values[Math.Min(i, values.Length - 1)]);
				files.Add(this.ToFile(element, LatestVersion(element)));
			}
			this.Save();
			return files.ToArray();
		}

		/// <summary>Associations of the given file versions: to children (childType) and from parents (parentType).</summary>
		public FileAssocLite[] Associations(long[] fileIds, FileAssociationTypeEnum parentType, bool parentRecurse, FileAssociationTypeEnum childType, bool childRecurse, bool includeHidden)
		{
			var result = new List<FileAssocLite>();
			var seen = new HashSet<long>();
			this.CollectAssociations(fileIds, "parent", "child", childType, childRecurse, includeHidden, result, seen);
			this.CollectAssociations(fileIds, "child", "parent", parentType, parentRecurse, includeHidden, result, seen);
			return result.ToArray();
		}

		private void CollectAssociations(IEnumerable<long> ids, string from, string to, FileAssociationTypeEnum type, bool recurse, bool includeHidden, List<FileAssocLite> result, HashSet<long> seen)
		{
			if (type == FileAssociationTypeEnum.None)
			{
				return;
			}
			var next = new List<long>();
			foreach (long id in ids)
			{
				foreach (XElement assoc in this.Meta.Elements("assoc").Where(a => (long)a.Attribute(from) == id))
				{
					AssociationType typ = (AssociationType)Enum.Parse(typeof(AssociationType), (string)assoc.Attribute("typ"));
					bool wanted = type == FileAssociationTypeEnum.All || typ.ToString() == type.ToString();
					if (!wanted || !seen.Add((long)assoc.Attribute("id")))
					{
						continue;
					}
					if (!includeHidden)
					{
						XElement other = this.Meta.Elements("file").FirstOrDefault(e => e.Elements("version").Any(v => (long)v.Attribute("id") == (long)assoc.Attribute(to)));
						if (other != null && (bool)other.Attribute("hidden"))
						{
							continue;
						}
					}
					FileAssocLite lite = new FileAssocLite();
					lite.Id = (long)assoc.Attribute("id");
					lite.ParFileId = (long)assoc.Attribute("parent");
					lite.CldFileId = (long)assoc.Attribute("child");
					lite.Typ = typ;
					lite.Source = (string)assoc.Attribute("source");
					lite.RefId = (string)assoc.Attribute("refId");
					lite.ExpectedVaultPath = (string)assoc.Attribute("path");
					result.Add(lite);
					next.Add((long)assoc.Attribute(to));
				}
			}
			if (recurse && next.Count != 0)
			{
				this.CollectAssociations(next, from, to, type, recurse, includeHidden, result, seen);
			}
		}

		// ---- properties ----

		public PropDefInfo[] PropertyDefinitionInfos(string entityClassId, long[] propDefIds)
		{
			List<XElement> ofClass = this.Meta.Elements("propDef")
				.Where(d => ((string)d.Attribute("entClasses") ?? "").Split(' ', ',').Contains(entityClassId, StringComparer.OrdinalIgnoreCase))
				.ToList();
			IEnumerable<XElement> defs = ofClass;
			if (propDefIds != null)
			{
				defs = propDefIds.Select(id => ofClass.FirstOrDefault(d => (long)d.Attribute("id") == id)).Where(d => d != null);
			}
			return defs.Select(d =>
			{
				PropDefInfo info = new PropDefInfo();
				info.PropDef = ToPropDef(d);
				object[] list = d.Elements("listValue").Select(v => Parse(info.PropDef.Typ, v.Value)).ToArray();
				info.ListValArray = list.Length == 0 ? null : list;
				info.PropConstrArray = d.Elements("constraint").Select(c =>
				{
					PropConstr constraint = new PropConstr();
					constraint.PropDefId = info.PropDef.Id;
					constraint.PropConstrTyp = (PropConstrTyp)Enum.Parse(typeof(PropConstrTyp), (string)c.Attribute("typ"));
					constraint.Val = (string)c.Attribute("val");
					return constraint;
				}).ToArray();
				return info;
			}).ToArray();
		}

		private static PropDef ToPropDef(XElement element)
		{
			PropDef def = new PropDef();
			def.Id = (long)element.Attribute("id");
			def.SysName = (string)element.Attribute("sysName");
			def.DispName = (string)element.Attribute("dispName") ?? def.SysName;
			def.Typ = element.Attribute("typ") == null ? DataType.String : (DataType)Enum.Parse(typeof(DataType), (string)element.Attribute("typ"));
			def.DfltVal = Parse(def.Typ, (string)element.Attribute("default"));
			return def;
		}

		public static object Parse(DataType type, string text)
		{
			if (text == null)
			{
				return null;
			}
			switch (type)
			{
				case DataType.Bool:
					return bool.Parse(text);
				case DataType.Numeric:
					return double.Parse(text, CultureInfo.InvariantCulture);
				case DataType.DateTime:
					return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
				default:
					return text;
			}
		}

		private static string Format(object value)
		{
			if (value == null)
			{
				return null;
			}
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Writes property values on an entity's record ("file" or "custEnt").</summary>
		public void SetProperties(XElement entity, PropInstParamArray values)
		{
			foreach (PropInstParam param in values != null && values.Items != null ? values.Items : new PropInstParam[0])
			{
				XElement prop = entity.Elements("prop").FirstOrDefault(p => (long)p.Attribute("def") == param.PropDefId);
				if (prop != null)
				{
					prop.Remove();
				}
				if (param.Val != null)
				{
					entity.Add(new XElement("prop", new XAttribute("def", param.PropDefId), new XAttribute("val", Format(param.Val))));
				}
			}
		}

		/// <summary>The text of a property of an entity's record; the system names Name/ClientFileName give its name.</summary>
		private string PropertyText(XElement entity, string name, long propDefId)
		{
			XElement prop = entity.Elements("prop").FirstOrDefault(p => (long)p.Attribute("def") == propDefId);
			if (prop != null)
			{
				return (string)prop.Attribute("val");
			}
			XElement def = this.ById("propDef", propDefId);
			string sysName = def == null ? null : (string)def.Attribute("sysName");
			if (sysName == "Name" || sysName == "ClientFileName" || sysName == "Title")
			{
				return name;
			}
			if (sysName == "Number" || sysName == "Num")
			{
				return (string)entity.Attribute("num");
			}
			return null;
		}

		// ---- search ----

		/// <summary>Must conditions all hold, MustNot ones none, and one May condition at least when there are any.</summary>
		public bool Matches(XElement entity, string name, SrchCond[] conditions)
		{
			bool anyMay = false;
			bool mayHeld = false;
			foreach (SrchCond condition in conditions ?? new SrchCond[0])
			{
				IEnumerable<string> values = condition.PropTyp == PropertySearchType.SingleProperty
					? new[] { this.PropertyText(entity, name, condition.PropDefId) }
					: entity.Elements("prop").Select(p => (string)p.Attribute("val")).Concat(new[] { name });
				bool held = condition.SrchOper == 2 || condition.SrchOper == 4 || condition.SrchOper == 10
					? values.All(v => Holds(condition.SrchOper, v, condition.SrchTxt))
					: values.Any(v => Holds(condition.SrchOper, v, condition.SrchTxt));
				switch (condition.SrchRule)
				{
					case SearchRuleType.Must:
						if (!held)
						{
							return false;
						}
						break;
					case SearchRuleType.MustNot:
						if (held)
						{
							return false;
						}
						break;
					default:
						anyMay = true;
						mayHeld |= held;
						break;
				}
			}
			return !anyMay || mayHeld;
		}

		/// <summary>Vault search operators: 1 contains, 2 does not contain, 3 is exactly, 4 is empty, 5 is not empty,
		/// 6 greater than, 7 greater or equal, 8 less than, 9 less or equal, 10 not equal.</summary>
		private static bool Holds(long oper, string value, string text)
		{
			value = value ?? "";
			text = text ?? "";
			switch (oper)
			{
				case 1:
					return value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
				case 2:
					return value.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0;
				case 3:
					return Compare(value, text) == 0;
				case 4:
					return value.Length == 0;
				case 5:
					return value.Length != 0;
				case 6:
					return value.Length != 0 && Compare(value, text) > 0;
				case 7:
					return value.Length != 0 && Compare(value, text) >= 0;
				case 8:
					return value.Length != 0 && Compare(value, text) < 0;
				case 9:
					return value.Length != 0 && Compare(value, text) <= 0;
				case 10:
					return Compare(value, text) != 0;
				default:
					throw new VaultServiceException(1000, "Unknown search operator " + oper + ".");
			}
		}

		private static int Compare(string a, string b)
		{
			double x, y;
			if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			{
				return x.CompareTo(y);
			}
			DateTime d, e;
			if (DateTime.TryParse(a, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) && DateTime.TryParse(b, CultureInfo.InvariantCulture, DateTimeStyles.None, out e))
			{
				return d.CompareTo(e);
			}
			return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
		}

		public IEnumerable<T> Sort<T>(IEnumerable<T> items, Func<T, XElement> entity, Func<T, string> name, SrchSort[] sorts)
		{
			if (sorts == null || sorts.Length == 0)
			{
				return items;
			}
			IOrderedEnumerable<T> ordered = null;
			foreach (SrchSort sort in sorts)
			{
				SrchSort by = sort;
				Func<T, string> key = t => this.PropertyText(entity(t), name(t), by.PropDefId) ?? "";
				Comparer<string> comparer = Comparer<string>.Create(Compare);
				if (ordered == null)
				{
					ordered = by.SortAsc ? items.OrderBy(key, comparer) : items.OrderByDescending(key, comparer);
				}
				else
				{
					ordered = by.SortAsc ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer);
				}
			}
			return ordered;
		}

		// ---- custom objects ----

		public CustEnt ToCustEnt(XElement element)
		{
			CustEnt entity = new CustEnt();
			entity.Id = (long)element.Attribute("id");
			entity.Name = (string)element.Attribute("name");
			entity.Num = (string)element.Attribute("num") ?? entity.Name;
			entity.CustEntDefId = (long?)element.Attribute("defId") ?? 0L;
			if (element.Attribute("catId") != null)
			{
				CatInfo category = new CatInfo();
				category.CatId = (long)element.Attribute("catId");
				XElement cat = this.ById("category", category.CatId);
				category.CatName = cat == null ? null : (string)cat.Attribute("name");
				entity.Cat = category;
			}
			if (element.Attribute("lfcState") != null)
			{
				EntLfCyc lifeCycle = new EntLfCyc();
				lifeCycle.LfCycDefId = (long)element.Attribute("lfcDef");
				lifeCycle.LfCycStateId = (long)element.Attribute("lfcState");
				LfCycState state = this.LifeCycleDefinitions().SelectMany(d => d.StateArray).FirstOrDefault(s => s.Id == lifeCycle.LfCycStateId);
				lifeCycle.LfCycStateName = state == null ? null : state.DispName;
				entity.LfCyc = lifeCycle;
			}
			return entity;
		}

		public XElement CustEntElement(long id)
		{
			XElement element = this.ById("custEnt", id);
			if (element == null)
			{
				throw new VaultServiceException(1000, "No custom object with id " + id + " in the vault.");
			}
			return element;
		}

		public CustEnt[] FindCustomEntities(SrchCond[] conditions, SrchSort[] sorts)
		{
			IEnumerable<XElement> found = this.Meta.Elements("custEnt").Where(e => this.Matches(e, (string)e.Attribute("name"), conditions));
			return this.Sort(found, e => e, e => (string)e.Attribute("name"), sorts).Select(this.ToCustEnt).ToArray();
		}

		/// <summary>Moves custom objects to lifecycle states; a state must be reachable by a transition of its lifecycle.</summary>
		public CustEnt[] SetLifeCycleStates(long[] ids, long[] stateIds)
		{
			LfCycDef[] definitions = this.LifeCycleDefinitions();
			var result = new List<CustEnt>();
			for (int i = 0; i < ids.Length; i++)
			{
				XElement element = this.CustEntElement(ids[i]);
				LfCycDef definition = definitions.FirstOrDefault(d => d.StateArray.Any(s => s.Id == stateIds[i]));
				if (definition == null)
				{
					throw new VaultServiceException(3100, "No lifecycle state with id " + stateIds[i] + " in the vault.");
				}
				long? current = (long?)element.Attribute("lfcState");
				if (current.HasValue && current.Value != stateIds[i] && (long)element.Attribute("lfcDef") == definition.Id
					&& !definition.TransArray.Any(t => t.FromId == current.Value && t.ToId == stateIds[i]))
				{
					throw new VaultServiceException(3109, "No lifecycle transition leads from state " + current.Value + " to state " + stateIds[i] + ".");
				}
				element.SetAttributeValue("lfcDef", definition.Id);
				element.SetAttributeValue("lfcState", stateIds[i]);
				result.Add(this.ToCustEnt(element));
			}
			this.Save();
			return result.ToArray();
		}

		public CustEnt AddCustomEntity(long definitionId, string name)
		{
			XElement element = this.Add(new XElement("custEnt",
				new XAttribute("id", this.NextId()),
				new XAttribute("name", name ?? ""),
				new XAttribute("num", name ?? ""),
				new XAttribute("defId", definitionId)));
			this.Save();
			return this.ToCustEnt(element);
		}

		public CustEnt RenameCustomEntity(long id, string name)
		{
			XElement element = this.CustEntElement(id);
			element.SetAttributeValue("name", name ?? "");
			this.Save();
			return this.ToCustEnt(element);
		}

		public CustEnt[] SetCategories(long[] ids, long[] categoryIds)
		{
			CustEnt[] result = ids.Select((id, i) =>
			{
				XElement element = this.CustEntElement(id);
				element.SetAttributeValue("catId", categoryIds[Math.Min(i, categoryIds.Length - 1)]);
				return this.ToCustEnt(element);
			}).ToArray();
			this.Save();
			return result;
		}

		/// <summary>Puts custom objects in a lifecycle definition, at the given state of it.</summary>
		public CustEnt[] SetLifeCycleDefinitions(long[] ids, long[] definitionIds, long[] stateIds)
		{
			LfCycDef[] definitions = this.LifeCycleDefinitions();
			CustEnt[] result = ids.Select((id, i) =>
			{
				long definitionId = definitionIds[Math.Min(i, definitionIds.Length - 1)];
				long stateId = stateIds[Math.Min(i, stateIds.Length - 1)];
				LfCycDef definition = definitions.FirstOrDefault(d => d.Id == definitionId);
				if (definition == null || !definition.StateArray.Any(s => s.Id == stateId))
				{
					throw new VaultServiceException(3100, "No lifecycle state " + stateId + " in lifecycle definition " + definitionId + ".");
				}
				XElement element = this.CustEntElement(id);
				element.SetAttributeValue("lfcDef", definitionId);
				element.SetAttributeValue("lfcState", stateId);
				return this.ToCustEnt(element);
			}).ToArray();
			this.Save();
			return result;
		}

		/// <summary>Property values of entities ("FILE": file version ids, "CUSTENT": custom object ids), one per
		/// entity and definition (all definitions of the class when none are given); Val is null where unset.</summary>
		public PropInst[] Properties(string entityClassId, long[] entityIds, long[] propDefIds)
		{
			PropDef[] defs = this.PropertyDefinitionInfos(entityClassId, propDefIds).Select(i => i.PropDef).ToArray();
			var result = new List<PropInst>();
			foreach (long entityId in entityIds)
			{
				XElement entity;
				string name;
				if (string.Equals(entityClassId, "FILE", StringComparison.OrdinalIgnoreCase))
				{
					entity = this.FindVersion(entityId).Item1;
					name = LastPart((string)entity.Attribute("path"));
				}
				else if (string.Equals(entityClassId, "CUSTENT", StringComparison.OrdinalIgnoreCase))
				{
					entity = this.CustEntElement(entityId);
					name = (string)entity.Attribute("name");
				}
				else
				{
					throw new VaultServiceException(1000, "This vault keeps no properties for entity class " + entityClassId + ".");
				}
				foreach (PropDef def in defs)
				{
					PropInst value = new PropInst();
					value.EntityId = entityId;
					value.PropDefId = def.Id;
					value.ValTyp = def.Typ;
					value.Val = Parse(def.Typ, this.PropertyText(entity, name, def.Id));
					result.Add(value);
				}
			}
			return result.ToArray();
		}

		// ---- links ----

		public Lnk[] LinksByParentIds(long[] parentIds, string[] entityClassIds)
		{
			return this.Meta.Elements("link")
				.Where(l => parentIds.Contains((long)l.Attribute("parentId")))
				.Where(l => entityClassIds == null || entityClassIds.Contains((string)l.Attribute("toEntClsId"), StringComparer.OrdinalIgnoreCase))
				.Select(ToLink)
				.ToArray();
		}

		public Lnk AddLink(long parentId, string toEntClsId, long toEntId, string name)
		{
			XElement element = this.Add(new XElement("link",
				new XAttribute("id", this.NextId()),
				new XAttribute("parentId", parentId),
				new XAttribute("toEntClsId", toEntClsId ?? ""),
				new XAttribute("toEntId", toEntId),
				new XAttribute("name", name ?? "")));
			this.Save();
			return ToLink(element);
		}

		private static Lnk ToLink(XElement element)
		{
			Lnk link = new Lnk();
			link.Id = (long)element.Attribute("id");
			link.ParentId = (long)element.Attribute("parentId");
			link.ToEntClsId = (string)element.Attribute("toEntClsId");
			link.ToEntId = (long)element.Attribute("toEntId");
			link.Name = (string)element.Attribute("name");
			return link;
		}

		// ---- categories and lifecycles ----

		public CatCfg CategoryConfiguration(long categoryId, string[] behaviorNames)
		{
			XElement category = this.ById("category", categoryId);
			if (category == null)
			{
				return null;
			}
			CatCfg config = new CatCfg();
			config.Id = categoryId;
			config.Name = (string)category.Attribute("name");
			config.BhvCfgArray = (behaviorNames ?? category.Elements("behavior").Select(b => (string)b.Attribute("kind")).Distinct().ToArray())
				.Select(kind =>
				{
					BhvCfg behaviors = new BhvCfg();
					behaviors.Name = kind;
					behaviors.BhvArray = category.Elements("behavior")
						.Where(b => string.Equals((string)b.Attribute("kind"), kind, StringComparison.OrdinalIgnoreCase))
						.Select(b =>
						{
							Bhv behavior = new Bhv();
							behavior.Id = (long)b.Attribute("id");
							behavior.Name = (string)b.Attribute("name");
							behavior.DisplayName = (string)b.Attribute("dispName") ?? behavior.Name;
							return behavior;
						}).ToArray();
					return behaviors;
				}).ToArray();
			return config;
		}

		public Cat[] Categories(string entityClassId)
		{
			return this.Meta.Elements("category")
				.Where(c => string.Equals((string)c.Attribute("entClass") ?? entityClassId, entityClassId, StringComparison.OrdinalIgnoreCase))
				.Select(c =>
				{
					Cat category = new Cat();
					category.Id = (long)c.Attribute("id");
					category.Name = (string)c.Attribute("name");
					category.SysName = (string)c.Attribute("sysName") ?? category.Name;
					return category;
				}).ToArray();
		}

		public LfCycDef[] LifeCycleDefinitions()
		{
			return this.Meta.Elements("lifeCycle").Select(d =>
			{
				LfCycDef definition = new LfCycDef();
				definition.Id = (long)d.Attribute("id");
				definition.SysName = (string)d.Attribute("sysName") ?? (string)d.Attribute("name");
				definition.Name = (string)d.Attribute("name") ?? definition.SysName;
				definition.DispName = (string)d.Attribute("dispName") ?? definition.Name;
				definition.StateArray = d.Elements("state").Select((s, i) =>
				{
					LfCycState state = new LfCycState();
					state.Id = (long)s.Attribute("id");
					state.LfCycDefId = definition.Id;
					state.Name = (string)s.Attribute("name");
					state.SysName = (string)s.Attribute("sysName") ?? state.Name;
					state.DispName = (string)s.Attribute("dispName") ?? state.Name;
					state.IsDflt = (bool?)s.Attribute("isDefault") ?? false;
					state.ReleasedState = (bool?)s.Attribute("released") ?? false;
					state.ObsoleteState = (bool?)s.Attribute("obsolete") ?? false;
					state.DispOrder = (int?)s.Attribute("order") ?? i;
					return state;
				}).ToArray();
				definition.TransArray = d.Elements("trans").Select(t =>
				{
					LfCycTrans transition = new LfCycTrans();
					transition.Id = (long)t.Attribute("id");
					transition.FromId = (long)t.Attribute("from");
					transition.ToId = (long)t.Attribute("to");
					return transition;
				}).ToArray();
				return definition;
			}).ToArray();
		}
	}
}

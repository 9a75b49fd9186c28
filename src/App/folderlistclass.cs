/*
 * Holds one folder record parsed from a JSON response: identity, attributes, links and type lists
 * as plain settable properties, plus optional child file and child folder lists. The constructor
 * sets nothing, so every reference property is null and ObjectCount is zero until something
 * assigns them. FolderListResponse2.LoadFolders fills the scalar fields, the type lists and
 * ProjectId, but leaves both child lists null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Collections;

namespace App
{
	#region folderlistclass
	/* json class */
	public sealed class Folder2
	{
		/// <summary>
		/// Holds the serialized JSON of this folder's own entry as LoadFolders writes it, not the
		/// whole response.
		/// </summary>
		private string rawJsonResponse;
		private string type;
		private string projectId;
		private string id;
		private string forgeType;
		private string name;
		private string displayName;
		private string createTime;
		private string createUserId;
		private string createUserName;
		private string lastModifiedTime;
		private string parentFolderId;
		/// <summary>
		/// The only numeric field; the loader reads it with GetValue&lt;int&gt; rather than as a
		/// string.
		/// </summary>
		private int objectCount;
		private string selfUrl;
		/// <summary>
		/// Untyped ArrayList taken as-is from the deserialized JSON, so callers must cast its
		/// elements.
		/// </summary>
		private ArrayList allowedTypes;
		private ArrayList visibleTypes;
		private string contentLink;
		/// <summary>
		/// Neither child list is created here, so callers must check for null before adding to it.
		/// </summary>
		private List<FileEntry> childItems;
		private List<Folder2> childFolders;
		public Folder2()
		{
		}
		public string RawJsonResponse
		{
			get
			{
				return this.rawJsonResponse;
			}
			set
			{
				this.rawJsonResponse = value;
			}
		}
		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}
		public string ProjectId
		{
			get
			{
				return this.projectId;
			}
			set
			{
				this.projectId = value;
			}
		}
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}
		public string ForgeType
		{
			get
			{
				return this.forgeType;
			}
			set
			{
				this.forgeType = value;
			}
		}
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		public string DisplayName
		{
			get
			{
				return this.displayName;
			}
			set
			{
				this.displayName = value;
			}
		}
		public string CreateTime
		{
			get
			{
				return this.createTime;
			}
			set
			{
				this.createTime = value;
			}
		}
		public string CreateUserId
		{
			get
			{
				return this.createUserId;
			}
			set
			{
				this.createUserId = value;
			}
		}
		public string CreateUserName
		{
			get
			{
				return this.createUserName;
			}
			set
			{
				this.createUserName = value;
			}
		}
		public string LastModifiedTime
		{
			get
			{
				return this.lastModifiedTime;
			}
			set
			{
				this.lastModifiedTime = value;
			}
		}
		public string ParentFolderId
		{
			get
			{
				return this.parentFolderId;
			}
			set
			{
				this.parentFolderId = value;
			}
		}
		public int ObjectCount
		{
			get
			{
				return this.objectCount;
			}
			set
			{
				this.objectCount = value;
			}
		}
		public string SelfUrl
		{
			get
			{
				return this.selfUrl;
			}
			set
			{
				this.selfUrl = value;
			}
		}
		public ArrayList AllowedTypes
		{
			get
			{
				return this.allowedTypes;
			}
			set
			{
				this.allowedTypes = value;
			}
		}
		public ArrayList VisibleTypes
		{
			get
			{
				return this.visibleTypes;
			}
			set
			{
				this.visibleTypes = value;
			}
		}
		public string ContentLink
		{
			get
			{
				return this.contentLink;
			}
			set
			{
				this.contentLink = value;
			}
		}
		public List<FileEntry> ChildItems
		{
			get
			{
				return this.childItems;
			}
			set
			{
				this.childItems = value;
			}
		}
		/// <summary>
		/// Files is an alias over ChildItems: both read and write the same childItems field, so
		/// setting one replaces the other.
		/// </summary>
		public List<FileEntry> Files { get => ChildItems; set => ChildItems = value; }
		/// <summary>
		/// Children forwards to ChildFolders in the same way, so both names share the childFolders
		/// field.
		/// </summary>
		public List<Folder2> Children { get => ChildFolders; set => ChildFolders = value; }
		public List<Folder2> ChildFolders
		{
			get
			{
				return this.childFolders;
			}
			set
			{
				this.childFolders = value;
			}
		}
	}
	#endregion
}

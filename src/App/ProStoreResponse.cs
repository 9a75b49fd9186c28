/*
 * Declares plain data holders named for folders, files, file versions, users and statuses. Each is
 * a sealed class of private fields behind get/set properties with lowercase, underscore-separated
 * names. The types nest into a graph: a FolderItem holds child FolderItem and FileItem arrays, a
 * FileItem holds a UserReference and a FileVersion array, and each FileVersion holds a UserSummary
 * and a ProstoreFile. No setter validates, copies or defaults anything, so unset references and
 * arrays stay null and unset numbers stay zero. The one computed member, FolderEntry.Label, hands
 * its entry to other classes to build its text.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace App
{
    /// <summary>
    /// Holds an id, a name and an active flag, all unchecked; is_active defaults to false, so a
    /// record whose flag was never set reads as inactive.
    /// </summary>
    internal sealed class StatusRecord
    {
        private long _id;

        private string _name;

        private bool _isActive;

        /// <summary>
        /// Property names keep lowercase underscore spelling such as is_active rather than C#
        /// casing, so renaming one changes the public member name every caller uses.
        /// </summary>
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool is_active
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }
    }
    /// <summary>
    /// Has the same three members as UserReference but is a separate type: FileVersion.created_by
    /// uses this one and FileItem.checked_out_by uses UserReference, so one cannot be assigned to
    /// the other without copying each field.
    /// </summary>
    internal sealed class UserSummary
    {
        private long _id;

        private string _login;

        private string _name;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string login
        {
            get
            {
                return _login;
            }
            set
            {
                _login = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
    /// <summary>
    /// Carries one file's metadata plus who has it checked out and its version list; nothing here
    /// links it to the FolderItem whose files array may contain it.
    /// </summary>
    internal sealed class FileItem
    {
        private long _id;

        private string _name;

        /// <summary>
        /// Non-nullable, unlike FolderItem.parent_id, so a file whose parent was never set reads as
        /// 0 rather than null.
        /// </summary>
        private long _parentId;

        /// <summary>
        /// A long, so sizes above int's limit of 2,147,483,647 bytes still fit; a
        /// 3,000,000,000-byte file would overflow an int but stores here unchanged.
        /// </summary>
        private long _size;

        private string _description;

        /// <summary>
        /// The three timestamps are nullable, so an absent value stays null instead of reading as
        /// DateTime.MinValue as FolderItem.updated_at does.
        /// </summary>
        private DateTime? _updatedAt;

        private DateTime? _createdAt;

        private DateTime? _checkedOutUntil;

        private string _nameWithPath;

        private bool _isPrivate;

        private bool _isTracked;

        /// <summary>
        /// Null whenever no checkout user was assigned; readers must check before touching its
        /// login or name.
        /// </summary>
        private UserReference _checkedOutBy;

        /// <summary>
        /// The setter stores the caller's array reference, not a copy, so later changes to that
        /// array's elements show through file_versions.
        /// </summary>
        private FileVersion[] _fileVersions;

        private long _legacyId;

        private bool _isDeleted;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public long parent_id
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }

        public long size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public string description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public DateTime? updated_at
        {
            get
            {
                return _updatedAt;
            }
            set
            {
                _updatedAt = value;
            }
        }

        public DateTime? created_at
        {
            get
            {
                return _createdAt;
            }
            set
            {
                _createdAt = value;
            }
        }

        public DateTime? checked_out_until
        {
            get
            {
                return _checkedOutUntil;
            }
            set
            {
                _checkedOutUntil = value;
            }
        }

        public string name_with_path
        {
            get
            {
                return _nameWithPath;
            }
            set
            {
                _nameWithPath = value;
            }
        }

        /// <summary>
        /// The @ prefix lets the keyword private serve as a property name; callers see the member
        /// as private, and its field is _isPrivate.
        /// </summary>
        public bool @private
        {
            get
            {
                return _isPrivate;
            }
            set
            {
                _isPrivate = value;
            }
        }

        public bool is_tracked
        {
            get
            {
                return _isTracked;
            }
            set
            {
                _isTracked = value;
            }
        }

        public UserReference checked_out_by
        {
            get
            {
                return _checkedOutBy;
            }
            set
            {
                _checkedOutBy = value;
            }
        }

        public FileVersion[] file_versions
        {
            get
            {
                return _fileVersions;
            }
            set
            {
                _fileVersions = value;
            }
        }

        public long legacy_id
        {
            get
            {
                return _legacyId;
            }
            set
            {
                _legacyId = value;
            }
        }

        public bool is_deleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }
    }
    /// <summary>
    /// Mirrors UserSummary member for member; the two stay separate types, so a change to one is
    /// not reflected in the other.
    /// </summary>
    internal sealed class UserReference
    {
        private long _id;

        private string _login;

        private string _name;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string login
        {
            get
            {
                return _login;
            }
            set
            {
                _login = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
    /// <summary>
    /// Has no id or name field, unlike FolderSummary; besides description, upload_uuid and path,
    /// its only text is the read-only Label.
    /// </summary>
    internal sealed class FolderEntry
    {
        private long _parentId;

        private bool _isTracked;

        private bool _explicitPermissions;

        private string _description;

        private string _uploadUuid;

        private string _path;

        public long parent_id
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }

        /// <summary>
        /// Has no setter and no backing field: each read passes this entry to FolderEntryLabel.Get,
        /// hands that result to SingletonHolder493.Get and returns what comes back, so the value is
        /// recomputed on every access rather than cached.
        /// </summary>
        public string Label
        {
            get
            {
                return SingletonHolder493.Get(FolderEntryLabel.Get(this));
            }
        }

        public bool is_tracked
        {
            get
            {
                return _isTracked;
            }
            set
            {
                _isTracked = value;
            }
        }

        public bool explicit_permissions
        {
            get
            {
                return _explicitPermissions;
            }
            set
            {
                _explicitPermissions = value;
            }
        }

        public string description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Kept as a string, not a Guid, so any text is accepted and no format check happens on
        /// assignment.
        /// </summary>
        public string upload_uuid
        {
            get
            {
                return _uploadUuid;
            }
            set
            {
                _uploadUuid = value;
            }
        }

        public string path
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }
    }
    /// <summary>
    /// One element of a FileItem's file_versions; file_id is a bare number, so nothing ties it to
    /// the FileItem whose array actually holds this version.
    /// </summary>
    internal sealed class FileVersion
    {
        private long _id;

        private string _notes;

        private string _url;

        private long _size;

        private DateTime? _createdAt;

        private UserSummary _createdBy;

        /// <summary>
        /// Stays 0 when unset, which is indistinguishable from an explicit zero.
        /// </summary>
        private long _number;

        private long _fileId;

        /// <summary>
        /// Null unless assigned; the nested ProstoreFile carries its own url, separate from this
        /// version's url, and nothing checks that they agree.
        /// </summary>
        private ProstoreFile _prostoreFile;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        public long size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public DateTime? created_at
        {
            get
            {
                return _createdAt;
            }
            set
            {
                _createdAt = value;
            }
        }

        public UserSummary created_by
        {
            get
            {
                return _createdBy;
            }
            set
            {
                _createdBy = value;
            }
        }

        public long number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        public long file_id
        {
            get
            {
                return _fileId;
            }
            set
            {
                _fileId = value;
            }
        }

        public ProstoreFile prostore_file
        {
            get
            {
                return _prostoreFile;
            }
            set
            {
                _prostoreFile = value;
            }
        }
    }
    /// <summary>
    /// Stores name and filename as two independent strings with no rule keeping them equal.
    /// </summary>
    internal sealed class ProstoreFile
    {
        private long _id;

        private string _name;

        private string _url;

        private string _filename;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        public string filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }
    }
    /// <summary>
    /// A recursive tree node: folders holds child FolderItem nodes and files holds FileItem leaves,
    /// so a whole hierarchy hangs from one root. Nothing stops a node appearing inside its own
    /// subtree, so a walk that follows folders without tracking visited nodes would loop on such
    /// data.
    /// </summary>
    internal sealed class FolderItem
    {
        private long _id;

        private string _name;

        /// <summary>
        /// Nullable here, unlike the other parent_id members, so a root can carry null, which stays
        /// distinct from an id of 0.
        /// </summary>
        private long? _parentId;

        private bool _isPrivate;

        /// <summary>
        /// Non-nullable, unlike FileItem's timestamps, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _updatedAt;

        private bool _isTracked;

        private string _nameWithPath;

        /// <summary>
        /// Null when unset; iterating it without a null check throws NullReferenceException, and
        /// the same holds for files.
        /// </summary>
        private FolderItem[] _folders;

        private FileItem[] _files;

        private bool _readOnly;

        private bool _isDeleted;

        private bool _isRecycleBin;

        /// <summary>
        /// A stored flag independent of the folders and files arrays; nothing keeps it in step with
        /// whether those arrays are null, empty or filled.
        /// </summary>
        private bool _hasChildren;

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public long? parent_id
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }

        public bool @private
        {
            get
            {
                return _isPrivate;
            }
            set
            {
                _isPrivate = value;
            }
        }

        public DateTime updated_at
        {
            get
            {
                return _updatedAt;
            }
            set
            {
                _updatedAt = value;
            }
        }

        public bool is_tracked
        {
            get
            {
                return _isTracked;
            }
            set
            {
                _isTracked = value;
            }
        }

        public string name_with_path
        {
            get
            {
                return _nameWithPath;
            }
            set
            {
                _nameWithPath = value;
            }
        }

        public FolderItem[] folders
        {
            get
            {
                return _folders;
            }
            set
            {
                _folders = value;
            }
        }

        public FileItem[] files
        {
            get
            {
                return _files;
            }
            set
            {
                _files = value;
            }
        }

        public bool read_only
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
            }
        }

        public bool is_deleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                _isDeleted = value;
            }
        }

        public bool is_recycle_bin
        {
            get
            {
                return _isRecycleBin;
            }
            set
            {
                _isRecycleBin = value;
            }
        }

        public bool has_children
        {
            get
            {
                return _hasChildren;
            }
            set
            {
                _hasChildren = value;
            }
        }
    }
    /// <summary>
    /// Shares parent_id, is_tracked and explicit_permissions with FolderEntry but carries a
    /// settable name where FolderEntry computes Label.
    /// </summary>
    internal sealed class FolderSummary
    {
        private long _parentId;

        private string _name;

        private bool _isTracked;

        private bool _explicitPermissions;

        public long parent_id
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool is_tracked
        {
            get
            {
                return _isTracked;
            }
            set
            {
                _isTracked = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a summary built without this flag reads as having no explicit
        /// permissions.
        /// </summary>
        public bool explicit_permissions
        {
            get
            {
                return _explicitPermissions;
            }
            set
            {
                _explicitPermissions = value;
            }
        }
    }
}

/*
 * Plain data classes describe records exchanged with a remote service: document paths, a recursive
 * folder tree, folders, files, comments, attachment pages and permissions. Each class is a data
 * contract, so a DataContract serializer reads and writes only the members marked DataMember, and
 * writes them alphabetically by member name because no Order is set. On deserialization, values
 * arrive through the property setters, and serialization reads them back through the getters. No
 * class validates or converts anything, so timestamps stay as raw strings and members missing from
 * the input keep their type defaults. The classes share no state and need no call order.
 */
namespace Talnelia.Bim360.Field
{
    /// <summary>
    /// Only the five DataMember properties below are serialized, each under its exact property
    /// name, so renaming a property changes the wire name and breaks matching with existing
    /// payloads.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class DocumentPath
    {
        int _count;
        /// <summary>
        /// Declared as long rather than int so that sizes above 2,147,483,647 bytes do not overflow
        /// during deserialization.
        /// </summary>
        long _dir_size;
        string _folder_id;
        string _parent_folder_id;
        string _path;

        /// <summary>
        /// Members are optional by default, so a payload without count leaves it at 0, which cannot
        /// be told apart from an explicit zero.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public long dir_size
        {
            get
            {
                return this._dir_size;
            }
            set
            {
                this._dir_size = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string folder_id
        {
            get
            {
                return this._folder_id;
            }
            set
            {
                this._folder_id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string parent_folder_id
        {
            get
            {
                return this._parent_folder_id;
            }
            set
            {
                this._parent_folder_id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }
    }

    /// <summary>
    /// Nests recursively, because each node can hold child nodes of its own type in folders, so a
    /// whole tree deserializes in one pass.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class FolderHierarchy
    {
        string _id;
        string _name;
        int _child_count;
        int _document_count;
        string _thumbnail_document_id;
        /// <summary>
        /// This is a public field rather than a property, but DataMember makes the serializer
        /// handle it the same way, under the name folders. If the member is absent, it stays null
        /// rather than becoming an empty array, so code walking the tree must check for null before
        /// iterating. No code here ties its length to child_count, so the two can disagree.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public FolderHierarchy[] folders;
        [System.Runtime.Serialization.DataMember]
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        /// <summary>
        /// These counts are stored exactly as received and are never recomputed from folders.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int child_count
        {
            get
            {
                return this._child_count;
            }
            set
            {
                this._child_count = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public int document_count
        {
            get
            {
                return this._document_count;
            }
            set
            {
                this._document_count = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string thumbnail_document_id
        {
            get
            {
                return this._thumbnail_document_id;
            }
            set
            {
                this._thumbnail_document_id = value;
            }
        }
    }

    /// <summary>
    /// The minimal folder record has only an identifier and a path string, and no link to
    /// FolderHierarchy or DocumentPath.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class Folder
    {
        string _id;
        string _path;
        [System.Runtime.Serialization.DataMember]
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }
    }

    /// <summary>
    /// The widest record here mirrors a file entry with metadata, revision and image details.
    /// Everything is plain storage except ResolvedPath, which derives a value from name and
    /// fmod_date.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class File
    {
        string _caption;
        string _composite_image_names;
        string _content_type;
        string _created_at;
        string _document_id;
        string _deleted_at;
        string _fcreate_date;
        string _name;
        string _fmod_date;
        /// <summary>
        /// Nullable here, unlike _size or _revision_count, so an absent or null value stays null
        /// instead of collapsing to 0. The same applies to _num_pages and _width.
        /// </summary>
        int? _height;
        string _id;
        string[] _locations;
        int? _num_pages;
        string _object_type;
        string _parent_id;
        bool _pending;
        string _project_id;
        int _revision_count;
        int _revision_position;
        string _path;
        string _filename;
        /// <summary>
        /// Declared as long so that files larger than 2 GB are represented without overflow, in the
        /// same way as DocumentPath.dir_size.
        /// </summary>
        long _size;
        string _tags;
        string _thumb_image_name;
        string _updated_at;
        string _vela_viewer_image_names;
        /// <summary>
        /// A jagged array, so each inner array can have its own length. Nothing here checks the
        /// inner lengths, and both the outer array and any inner array may be null.
        /// </summary>
        int[][] _vela_viewer_image_sizes;
        int? _width;
        string _photo_taken_at;
        string _base_revision_id;
        string _physical_filename;
        string _physical_path;
        string _folder_id;
        /// <summary>
        /// Joins name and fmod_date with an underscore when name is non-empty; otherwise it returns
        /// fmod_date alone. For example, name "plan.pdf" with fmod_date "X" gives "plan.pdf_X", and
        /// name "" with fmod_date "X" gives "X". A null fmod_date concatenates as empty, so
        /// "plan.pdf" alone gives "plan.pdf_", and both null give "". It has no DataMember
        /// attribute and no setter, so the serializer neither writes it nor fills it, and it is
        /// recomputed on every read.
        /// </summary>
        public string ResolvedPath { get { return ((this.name ?? "") != "" ? this.name + '_' : "") + this.fmod_date; } }
        #region Properties
        [System.Runtime.Serialization.DataMember]
        public string caption
        {
            get
            {
                return this._caption;
            }
            set
            {
                this._caption = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string composite_image_names
        {
            get
            {
                return this._composite_image_names;
            }
            set
            {
                this._composite_image_names = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string content_type
        {
            get
            {
                return this._content_type;
            }
            set
            {
                this._content_type = value;
            }
        }
        /// <summary>
        /// Timestamps such as created_at, deleted_at and updated_at are kept as unparsed strings,
        /// so any ordering or comparison on them is textual unless the caller parses them first.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string created_at
        {
            get
            {
                return this._created_at;
            }
            set
            {
                this._created_at = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string document_id
        {
            get
            {
                return this._document_id;
            }
            set
            {
                this._document_id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string deleted_at
        {
            get
            {
                return this._deleted_at;
            }
            set
            {
                this._deleted_at = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string fcreate_date
        {
            get
            {
                return this._fcreate_date;
            }
            set
            {
                this._fcreate_date = value;
            }
        }
        /// <summary>
        /// name feeds ResolvedPath, so changing how it is populated also changes the derived path.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string fmod_date
        {
            get
            {
                return this._fmod_date;
            }
            set
            {
                this._fmod_date = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public int? height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        /// <summary>
        /// An absent member leaves this null rather than an empty array.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string[] locations
        {
            get
            {
                return this._locations;
            }
            set
            {
                this._locations = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public int? num_pages
        {
            get
            {
                return this._num_pages;
            }
            set
            {
                this._num_pages = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string object_type
        {
            get
            {
                return this._object_type;
            }
            set
            {
                this._object_type = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string parent_id
        {
            get
            {
                return this._parent_id;
            }
            set
            {
                this._parent_id = value;
            }
        }
        /// <summary>
        /// A non-nullable bool, so a payload lacking pending deserializes as false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool pending
        {
            get
            {
                return this._pending;
            }
            set
            {
                this._pending = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string project_id
        {
            get
            {
                return this._project_id;
            }
            set
            {
                this._project_id = value;
            }
        }
        /// <summary>
        /// Stored as plain ints with no check that revision_position falls within revision_count.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int revision_count
        {
            get
            {
                return this._revision_count;
            }
            set
            {
                this._revision_count = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public int revision_position
        {
            get
            {
                return this._revision_position;
            }
            set
            {
                this._revision_position = value;
            }
        }
        /// <summary>
        /// path, physical_path and ResolvedPath are independent values; setting one does not update
        /// the others.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string filename
        {
            get
            {
                return this._filename;
            }
            set
            {
                this._filename = value;
            }
        }
        /// <summary>
        /// The setter accepts any long, including negative values, because nothing validates the
        /// size.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long size
        {
            get
            {
                return this._size;
            }
            set
            {
                this._size = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string tags
        {
            get
            {
                return this._tags;
            }
            set
            {
                this._tags = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string thumb_image_name
        {
            get
            {
                return this._thumb_image_name;
            }
            set
            {
                this._thumb_image_name = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string updated_at
        {
            get
            {
                return this._updated_at;
            }
            set
            {
                this._updated_at = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string vela_viewer_image_names
        {
            get
            {
                return this._vela_viewer_image_names;
            }
            set
            {
                this._vela_viewer_image_names = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int[][] vela_viewer_image_sizes
        {
            get
            {
                return this._vela_viewer_image_sizes;
            }
            set
            {
                this._vela_viewer_image_sizes = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int? width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string photo_taken_at
        {
            get
            {
                return this._photo_taken_at;
            }
            set
            {
                this._photo_taken_at = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string base_revision_id
        {
            get
            {
                return this._base_revision_id;
            }
            set
            {
                this._base_revision_id = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string physical_filename
        {
            get
            {
                return this._physical_filename;
            }
            set
            {
                this._physical_filename = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string physical_path
        {
            get
            {
                return this._physical_path;
            }
            set
            {
                this._physical_path = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string folder_id
        {
            get
            {
                return this._folder_id;
            }
            set
            {
                this._folder_id = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// A comment record made of five strings, including the author reference in created_by, with
    /// timestamps kept as raw text like those in File.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class Comment
    {
        string _created_at;
        string _created_by;
        string _id;
        string _text;
        string _updated_at;

        [System.Runtime.Serialization.DataMember]
        public string created_at
        {
            get
            {
                return this._created_at;
            }
            set
            {
                this._created_at = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string created_by
        {
            get
            {
                return this._created_by;
            }
            set
            {
                this._created_by = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string updated_at
        {
            get
            {
                return this._updated_at;
            }
            set
            {
                this._updated_at = value;
            }
        }
    }

    /// <summary>
    /// Pairs a page number with a URL. The url value can be set either through its DataMember
    /// property or through ApplyUrl.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class AttachmentComposite
    {
        /// <summary>
        /// The initializer matches the int default, so instances built by a constructor and
        /// instances created by the serializer, which skips initializers, both start at page 0.
        /// </summary>
        int _page = 0;
        string _url;

        [System.Runtime.Serialization.DataMember]
        public int page
        {
            get
            {
                return this._page;
            }
            set
            {
                this._page = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }

        /// <summary>
        /// Writes the backing field directly, with the same effect as the url setter, and performs
        /// no check on the value, so null or empty strings are stored as given.
        /// </summary>
        public void ApplyUrl(string value)
        {
            this._url = value;
        }
    }

    /// <summary>
    /// Holds a permission string and the realm it applies to, both stored exactly as received with
    /// no interpretation.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class Permission
    {
        string _permission;
        string _realm;

        /// <summary>
        /// The property shares its name with the class's only other string field pattern, so the
        /// serialized member is named permission, the same as the class.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string permission
        {
            get
            {
                return this._permission;
            }
            set
            {
                this._permission = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string realm
        {
            get
            {
                return this._realm;
            }
            set
            {
                this._realm = value;
            }
        }
    }
}

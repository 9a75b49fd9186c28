/*
 * Holds one location as a data contract: id, identifier, name, path, full_path and a deleted
 * value. Each sits behind a DataMember property whose name is its serialized name, and the
 * serializer sets it through the setter.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class Location
    {
        /// <summary>
        /// deleted is an int, not a bool, so the serialized value must be numeric; what a nonzero
        /// value means is left to callers.
        /// </summary>
        int _deleted;
        [DataMember]
        public int deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        string _fullPath;
        [DataMember]
        public string full_path
        {
            get
            {
                return _fullPath;
            }
            set
            {
                _fullPath = value;
            }
        }
        string _id;
        [DataMember]
        public string id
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
        /// <summary>
        /// identifier and id are separate members, and path and full_path are likewise two separate
        /// strings that nothing here relates.
        /// </summary>
        string _identifier;
        [DataMember]
        public string identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
            }
        }
        string _name;
        [DataMember]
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
        string _path;
        [DataMember]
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
}

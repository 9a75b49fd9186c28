/*
 * Holds one issue type as a data contract with id, name, category_name and full_path strings, each
 * behind a DataMember property whose name is its serialized name.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class IssueType
    {
        string _categoryName;
        [DataMember]
        public string category_name
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }
        /// <summary>
        /// full_path is kept apart from name and category_name; nothing here builds one from the
        /// others or checks that they agree.
        /// </summary>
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
    }
}

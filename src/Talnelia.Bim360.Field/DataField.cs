/*
 * Holds one named field as a data contract: an id, a name, a display type and a value, all strings
 * behind DataMember properties whose names are the serialized names.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class DataField
    {
        string _displayType;
        [DataMember]
        public string display_type
        {
            get
            {
                return _displayType;
            }
            set
            {
                _displayType = value;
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
        /// <summary>
        /// Stored as text whatever display_type says; nothing here relates the two.
        /// </summary>
        string _value;
        [DataMember]
        public string value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}

/*
 * Holds one company record as a data contract, with plain string details, a nested Address and an
 * array of CustomFieldValue entries. Every property wraps a private backing field and carries
 * DataMember with no name, so the property name is the serialized name, and renaming a property
 * changes what the serializer reads and writes. The serializer fills the object through the
 * setters, so removing a setter would stop that member from being read. Nothing here checks or
 * converts the values.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class Company
    {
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
        string _ctype;
        [DataMember]
        public string ctype
        {
            get
            {
                return _ctype;
            }
            set
            {
                _ctype = value;
            }
        }
        string _category;
        [DataMember]
        public string category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }
        string _description;
        [DataMember]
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
        /// Stored as a string, so any formatting or leading zeros in the data are kept as given.
        /// </summary>
        string _dunsNo;
        [DataMember]
        public string duns_no
        {
            get
            {
                return _dunsNo;
            }
            set
            {
                _dunsNo = value;
            }
        }
        string _einNo;
        [DataMember]
        public string ein_no
        {
            get
            {
                return _einNo;
            }
            set
            {
                _einNo = value;
            }
        }
        string _url;
        [DataMember]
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
        string _telephone;
        [DataMember]
        public string telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                _telephone = value;
            }
        }
        string _fax;
        [DataMember]
        public string fax
        {
            get
            {
                return _fax;
            }
            set
            {
                _fax = value;
            }
        }
        /// <summary>
        /// Stays null when the serialized data carries no address, so callers must check it before
        /// calling ToDelimitedRow.
        /// </summary>
        Address _address;
        [DataMember]
        public Address address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }
        /// <summary>
        /// May be null rather than empty when the member is absent. The container_id and
        /// container_type on each entry are not matched against this company's id here.
        /// </summary>
        CustomFieldValue[] _customFields;
        [DataMember]
        public CustomFieldValue[] custom_fields
        {
            get
            {
                return _customFields;
            }
            set
            {
                _customFields = value;
            }
        }
    }
}

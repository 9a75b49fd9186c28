/*
 * Holds one custom field value as a data contract, linking a value to a definition id and to a
 * container given by id and type. All seven members are strings behind properties marked
 * DataMember, so the property names are the serialized names and the serializer sets them through
 * the setters.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class CustomFieldValue
    {
        string _customFieldValueId;
        [DataMember]
        public string custom_field_value_id
        {
            get
            {
                return _customFieldValueId;
            }
            set
            {
                _customFieldValueId = value;
            }
        }
        string _customFieldDefinitionId;
        [DataMember]
        public string custom_field_definition_id
        {
            get
            {
                return _customFieldDefinitionId;
            }
            set
            {
                _customFieldDefinitionId = value;
            }
        }
        string _containerId;
        [DataMember]
        public string container_id
        {
            get
            {
                return _containerId;
            }
            set
            {
                _containerId = value;
            }
        }
        string _containerType;
        [DataMember]
        public string container_type
        {
            get
            {
                return _containerType;
            }
            set
            {
                _containerType = value;
            }
        }
        /// <summary>
        /// Kept as raw text whatever kind of field it belongs to; any conversion is left to
        /// callers.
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
        /// <summary>
        /// Timestamps stay unparsed strings here, so callers must parse them before ordering or
        /// comparing; updated_at is handled the same way.
        /// </summary>
        string _createdAt;
        [DataMember]
        public string created_at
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
        string _updatedAt;
        [DataMember]
        public string updated_at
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
    }
}

/*
 * Maps the AsiteAPIExceptionThrown error body and formats it as a multi-line text block. The code
 * comes from an XML attribute, and the message and description come from child elements.
 */
using System.Xml.Serialization;

namespace Talnelia.Asite.Dto.Validation
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("AsiteAPIExceptionThrown", IsNullable = false)]
    public class APIError
    {
        public string ERROR_MESSAGE
        {
            get;
            set;
        }

        public string ERROR_DESCRIPTION
        {
            get;
            set;
        }

        /// <summary>
        /// Read from an attribute, not a child element. When the attribute is absent the code stays
        /// 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ERROR_CODE
        {
            get;
            set;
        }
    
        public override string ToString()
        {
            // Slots 2 and 4 start empty and are then overwritten. string.Concat treats a null
            // entry as empty, so a missing message or description leaves only its label.
            var apiErrorString = new string[] { $"{{ APIError: \nERROR_CODE:{ERROR_CODE}", "\nERROR_MESSAGE:", "", "\nERROR_DESCRIPTION:", "", "\n}" };
            apiErrorString[2] = ERROR_MESSAGE;
            apiErrorString[4] = ERROR_DESCRIPTION ;
            return string.Concat(apiErrorString);
        }
    }
}

/*
 * Deserialization target for an asiteDataList response that lists documents. It inherits the error
 * fields and HasError check, and collects repeated URI and documentVO elements; each documentVO
 * becomes an AsiteDocument.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Talnelia.Asite.Dto.APIResponse;

namespace Talnelia.Asite.Dto.Document
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "asiteDataList", IsNullable = false)]
    public class DocumentListsResponse : DataListResponseBase
    {
        public DocumentListsResponse() {
        }

        [System.Xml.Serialization.XmlElementAttribute("URI")]
        public string[] URI {
            get;
            set;
        }

        /// <summary>
        /// Each documentVO child is added to this list in document order.
        /// </summary>
        [XmlElement("documentVO")]
        public List<AsiteDocument> documentVO { get; set; }

    }
}

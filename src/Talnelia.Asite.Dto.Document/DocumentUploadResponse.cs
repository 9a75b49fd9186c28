/*
 * Deserialization target for the upload_info XML returned after a document upload. It holds the
 * status, the new document and revision ids, a link and an error message, all as plain strings.
 */
using System.Xml.Serialization;

namespace Talnelia.Asite.Dto.Document
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "upload_info", IsNullable = false)]
    public class DocumentUploadResponse
    {
        public DocumentUploadResponse() {
        }

        public string upload_status {
            get;
            set;
        }
        
        public string RevisionId {
            get;
            set;
        }
        
        public string DocumentId {
            get;
            set;
        }

        public string document_link {
            get;
            set;
        }

        public string error_message {
            get;
            set;
        }
    }
}

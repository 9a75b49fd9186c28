/*
 * XML-serializable classes for one document entry in a document list, plus a nested class for
 * check-out details. AsiteDocument has no root attribute of its own. DocumentListsResponse reads
 * it from each documentVO element. Most members map to child elements by property name. The last
 * three members of AsiteDocument map to XML attributes of the entry element instead.
 */
using System.Xml.Serialization;
using Talnelia.Util.Logging;
using Talnelia.Asite.Dto.APIResponse;

namespace Talnelia.Asite.Dto.Document
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AsiteDocument
    {

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create each entry before
        /// filling its members.
        /// </summary>
        public AsiteDocument() {
        }

        /// <summary>
        /// Filled from a DmCheckOutVO child element. It stays null when that element is absent.
        /// </summary>
        public asiteDataListDocumentVODmCheckOutVO DmCheckOutVO {
            get;
            set;
        }
        
        public string DocRef {
            get;
            set;
        }
        
        public string DocStatus {
            get;
            set;
        }
        
        public string DocTitle {
            get;
            set;
        }
        
        public string DocumentId {
            get;
            set;
        }
        
        public string DocumentTypeId {
            get;
            set;
        }
        
        public string FileName {
            get;
            set;
        }
        
        public string FileNameDisplay {
            get;
            set;
        }
        
        /// <summary>
        /// Each repeated FileSize element becomes one entry of this array. With XmlElement the
        /// entries are flat siblings, with no wrapping container element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FileSize")]
        public string[] FileSize {
            get;
            set;
        }
        
        public string FileType {
            get;
            set;
        }
        
        public string FolderId {
            get;
            set;
        }
        
        public string FolderPath {
            get;
            set;
        }
        
        /// <summary>
        /// Int and bool members must parse as XML numbers or booleans (true, false, 1, 0). Any
        /// other text makes deserialization fail, while string members accept any text.
        /// </summary>
        public int FolderPermissionValue {
            get;
            set;
        }
        
        public bool HasZipfile {
            get;
            set;
        }
        
        public bool IsFolderPublic {
            get;
            set;
        }

        public bool IsLink {
            get;
            set;
        }
        
        public bool IsLocked {
            get;
            set;
        }
        
        public int IssNo {
            get;
            set;
        }
                
        public string PublishedDate {
            get;
            set;
        }
        
        public string PublisherName {
            get;
            set;
        }
        
        public string PublisherOrg {
            get;
            set;
        }
        
        public string PurposeOfIssue {
            get;
            set;
        }
        
        public string RevNo {
            get;
            set;
        }
        
        public string RevisionId {
            get;
            set;
        }
        
        /// <summary>
        /// Each URI element becomes one array entry, in document order, just as with FileSize.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("URI")]
        public string[] URI {
            get;
            set;
        }
        
        public string UserId {
            get;
            set;
        }
        
        public bool isLatestRevCheckOut {
            get;
            set;
        }
        
        public bool isRevCheckOut {
            get;
            set;
        }

        public string publisherUserId {
            get;
            set;
        }

        /// <summary>
        /// Each ItemsElementName element's text must match a member name of ItemsChoiceType, or
        /// deserialization fails.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        public ItemsChoiceType[] ItemsElementName
        {
            get;
            set;
        }

        /// <summary>
        /// Read from an attribute on the entry element, not from a child element. Moving it to a
        /// child element in the XML would leave it null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CheckoutStatus {
            get;
            set;
        }
        
        /// <summary>
        /// Kept as a string even though its name suggests a flag, so the attribute's raw text is
        /// stored without boolean parsing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isPrivate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocActive {
            get;
            set;
        }

        
    }
    
    /// <summary>
    /// Maps the DmCheckOutVO element. It needs the same parameterless constructor so XmlSerializer
    /// can create it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class asiteDataListDocumentVODmCheckOutVO
    {
        public asiteDataListDocumentVODmCheckOutVO() {
        }

        public string checkoutUserId {
            get;
            set;
        }
        
        public string checkoutUserName {
            get;
            set;
        }
        
        public string checkoutOrgname {
            get;
            set;
        }
        
        public string dateCheckedOut {
            get;
            set;
        }
        
        /// <summary>
        /// Like the other bool members, the text must be an XML boolean for deserialization to
        /// succeed.
        /// </summary>
        public bool checkoutSuccess {
            get;
            set;
        }
    }
}

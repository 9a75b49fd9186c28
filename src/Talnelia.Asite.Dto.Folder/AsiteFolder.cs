/*
 * Models a folder tree for XML deserialization. A response rooted at an asiteDataList element
 * holds one folderVO element as its root folder. Each folder's own folderVO child elements fill
 * its Folders list, so nesting in the XML becomes nesting of AsiteFolder objects.
 */
using Talnelia.Asite.Dto.APIResponse;
using System.Collections.Generic;
using System.Xml.Serialization;
using Talnelia.Asite.Dto.Workspace;

namespace Talnelia.Asite.Dto.Folder
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("folderVO")]
    public class AsiteFolder : DataListResponseBase
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public AsiteFolder() {
        }

        public string FolderName {
            get;
            set;
        }
        
        public string FolderID {
            get;
            set;
        }
        
        public string ParentFolderID {
            get;
            set;
        }

        public bool IsMappedWithWorkset
        {
            get;
            set;
        }

        public int permissionId
        {
            get;
            set;
        }

        public bool IsActive 
        {
            get;
            set;
        }

        /// <summary>
        /// Each repeated URI element becomes one array entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("URI")]
        public string[] URI {
            get;
            set;
        }

        public string SyncFolderPath {
            get;
            set;
        }

        public AsiteDBConnectionDetails AsiteDBConnectionDetails {
            get;
            set;
        }

        /// <summary>
        /// Using the same element name as the class root lets folders nest to any depth.
        /// </summary>
        [XmlElement("folderVO")]
        public List<AsiteFolder> Folders { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "asiteDataList", IsNullable = false)]
    public class FolderListResponse : DataListResponseBase
    {
        /// <summary>
        /// Top of the tree; deeper folders are reached through its Folders list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("folderVO")]
        public AsiteFolder RootFolder { get; set; }
    }
}

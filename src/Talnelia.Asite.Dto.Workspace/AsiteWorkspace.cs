/*
 * XML classes for the workspace list response. WorkspaceListResponse, rooted at asiteDataList,
 * inherits the error fields and turns each workspaceVO element into an AsiteWorkspace.
 * AsiteWorkspace maps child elements by property name, keeps URI elements as a flat array and
 * reads BIM from an attribute. Most fields stay as raw strings, but counts, flags and the two
 * project SQL dates are typed, so their text must parse as those types.
 */
using Talnelia.Asite.Dto.APIResponse;
using System;
using System.Xml.Serialization;

namespace Talnelia.Asite.Dto.Workspace
{
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AsiteWorkspace {
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create each workspace
        /// entry.
        /// </summary>
        public AsiteWorkspace() {
        }
        
        public string Workspace_Id {
            get;
            set;
        }
        
        public string Workspace_Name {
            get;
            set;
        }
        
        public string Installed_Application {
            get;
            set;
        }
        
        public string Client {
            get;
            set;
        }
        
        public string Workspace_Status {
            get;
            set;
        }
        
        public string Workspace_Subscription {
            get;
            set;
        }
        
        /// <summary>
        /// Kept as raw text; nothing here parses it as a date.
        /// </summary>
        public string Start_Date {
            get;
            set;
        }
        
        public bool IsUserSubscribed {
            get;
            set;
        }
        
        public bool IsSubscriptionBased {
            get;
            set;
        }
        
        public string userSubscriptionType {
            get;
            set;
        }
        
        /// <summary>
        /// Each URI element becomes one array entry, with no wrapping container element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("URI")]
        public string[] URI {
            get;
            set;
        }
        
        public string clientOrgID {
            get;
            set;
        }
        
        /// <summary>
        /// Stored as an unsigned 64-bit number rather than a date type. Negative or non-numeric
        /// text fails deserialization, and nothing here converts the number to a date.
        /// </summary>
        public ulong projStartSQLDate {
            get;
            set;
        }
        
        public ulong projFinishSQLDate {
            get;
            set;
        }
        
        /// <summary>
        /// The unread and overdue counts are ints, so an empty or non-numeric element fails
        /// deserialization.
        /// </summary>
        public int numUnreadDocs {
            get;
            set;
        }
        
        public int numUnreadForms {
            get;
            set;
        }
        
        public int numUnreadComments {
            get;
            set;
        }
        
        public string logo_notes {
            get;
            set;
        }
        
        public string space_type_id {
            get;
            set;
        }
        
        public string p_space_type_id {
            get;
            set;
        }
        
        public string defaultViewerID {
            get;
            set;
        }
        
        public string defaultViewerName {
            get;
            set;
        }
        
        public string shortSpaceTypeName {
            get;
            set;
        }
        
        public bool projectFavFlag {
            get;
            set;
        }

        public bool canAccessWithoutSubscription {
            get;
            set;
        }
        public bool demoOrganization {
            get;
            set;
        }
        public string apdFolderId {
            get;
            set;
        }
        public string dataCenterId {
            get;
            set;
        }
        public bool isAkamaiAccelerationON {
            get;
            set;
        }
        public string workspaceTypeId {
            get;
            set;
        }
        public string templateProjectId {
            get;
            set;
        }
        public string collabUrl {
            get;
            set;
        }
        public string adoddleUrl {
            get;
            set;
        }
        public int numOverdueActionForms {
            get;
            set;
        }

        public string cdnType {
            get;
            set;
        }

        /// <summary>
        /// Filled from a nested AsiteDBConnectionDetails child element. It stays null when that
        /// element is absent.
        /// </summary>
        public AsiteDBConnectionDetails AsiteDBConnectionDetails {
            get;
            set;
        }

        /// <summary>
        /// Read from a BIM attribute on the workspaceVO element. When the attribute is absent the
        /// value stays false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("BIM")]
        public bool BIM {
            get;
            set;
        }
    }
        
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "asiteDataList", IsNullable = false)]
    public class WorkspaceListResponse : DataListResponseBase
    {
        /// <summary>
        /// Each workspaceVO child becomes one array entry. The element name is set here, so
        /// renaming the property does not change which XML elements are read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("workspaceVO")]
        public AsiteWorkspace[] Workspaces
        {
            get;
            set;
        }
    }
}

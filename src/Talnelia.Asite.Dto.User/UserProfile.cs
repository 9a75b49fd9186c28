/*
 * XML-serializable profile of the signed-in user, read from a UserProfile root element with no
 * namespace. AsiteSession passes UserID to its base client and searches URI for the profile
 * details address.
 */
namespace Talnelia.Asite.Dto.User 
{ 
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("UserProfile", Namespace="", IsNullable=false)]
    public class UserProfile {
        
        public string UserID {
            get;
            set;
        }
        
        public string User_emailid {
            get;
            set;
        }
        
        public string User_FName {
            get;
            set;
        }
        
        public string User_Name {
            get;
            set;
        }
        
        public string User_Screenname {
            get;
            set;
        }
        
        public string Organisation {
            get;
            set;
        }
        
        public string OrganisationId {
            get;
            set;
        }
        
        public string Sessionid {
            get;
            set;
        }

        /// <summary>
        /// Typed as int, so non-numeric text here fails deserialization. eGRNTimeoutDuration below
        /// is a string and keeps whatever text it receives.
        /// </summary>
        public int SessionTimeoutDuration
        {
            get;
            set;
        }
    
        
        public string UserSubscriptionId {
            get;
            set;
        }

        public string subscriptionPlanId {
            get;
            set;
        }

        public string eGRNTimeoutDuration {
            get;
            set;
        }

        public string language {
            get;
            set;
        }

        /// <summary>
        /// Repeated URI elements form this flat array. AsiteSession scans it in this order and
        /// takes the first entry that contains the profile details fragment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("URI")]
        public string[] URI {
            get;
            set;
        }

        public string UserImageName {
            get;
            set;
        }
    }
}

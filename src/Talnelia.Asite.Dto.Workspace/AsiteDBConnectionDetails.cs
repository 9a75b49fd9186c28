namespace Talnelia.Asite.Dto.Workspace
{
    // Where the synchronised site of an Asite workspace or folder lives.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AsiteDBConnectionDetails
    {
        public string SiteURL
        {
            get;
            set;
        }
    }
}

namespace Talnelia.Asite.Dto.Document
{
    // Names of the optional elements of a documentVO that the list says it carries.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        DocumentId,
        FileName,
        RevisionId,
        URI,
    }
}

namespace Talnelia.Asite.Dto.Document
{
    /// <summary>
    /// Dto containing properties to be sent to AsiteDocument service for uploading containg basic data to be filled by user on AsiteDocument UI
    /// </summary>
    public class DocumentUploadPropertiesDto
    {
        /// <summary>
        /// Gets or Sets Filled or empty document refernce
        /// </summary>
        public string DocumentReference { get; set; }

        /// <summary>
        /// Gets or Sets revision mumber
        /// </summary>
        public string RevisionNumber { get; set; }

        /// <summary>
        /// Gets or Sets file document title
        /// </summary>
        public string DocTitle { get; set; }

        /// <summary>
        /// Gets or Sets Revision note;
        /// </summary>
        public string RevisionNotes { get; set; }

        /// <summary>
        /// Gets or Sets notes weather the document is private or public
        /// </summary>
        public bool IsPrivate { get; set; }
    }
}

/*
 * Shared base for asiteDataList XML responses. It holds the error fields the API may return, and
 * from them gives an error flag and a printable summary.
 */
using System.Xml.Serialization;

namespace Talnelia.Asite.Dto.APIResponse
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "asiteDataList", IsNullable = false)]
    public abstract class DataListResponseBase
    {
        public string errorCode
        {
            get;
            set;
        }

        public string errorMessage
        {
            get;
            set;
        }

        public string errorDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Only errorCode decides this: a response with a message but a null, empty or whitespace
        /// code reports no error.
        /// </summary>
        public virtual bool HasError 
        { 
            get
            {
                return string.IsNullOrWhiteSpace(errorCode) == false;
            }
        }

        public virtual string ErrorString
        {
            get
            {
                // Doubled braces print as literal braces. Because the string is verbatim, its line
                // breaks and leading spaces appear in the output.
                return 
                $@"{{ errorMessage : {errorMessage}
                       errorDescription : {errorDescription}
                       errorCode : {errorCode} }}";
            }
        }
    }
}

/*
 * Carries the single count documents_deleted from a folder-delete response; it stays 0 when that
 * member is absent.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class DeleteFolderResponse
    {
        int _documentsDeleted;
        [DataMember]
        public int documents_deleted
        {
            get
            {
                return _documentsDeleted;
            }
            set
            {
                _documentsDeleted = value;
            }
        }
    }
}

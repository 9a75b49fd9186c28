/*
 * Wraps one File object under the serialized member name document.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class FileMetadata
    {
        [DataMember]
        public File document;
    }
}

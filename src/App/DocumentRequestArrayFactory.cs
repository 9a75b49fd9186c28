/*
 * Allocates an IDMessageRequestParentChildMultiple array of the given length, every slot null.
 */
using Talnelia.Viewpoint.Soap.DocumentService;

namespace App
{
    internal sealed class DocumentRequestArrayFactory
    {
        internal static IDMessageRequestParentChildMultiple[] CreateArray(int length)
        {
            // A negative length throws OverflowException.
            return new IDMessageRequestParentChildMultiple[length];
        }
    }
}

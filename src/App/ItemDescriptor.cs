using System.Runtime.InteropServices;

namespace App
{
    // Out value of IDescriptorProvider.GetDescriptor.
    [StructLayout(LayoutKind.Sequential)]
    internal struct ItemDescriptor
    {
    }
}

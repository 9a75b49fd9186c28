using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    internal sealed class SourceFileInfo
    {
        public string FileName        { get; set; }
        public string VersionIdentifier { get; set; }
        public object Source         { get; set; }
    }
}

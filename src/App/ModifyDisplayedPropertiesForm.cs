/*
 * Holds four stored values for a source file, and the alias properties read and write that same
 * storage.
 */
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
        public string Id             { get; set; }

        public string Name           { get { return FileName; } set { FileName = value; } }
        /// <summary>
        /// Checksum and Version share VersionIdentifier, so setting either one changes both.
        /// FullPath and Tag likewise share Source.
        /// </summary>
        public string Checksum       { get { return VersionIdentifier; } set { VersionIdentifier = value; } }
        public string Version        { get { return VersionIdentifier; } set { VersionIdentifier = value; } }
        public object FullPath       { get { return Source; } set { Source = value; } }
        public object Tag            { get { return Source; } set { Source = value; } }
        public string Path           { get { return Id; } set { Id = value; } }
    }
}

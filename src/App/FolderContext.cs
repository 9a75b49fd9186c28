/*
 * A static field holding one Asite folder, shared across the process.
 */
namespace App {
    internal sealed class FolderContext {
        
        internal static Talnelia.Asite.Dto.Folder.AsiteFolder CurrentFolder;
    }
}

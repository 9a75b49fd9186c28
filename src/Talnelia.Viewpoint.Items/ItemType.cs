namespace Talnelia.Viewpoint.Items {
    // Kind of a row in the Viewpoint (4Projects) project tree; the names are the values of the list's item-type column.
    public enum ItemType {
        None = 0,
        Enterprise = 1,
        Site = 2,
        Project = 3,
        DocumentContainer = 4,
        Document = 5,
    }
}

/*
 * Plain data holder for an item's id, type and url.
 */
namespace App {
    public sealed class ResourceLink {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
    }
}

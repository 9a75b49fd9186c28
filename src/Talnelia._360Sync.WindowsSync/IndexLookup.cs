using System;

namespace Talnelia._360Sync.WindowsSync
{
    /// <summary>
    /// An entry of the sync index that is found by name.
    /// </summary>
    public interface IIndexLookup
    {
        string Name { get; set; }
    }

    /// <summary>
    /// A named entry of the sync index (a project, a file) with its value.
    /// </summary>
    [Serializable]
    public class IndexLookup<T> : IIndexLookup where T : new()
    {
        public string Name { get; set; }

        public T Value { get; set; } = new T();
    }
}

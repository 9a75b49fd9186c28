using System;
using System.Collections;
using System.Collections.Generic;

namespace App
{
    /// <summary>Enumerates a one-based scheduler collection by index, converting each element it reads.</summary>
    internal sealed class IndexedEnumerator<TItem, TSource> : IEnumerator<TItem> where TItem : class where TSource : class
    {
        private readonly Func<TSource, TItem> converter;
        private readonly IEnumerator<TSource> source;

        public IndexedEnumerator(Func<int> getCount, Func<int, TSource> indexer, Func<TSource, TItem> converter)
        {
            this.converter = converter;
            this.source = Enumerate(getCount, indexer);
        }

        private static IEnumerator<TSource> Enumerate(Func<int> getCount, Func<int, TSource> indexer)
        {
            for (int index = 1; index <= getCount(); index++)
            {
                yield return indexer(index);
            }
        }

        public TItem Current
        {
            get { return converter(source.Current); }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return source.MoveNext();
        }

        public void Reset()
        {
            source.Reset();
        }

        public void Dispose()
        {
            source.Dispose();
        }
    }
}

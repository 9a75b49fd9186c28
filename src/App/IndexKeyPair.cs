/*
 * Holds an immutable index/key pair with value-based equality, so instances with equal parts
 * compare equal and hash alike. Equals and GetHashCode both use the default comparers of the two
 * type arguments, keeping them consistent. The hash seed and multipliers come from
 * EmbeddedDataReader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App
{
    sealed class IndexKeyPair<TIndex, TKey>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TIndex _index;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TKey _key;
        [DebuggerHidden]
        public IndexKeyPair(TIndex index, TKey key)
        {
            this._index = index;
            this._key = key;
        }
        public TIndex Index
        {
            get
            {
                return this._index;
            }
        }
        public TKey Key
        {
            get
            {
                return this._key;
            }
        }
        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Null, other types and pairs with different type arguments all make the cast yield
            // null, so Equals returns false for them.
            IndexKeyPair<TIndex, TKey> other = value as IndexKeyPair<TIndex, TKey>;
            if (other != null)
            {
                if ((EqualityComparer<TIndex>.Default.Equals(this._index, other._index) && EqualityComparer<TKey>.Default.Equals(this._key, other._key)))
                {
                    return true;
                }
            }
            return false;
        }
        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Computes (seed * m1 + hash(index)) * m2 + hash(key), with the three constants read
            // at offsets 68, 72 and 76; a null field hashes without throwing.
            return (((((EmbeddedDataReader.ReadInt32(68) * EmbeddedDataReader.ReadInt32(72)) + EqualityComparer<TIndex>.Default.GetHashCode(this._index)) * EmbeddedDataReader.ReadInt32(76)) + EqualityComparer<TKey>.Default.GetHashCode(this._key)));
        }
        [DebuggerHidden]
        public override string ToString()
        {
            // Renders as { Index = x, Key = y } using current-culture formatting.
            return ((FormattableString)($"{{ Index = {_index}, Key = {_key} }}")).ToString();
        }
    }
}

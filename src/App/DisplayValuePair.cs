/*
 * Holds an immutable display/value pair with value-based equality, so two instances with equal
 * parts compare equal and hash alike. Equals and GetHashCode both go through the default equality
 * comparers of the two type arguments, which keeps them consistent with each other. The hash seed
 * and multipliers come from EmbeddedDataReader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App
{
    sealed class DisplayValuePair<TDisplay, TValue>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDisplay _display;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TValue _value;
        [DebuggerHidden]
        public DisplayValuePair(TDisplay display, TValue value)
        {
            this._display = display;
            this._value = value;
        }
        public TDisplay Display
        {
            get
            {
                return this._display;
            }
        }
        public TValue Value
        {
            get
            {
                return this._value;
            }
        }
        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast yields null for null or any other type, including a pair with different
            // type arguments, so all of those fall through to false.
            DisplayValuePair<TDisplay, TValue> other = value as DisplayValuePair<TDisplay, TValue>;
            if (other != null)
            {
                if ((EqualityComparer<TDisplay>.Default.Equals(this._display, other._display) && EqualityComparer<TValue>.Default.Equals(this._value, other._value)))
                {
                    return true;
                }
            }
            return false;
        }
        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Computes (seed * m1 + hash(display)) * m2 + hash(value), with seed, m1 and m2 read
            // at offsets 4, 8 and 12; the default comparers hash a null field without throwing.
            return (((((EmbeddedDataReader.ReadInt32(4) * EmbeddedDataReader.ReadInt32(8)) + EqualityComparer<TDisplay>.Default.GetHashCode(this._display)) * EmbeddedDataReader.ReadInt32(12)) + EqualityComparer<TValue>.Default.GetHashCode(this._value)));
        }
        [DebuggerHidden]
        public override string ToString()
        {
            // Renders as { Display = x, Value = y }; the FormattableString cast formats the parts
            // with the current culture, and a null part prints as empty.
            return ((FormattableString)($"{{ Display = {_display}, Value = {_value} }}")).ToString();
        }
    }
}

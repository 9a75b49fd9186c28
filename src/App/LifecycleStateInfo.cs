/*
 * Holds an immutable triple of display text, lifecycle definition id and lifecycle state name with
 * value-based equality. Equality and hashing both combine all three fields through each type
 * argument's default comparer, in the same field order, so equal instances hash alike. The
 * constants that mix the hash are read from EmbeddedDataReader. ToString lists the three fields
 * for display or debugging.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App
{
    sealed class LifecycleStateInfo<TDisplayText, TLifecycleDefinitionId, TLifecycleStateName>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDisplayText _displayText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TLifecycleDefinitionId _lifecycleDefinitionId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TLifecycleStateName _lifecycleStateName;
        /// <summary>
        /// Stores the three arguments as given; none is checked for null.
        /// </summary>
        [DebuggerHidden]
        public LifecycleStateInfo(TDisplayText displayText, TLifecycleDefinitionId lifecycleDefinitionId, TLifecycleStateName lifecycleStateName)
        {
            this._displayText = displayText;
            this._lifecycleDefinitionId = lifecycleDefinitionId;
            this._lifecycleStateName = lifecycleStateName;
        }
        public TDisplayText DisplayText
        {
            get
            {
                return this._displayText;
            }
        }
        public TLifecycleDefinitionId LifecycleDefinitionId
        {
            get
            {
                return this._lifecycleDefinitionId;
            }
        }
        public TLifecycleStateName LifecycleStateName
        {
            get
            {
                return this._lifecycleStateName;
            }
        }
        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Null, other types and instances with different type arguments all make the cast
            // yield null, so they compare unequal.
            LifecycleStateInfo<TDisplayText, TLifecycleDefinitionId, TLifecycleStateName> other = value as LifecycleStateInfo<TDisplayText, TLifecycleDefinitionId, TLifecycleStateName>;
            if (other != null)
            {
                // All three fields must match; the && chain stops at the first mismatch, so a
                // differing display text skips the other two comparisons.
                if ((EqualityComparer<TDisplayText>.Default.Equals(this._displayText, other._displayText) && EqualityComparer<TLifecycleDefinitionId>.Default.Equals(this._lifecycleDefinitionId, other._lifecycleDefinitionId)) && EqualityComparer<TLifecycleStateName>.Default.Equals(this._lifecycleStateName, other._lifecycleStateName))
                {
                    return true;
                }
            }
            return false;
        }
        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Folds the fields in declaration order: ((seed * m1 + h(displayText)) * m2 +
            // h(definitionId)) * m3 + h(stateName), with seed and multipliers read at offsets 32,
            // 36, 40 and 44; reordering the fields changes every hash.
            return (((((((EmbeddedDataReader.ReadInt32(32) * EmbeddedDataReader.ReadInt32(36)) + EqualityComparer<TDisplayText>.Default.GetHashCode(this._displayText)) * EmbeddedDataReader.ReadInt32(40)) + EqualityComparer<TLifecycleDefinitionId>.Default.GetHashCode(this._lifecycleDefinitionId)) * EmbeddedDataReader.ReadInt32(44)) + EqualityComparer<TLifecycleStateName>.Default.GetHashCode(this._lifecycleStateName)));
        }
        [DebuggerHidden]
        public override string ToString()
        {
            // Produces { DisplayText = a, LifecycleDefinitionId = b, LifecycleStateName = c },
            // formatted with the current culture.
            return ((FormattableString)($"{{ DisplayText = {_displayText}, LifecycleDefinitionId = {_lifecycleDefinitionId}, LifecycleStateName = {_lifecycleStateName} }}")).ToString();
        }
    }
}

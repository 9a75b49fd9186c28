using System;
using System.Collections.Generic;

namespace App
{
    /// <summary>A name/value pair of an <see cref="ObservableDictionary"/>, either held here or read through a scheduler pair.</summary>
    internal sealed class KeyValueEntry : IEquatable<KeyValueEntry>, IEquatable<IDualTextPair>
    {
        private readonly IDualTextPair pair;
        private readonly string name;
        private readonly string value;
        private bool attributedXmlFormat = true;

        internal KeyValueEntry([NameLookup] IDualTextPair pair)
        {
            this.pair = pair;
        }

        internal KeyValueEntry([NameLookup] string name, [NameLookup] string value)
        {
            this.name = name;
            this.value = value;
        }

        internal bool AttributedXmlFormat
        {
            get { return attributedXmlFormat; }
            set { attributedXmlFormat = value; }
        }

        [NameLookup]
        public string Name
        {
            get { return pair == null ? name : pair.FirstText; }
        }

        [NameLookup]
        public string Value
        {
            get { return pair == null ? value : pair.SecondText; }
        }

        public KeyValueEntry Clone()
        {
            return new KeyValueEntry(Name, Value);
        }

        public bool Equals(KeyValueEntry other)
        {
            return other != null && other.Name == Name && other.Value == Value;
        }

        public bool Equals(IDualTextPair other)
        {
            return other != null && other.FirstText == Name && other.SecondText == Value;
        }

        public override bool Equals(object obj)
        {
            var entry = obj as KeyValueEntry;
            if (entry != null) return Equals(entry);
            var other = obj as IDualTextPair;
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            return new { A = Name, B = Value }.GetHashCode();
        }

        public override string ToString()
        {
            return Name + "=" + Value;
        }

        public static implicit operator KeyValueEntry(KeyValuePair<string, string> pair)
        {
            return new KeyValueEntry(pair.Key, pair.Value);
        }
    }
}

/*
 * Holds an ordered list of string name/value entries and exposes it through dictionary and
 * collection interfaces with change notifications. The entries live either in an in-memory list or
 * in an external store of IDualTextPair items. Every member branches on whether store is null and
 * reads or writes through the matching backing. Adds, the indexer setter and removals report
 * through OnCollectionChanged, which first hands each new item to Slot93.Apply. Clear and the
 * removal paths also raise PropertyChanged twice, with names read from embedded string data.
 * SetBackingStore moves the list contents into a store, and Dispose releases the store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;
namespace App
{
    [TypeContract]
    internal sealed partial class ObservableDictionary : System.IDisposable, ICollection<KeyValueEntry>, IDictionary<string, string>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// When non-null, this store is the only backing: every member reads and writes through its
        /// indexer, Count, FindItem, Remove and Refresh instead of the entries list.
        /// </summary>
        private IComCollection store;
        /// <summary>
        /// List backing, assigned only by the parameterless constructor; the store constructor
        /// leaves it unset.
        /// </summary>
        private readonly List<KeyValueEntry> entries;
        /// <summary>
        /// Delegate field behind CollectionChanged; it is changed only through compare-exchange
        /// loops and read once into a local before each raise.
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChanged;
        /// <summary>
        /// Set by both constructors by testing an embedded integer for non-zero, and exposed
        /// through AttributedXmlFormat.
        /// </summary>
        private bool attributedXmlFormat;
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Lock-free subscribe: read the field, build the combined delegate and publish it only
            // if the field still holds what was read; otherwise retry, so two threads subscribing
            // at once cannot drop each other's handler.
            add
            {
                var current = this.collectionChanged;
                NotifyCollectionChangedEventHandler original;
                do
                {
                    original = current;
                    NotifyCollectionChangedEventHandler combined = (NotifyCollectionChangedEventHandler)NotifyCollectionChangedHandlerCaster.CastToNotifyCollectionChangedHandler(InstanceHolder47.Combine(original, value));
                    // CompareExchange returns the value it actually found, which equals original
                    // only when the swap happened; any other value restarts the loop with that
                    // newer delegate.
                    current = System.Threading.Interlocked.CompareExchange<NotifyCollectionChangedEventHandler>(ref this.collectionChanged, combined, original);
                } while (current != original);
            }
            // Unsubscribe uses the same retry loop as add, but removes the handler from the
            // delegate instead of combining it in.
            remove
            {
                var current = this.collectionChanged;
                NotifyCollectionChangedEventHandler original;
                do
                {
                    original = current;
                    NotifyCollectionChangedEventHandler reduced = (NotifyCollectionChangedEventHandler)NotifyCollectionChangedHandlerCaster.CastToNotifyCollectionChangedHandler(DelegateRemover.Remove2(original, value));
                    current = System.Threading.Interlocked.CompareExchange<NotifyCollectionChangedEventHandler>(ref this.collectionChanged, reduced, original);
                } while (current != original);
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        internal bool AttributedXmlFormat
        {
            get { return attributedXmlFormat; }
            set { attributedXmlFormat = value; }
        }

        /// <summary>
        /// Store-backed instance: all operations go straight to the given store.
        /// </summary>
        internal ObservableDictionary([NameLookup] IComCollection store)
        {
            this.attributedXmlFormat = 0 != EmbeddedDataReader.ReadInt32(48048);
            this.store = store;
        }

        /// <summary>
        /// List-backed instance; both the format flag and the list's initial capacity come from
        /// embedded integers.
        /// </summary>
        internal ObservableDictionary()
        {
            this.attributedXmlFormat = 0 != EmbeddedDataReader.ReadInt32(48052);
            this.entries = new List<KeyValueEntry>(EmbeddedDataReader.ReadInt32(48056));
        }

        /// <summary>
        /// Switches to store mode: calls Refresh, the same call Clear uses on the store side, and
        /// then pushes every list entry into the new store through FindItem, the call each add path
        /// uses. No change event is raised.
        /// </summary>
        internal void SetBackingStore([NameLookup] IComCollection newStore)
        {
            this.store = newStore;
            this.store.Refresh();
            var enumerator = CabinetHolder.GetListEnumerator(entries);
            try
            {
                while (InstanceHolder1064.MoveNext(ref enumerator))
                {
                    KeyValueEntry entry = Holder40.GetCurrent(ref enumerator);
                    // The result of FindItem is not used; only its effect on the store matters
                    // here.
                    var added = this.store.FindItem(Sentinel033.GetKey(entry), Holder1282.GetValue(entry));
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        /// <summary>
        /// Copies every entry into target through AddEntry, so target receives them as ordinary
        /// additions and raises its own notifications.
        /// </summary>
        public void CopyEntriesTo([NameLookup] ObservableDictionary target)
        {
            int position;
            if (this.store != null)
            {
                // The store loop's start and step come from embedded data, and its bound includes
                // Count itself (<=), unlike the list path, which simply enumerates entries.
                for (position = EmbeddedDataReader.ReadInt32(47860); position <= SingletonHolder792.GetCount(this); position += EmbeddedDataReader.ReadInt32(47864))
                {
                    InstanceHolder433.AddEntry(target, this.store[position].FirstText, this.store[position].SecondText);
                }
                return;
            }

            var enumerator = CabinetHolder.GetListEnumerator(entries);
            try
            {
                while (InstanceHolder1064.MoveNext(ref enumerator))
                {
                    KeyValueEntry entry = Holder40.GetCurrent(ref enumerator);
                    InstanceHolder433.AddEntry(target, Sentinel033.GetKey(entry), Holder1282.GetValue(entry));
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        /// <summary>
        /// Releases only the store, and the returned count is discarded; store is not cleared
        /// afterwards, and a list-backed instance does nothing here.
        /// </summary>
        public void Dispose()
        {
            if (this.store != null)
            {
                int remaining = SingletonHolder1266.Release(this.store);
            }
        }

        /// <summary>
        /// Count comes from whichever backing is active, so it follows store changes made outside
        /// this class.
        /// </summary>
        public int Count
        {
            get
            {
                IComCollection current = this.store;
                if (current == null)
                {
                    return SingletonHolder0984.GetCount(entries);
                }
                else
                {
                    return current.Count;
                }
            }
        }

        [ItemContract]
        [NameLookup]
        public ICollection<string> Names
        {
            // Returns a new list on every call, so changing it never alters the dictionary; store
            // mode presizes it to store.Count and fills it through this class's own enumerator.
            get
            {
                if (this.store == null)
                {
                    return this.entries.ConvertAll(_ => Sentinel033.GetKey(_));
                }

                List<string> names = InstanceHolder1313.CreateList(this.store.Count);
                IEnumerator<KeyValueEntry> enumerator = EnumeratorProvider.GetEnumerator(this);
                try
                {
                    while (ConstantHolder1272.MoveNext(enumerator))
                    {
                        KeyValueEntry entry = Kiln2.GetCurrent(enumerator);
                        BeaconProvider.Add(names, Sentinel033.GetKey(entry));
                    }
                }
                finally
                {
                    if (enumerator != null) ComponentDisposer.Dispose(enumerator);
                }

                return names;
            }
        }

        [NameLookup]
        [ItemContract]
        public ICollection<string> Values
        {
            // Mirrors Names but collects values; the result is likewise a detached copy.
            get
            {
                if (this.store == null)
                {
                    return this.entries.ConvertAll(_ => Holder1282.GetValue(_));
                }

                List<string> values = InstanceHolder1313.CreateList(this.store.Count);
                IEnumerator<KeyValueEntry> enumerator = EnumeratorProvider.GetEnumerator(this);
                try
                {
                    while (ConstantHolder1272.MoveNext(enumerator))
                    {
                        KeyValueEntry entry = Kiln2.GetCurrent(enumerator);
                        BeaconProvider.Add(values, Holder1282.GetValue(entry));
                    }
                }
                finally
                {
                    if (enumerator != null) ComponentDisposer.Dispose(enumerator);
                }

                return values;
            }
        }

        [NameLookup]
        public string this[int index]
        {
            // Read-only positional access to a value; the store path adds an embedded offset to
            // index before reading SecondText, while the list path uses index unchanged.
            get { return this.store != null ? this.store[index + EmbeddedDataReader.ReadInt32(47868)].SecondText : Holder1282.GetValue(TaskSlot133.GetAt(entries, index)); }
        }

        public string this[string name]
        {
            [GetterContract]
            get
            {
                string result;
                // The found flag is ignored, so a missing name yields whatever TryGetValue leaves
                // in result rather than an exception.
                bool found = ValueLookup.TryGetValue(this, name, out result);
                return result;
            }

            [NameLookup]
            set
            {
                // Replace-or-append: an existing name keeps its position with the new value, an
                // unknown name is added at the end; key is a local copy so the lambdas below
                // capture it.
                string key = name;
                var entry = new KeyValueEntry(key, value);
                // previous starts as the WalnutHolder.Handle placeholder and is overwritten only
                // when an existing entry is replaced.
                KeyValueEntry previous = WalnutHolder.Handle;
                int index;
                if (this.store == null)
                {
                    // Only the first entry whose key matches through StringMatcher.Equals2 is
                    // replaced; the index is compared with an embedded value to choose between
                    // append and replace.
                    index = Holder832.FindIndex(entries, _ => StringMatcher.Equals2(Sentinel033.GetKey(_), key));
                    if (index == EmbeddedDataReader.ReadInt32(47872))
                    {
                        InstanceHolder342.Add(entries, entry);
                    }
                    else
                    {
                        previous = TaskSlot133.GetAt(entries, index);
                        Circuit.SetAt(entries, index, entry);
                    }
                }
                else
                {
                    // Store mode snapshots all pairs into an array of Count length so the store
                    // can be rebuilt after a replacement.
                    var pairs = KeyValuePairArrayFactory.CreateArray(SingletonHolder792.GetCount(this));
                    ServiceHolder116.CopyTo(this, pairs, EmbeddedDataReader.ReadInt32(47876));
                    index = Array.FindIndex(pairs, _ => StringMatcher.Equals2(SingletonHolder404.GetKey(ref _), key));
                    if (index == EmbeddedDataReader.ReadInt32(47880))
                    {
                        // Name not present in the store: the pair is added directly.
                        this.store.FindItem(key, value);
                    }
                    else
                    {
                        // The old pair is kept for the replace event before its slot in the
                        // snapshot is overwritten.
                        previous = KeyValuePairConverter.ConvertPair(pairs[index]);
                        pairs[index] = new KeyValuePair<string, string>(key, value);
                        // The store is refreshed and then refilled from the snapshot in order, so
                        // the replaced pair stays at its old position.
                        this.store.Refresh();
                        int position = EmbeddedDataReader.ReadInt32(47884);
                        while (position < (int)KeyValueStringPairCounter.CountOfKeyValuePairs(pairs))
                        {
                            KeyValuePair<string, string> pair = pairs[position];
                            this.store.FindItem(SingletonHolder404.GetKey(ref pair), ValueHolder006.GetValue(ref pair));
                            position += EmbeddedDataReader.ReadInt32(47888);
                        }
                    }
                }

                // The same index test as above picks an add event with just the new entry, or a
                // replace event carrying new entry, previous entry and index; both action values
                // come from embedded data.
                if (index == EmbeddedDataReader.ReadInt32(47892))
                {
                    this.OnCollectionChanged(SingletonHolder983.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47896), entry));
                }
                else
                {
                    this.OnCollectionChanged(InstanceHolder84.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47900), entry, previous, index));
                }
            }
        }

        /// <summary>
        /// Add does not check for an existing name, so a duplicate key can be added; the indexer
        /// setter is the path that replaces.
        /// </summary>
        public void Add([NameLookup] KeyValueEntry item)
        {
            if (this.store != null)
            {
                var added = this.store.FindItem(Sentinel033.GetKey(item), Holder1282.GetValue(item));
            }
            else
            {
                InstanceHolder342.Add(entries, item);
            }

            this.OnCollectionChanged(SingletonHolder983.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47904), item));
        }

        public void Add([NameLookup] string name, [NameLookup] string value)
        {
            // Wraps the pair in a KeyValueEntry and routes it through EntryAdder.Add on this
            // instance.
            EntryAdder.Add(this, new KeyValueEntry(name, value));
        }

        /// <summary>
        /// Adds each item to the active backing and raises a single event that carries the whole
        /// items sequence, instead of one event per item.
        /// </summary>
        public void AddRange([NameLookup] [ItemContract] IEnumerable<KeyValueEntry> items)
        {
            if (this.store != null)
            {
                IEnumerator<KeyValueEntry> enumerator = SingletonHolder0024.GetEnumerator(items);
                try
                {
                    while (ConstantHolder1272.MoveNext(enumerator))
                    {
                        KeyValueEntry entry = Kiln2.GetCurrent(enumerator);
                        var added = this.store.FindItem(Sentinel033.GetKey(entry), Holder1282.GetValue(entry));
                    }
                }
                finally
                {
                    if (enumerator != null) ComponentDisposer.Dispose(enumerator);
                }
            }
            else
            {
                JonquilHolder.AddRange(entries, items);
            }

            this.OnCollectionChanged(SingletonHolder983.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47908), items));
        }

        /// <summary>
        /// Empties the active backing: Refresh on the store, List.Clear on the list.
        /// </summary>
        public void Clear()
        {
            if (this.store != null)
            {
                this.store.Refresh();
            }
            else
            {
                InstanceHolder0842.Clear(entries);
            }

            // The handler is copied to a local before the null test so an unsubscribe on another
            // thread cannot null it between the test and the call.
            var countHandler = this.propertyChanged;
            if (countHandler == null) { }
            else EventRaiser.Raise(countHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107348)));
            var itemsHandler = this.propertyChanged;
            if (itemsHandler == null) { }
            else EventRaiser.Raise(itemsHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107359)));
            // The reset-style event is created from an action only, with no item list.
            this.OnCollectionChanged(Sentinel055.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47912)));
        }

        public IEnumerator<KeyValueEntry> GetEnumerator()
        {
            // Store mode returns an IndexedEnumerator that reads Count and the indexer through
            // lambdas on each step, so it sees the store as it is during enumeration and wraps
            // each item in a new KeyValueEntry.
            return this.store == null ? (IEnumerator<KeyValueEntry>)CabinetHolder.GetListEnumerator(entries) : new IndexedEnumerator<KeyValueEntry, IDualTextPair>(() => this.store.Count, index => this.store[index], entry => new KeyValueEntry(entry));
        }

        /// <summary>
        /// Before any subscriber sees the event, each item in NewItems is cast and passed to
        /// Slot93.Apply together with Mapper.Map(this); events with no new items skip this step.
        /// </summary>
        private void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            if (NewItemsReader.GetNewItems(args) != null)
            {
                IEnumerator enumerator = ListEnumeratorProvider.GetEnumerator(NewItemsReader.GetNewItems(args));
                try
                {
                    while (ConstantHolder1272.MoveNext(enumerator))
                    {
                        Slot93.Apply(CastTarget29Caster.CastToCastTarget29(EnumeratorCurrent.Get(enumerator)), Mapper.Map(this));
                    }
                }
                finally
                {
                    // The non-generic enumerator is disposed only if it also implements
                    // IDisposable.
                    IDisposable disposable = DisposableTryCast.TryCast(enumerator);
                    if (disposable != null) ComponentDisposer.Dispose(disposable);
                }
            }

            // Copied to a local so the null test and the call use the same delegate.
            var handler = collectionChanged;
            if (handler == null) return;
            ProtectedSlotHolder100.Invoke(handler, this, args);
        }

        /// <summary>
        /// Removes only the first entry whose key matches; index begins with an embedded value and
        /// ends up recording where the match was found.
        /// </summary>
        public bool Remove([NameLookup] string name)
        {
            int index = EmbeddedDataReader.ReadInt32(47916);
            string key = name;
            KeyValueEntry removed = WalnutHolder.Handle;
            // The finally block below runs on every exit, including the early returns, so
            // notifications depend only on the final value of index.
            try
            {
                if (this.store == null)
                {
                    index = Holder832.FindIndex(entries, _ => StringMatcher.Equals2(Sentinel033.GetKey(_), key));
                    if (index != EmbeddedDataReader.ReadInt32(47920))
                    {
                        removed = TaskSlot133.GetAt(entries, index);
                        SharedHolder86.RemoveAt(entries, index);
                    }

                    // The list-path return value is computed from index compared against embedded
                    // values.
                    return (index == EmbeddedDataReader.ReadInt32(47924) ? 1 : 0) == EmbeddedDataReader.ReadInt32(47928);
                }
                else
                {
                    // Store path: a linear scan from an embedded start position, comparing the
                    // name with FirstText.
                    index = EmbeddedDataReader.ReadInt32(47932);
                    while (index < this.store.Count)
                    {
                        if (StringMatcher.Equals2(key, this.store[index].FirstText))
                        {
                            // The entry is cloned before Remove so the event carries a copy that
                            // does not depend on the store item after its removal.
                            removed = new KeyValueEntry(this.store[index]).Clone();
                            this.store.Remove(index);
                            return (EmbeddedDataReader.ReadInt32(47936) != 0);
                        }

                        index += EmbeddedDataReader.ReadInt32(47940);
                    }

                    // No store item matched; index is set to an embedded value before the finally
                    // block tests it.
                    index = EmbeddedDataReader.ReadInt32(47944);
                }
            }
            finally
            {
                // Unless index equals the embedded value tested here, the two PropertyChanged
                // notifications and a remove event with the removed entry and its index are
                // raised.
                if (index != EmbeddedDataReader.ReadInt32(47948))
                {
                    var countHandler = this.propertyChanged;
                    if (countHandler == null) { }
                    else EventRaiser.Raise(countHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107348)));
                    var itemsHandler = this.propertyChanged;
                    if (itemsHandler == null) { }
                    else EventRaiser.Raise(itemsHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107359)));
                    this.OnCollectionChanged(RemoveEventArgsFactory.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47952), removed, index));
                }
            }

            return EmbeddedDataReader.ReadInt32(47956) != 0;
        }

        /// <summary>
        /// Removes by position and raises the same notifications as Remove; unlike this[int], the
        /// store path adds no offset to index.
        /// </summary>
        public void RemoveAt(int index)
        {
            // The lower bound is an embedded value and the upper bound is Count exclusive;
            // out-of-range input throws before anything changes.
            if (index < EmbeddedDataReader.ReadInt32(47960) || index >= SingletonHolder792.GetCount(this))
            {
                throw Aspen2.Create(EmbeddedStringReader.ReadString(106030));
            }

            KeyValueEntry removed;
            if (this.store != null)
            {
                // Cloned before removal so the event holds its own copy of the entry.
                removed = new KeyValueEntry(this.store[index]).Clone();
                this.store.Remove(index);
            }
            else
            {
                removed = TaskSlot133.GetAt(entries, index);
                SharedHolder86.RemoveAt(entries, index);
            }

            var countHandler = this.propertyChanged;
            if (countHandler == null) { }
            else EventRaiser.Raise(countHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107348)));
            var itemsHandler = this.propertyChanged;
            if (itemsHandler == null) { }
            else EventRaiser.Raise(itemsHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107359)));
            this.OnCollectionChanged(RemoveEventArgsFactory.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(47964), removed, index));
        }

        /// <summary>
        /// The non-generic enumerator goes through the generic GetEnumerator, so both backings are
        /// handled the same way.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return EnumeratorProvider.GetEnumerator(this);
        }

        /// <summary>
        /// List mode uses the list's own Contains; store mode scans every item and compares it with
        /// EntryComparer.AreEqual, which takes linear time.
        /// </summary>
        bool ICollection<KeyValueEntry>.Contains(KeyValueEntry item)
        {
            if (this.store == null)
            {
                return SingletonHolder1106.Contains(entries, item);
            }
            else
            {
                var enumerator = EnumeratorProvider.GetEnumerator(this);
                try
                {
                    while (ConstantHolder1272.MoveNext(enumerator))
                    {
                        KeyValueEntry entry = Kiln2.GetCurrent(enumerator);
                        if (EntryComparer.AreEqual(item, entry))
                        {
                            return EmbeddedDataReader.ReadInt32(47976) != 0;
                        }
                    }
                }
                finally
                {
                    if (enumerator != null) ComponentDisposer.Dispose(enumerator);
                }

                return EmbeddedDataReader.ReadInt32(47980) != 0;
            }
        }

        /// <summary>
        /// Copies entries into array starting at arrayIndex; store mode writes a fresh
        /// KeyValueEntry wrapper for each store item.
        /// </summary>
        void ICollection<KeyValueEntry>.CopyTo(KeyValueEntry[] array, int arrayIndex)
        {
            if (this.store == null)
            {
                Knoll.CopyTo(entries, array, arrayIndex);
                return;
            }

            // Capacity check: with array length 5, arrayIndex 2 and Count 4, 5 - 2 = 3 < 4, so it
            // throws before copying anything.
            if ((int)ObfuscatedArrayLengthReaderTwo.GetLength(array) - arrayIndex < this.store.Count)
            {
                throw SingletonHolder782.Create(EmbeddedStringReader.ReadString(107372));
            }

            // The lower bound for arrayIndex is read from embedded data and is checked only after
            // the capacity test.
            if (arrayIndex < EmbeddedDataReader.ReadInt32(47984))
            {
                throw RangeExceptionFactory.Create(EmbeddedStringReader.ReadString(107502), EmbeddedStringReader.ReadString(106435));
            }

            for (int position = EmbeddedDataReader.ReadInt32(47988); position < this.store.Count; position += EmbeddedDataReader.ReadInt32(47992))
            {
                array[position + arrayIndex] = new KeyValueEntry(this.store[position]);
            }
        }

        /// <summary>
        /// Both IsReadOnly answers come from embedded integers.
        /// </summary>
        bool ICollection<KeyValueEntry>.IsReadOnly
        {
            get { return EmbeddedDataReader.ReadInt32(47996) != 0; }
        }

        /// <summary>
        /// Keys comes from KeysReader.GetKeys on this instance.
        /// </summary>
        ICollection<string> IDictionary<string, string>.Keys
        {
            get { return KeysReader.GetKeys(this); }
        }

        bool ICollection<KeyValuePair<string, string>>.IsReadOnly
        {
            get { return EmbeddedDataReader.ReadInt32(48000) != 0; }
        }

        /// <summary>
        /// Removes a whole entry, not just a name; list mode returns the list's own Remove result
        /// after IndexOf has located the entry.
        /// </summary>
        bool ICollection<KeyValueEntry>.Remove(KeyValueEntry item)
        {
            int index = EmbeddedDataReader.ReadInt32(48004);
            try
            {
                if (this.store == null)
                {
                    if ((index = Xylem.IndexOf(entries, item)) != EmbeddedDataReader.ReadInt32(48008))
                    {
                        return SingletonHolder293.Remove(entries, item);
                    }
                }
                else
                {
                    for (index = EmbeddedDataReader.ReadInt32(48012); index < this.store.Count; index += EmbeddedDataReader.ReadInt32(48020))
                    {
                        // Store items are matched against the entry with
                        // SingletonHolder524.Matches, and the first match is removed.
                        if (SingletonHolder524.Matches(item, this.store[index]))
                        {
                            this.store.Remove(index);
                            return (EmbeddedDataReader.ReadInt32(48016) != 0);
                        }
                    }
                }

                // Reached only when nothing was removed; index is set to an embedded value for the
                // test in the finally block.
                index = EmbeddedDataReader.ReadInt32(48024);
            }
            finally
            {
                if (index != EmbeddedDataReader.ReadInt32(48028))
                {
                    var countHandler = this.propertyChanged;
                    if (countHandler == null) { }
                    else EventRaiser.Raise(countHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107348)));
                    var itemsHandler = this.propertyChanged;
                    if (itemsHandler == null) { }
                    else EventRaiser.Raise(itemsHandler, this, SingletonHolder6.GetName(EmbeddedStringReader.ReadString(107359)));
                    // This event carries the caller's item rather than a copy of the stored entry.
                    this.OnCollectionChanged(RemoveEventArgsFactory.Create((NotifyCollectionChangedAction)EmbeddedDataReader.ReadInt32(48032), item, index));
                }
            }

            return EmbeddedDataReader.ReadInt32(48036) != 0;
        }

        /// <summary>
        /// Builds the full key collection and then searches it, so each call allocates and scans
        /// every entry.
        /// </summary>
        bool IDictionary<string, string>.ContainsKey(string key)
        {
            return InstanceHolder394.Contains(KeysReader.GetKeys(this), key);
        }

        void ICollection<KeyValuePair<string, string>>.Add(KeyValuePair<string, string> item)
        {
            // The pair is split and passed to AddItem with key and value.
            InstanceHolder433.AddItem(this, SingletonHolder404.GetKey(ref item), ValueHolder006.GetValue(ref item));
        }

        bool ICollection<KeyValuePair<string, string>>.Contains(KeyValuePair<string, string> item)
        {
            // The pair is turned into a KeyValueEntry and checked through EntryContains, so pair
            // and entry lookups use the same path.
            return EntryContains.Contains(this, new KeyValueEntry(SingletonHolder404.GetKey(ref item), ValueHolder006.GetValue(ref item)));
        }

        void ICollection<KeyValuePair<string, string>>.CopyTo(KeyValuePair<string, string>[] array, int arrayIndex)
        {
            // With array length 5, Count 4 and arrayIndex 2, 5 < 4 + 2, so it throws; the check
            // counts array elements rather than free space.
            if ((int)KeyValueStringPairCounter.CountOfKeyValuePairs(array) < SingletonHolder792.GetCount(this) + arrayIndex)
            {
                throw SingletonHolder023.Create(EmbeddedStringReader.ReadString(106424), EmbeddedStringReader.ReadString(107569));
            }

            var enumerator = SingletonHolder0492.GetEnumerator(this);
            try
            {
                while (ConstantHolder1272.MoveNext(enumerator))
                {
                    KeyValuePair<string, string> pair = PairCurrentReader.GetCurrent(enumerator);
                    array[arrayIndex] = pair;
                    // The write position moves by an embedded step after each pair.
                    arrayIndex += EmbeddedDataReader.ReadInt32(48040);
                }
            }
            finally
            {
                if (enumerator != null) ComponentDisposer.Dispose(enumerator);
            }
        }

        bool ICollection<KeyValuePair<string, string>>.Remove(KeyValuePair<string, string> item)
        {
            // The pair is turned into a KeyValueEntry and removed through StateHolder62.Remove,
            // sharing the entry-removal path.
            return StateHolder62.Remove(this, new KeyValueEntry(SingletonHolder404.GetKey(ref item), ValueHolder006.GetValue(ref item)));
        }

        /// <summary>
        /// An iterator: pairs are made lazily from the entry enumerator, and the finally disposes
        /// that enumerator when iteration ends or the caller disposes early.
        /// </summary>
        IEnumerator<KeyValuePair<string, string>> IEnumerable<KeyValuePair<string, string>>.GetEnumerator()
        {
            IEnumerator<KeyValueEntry> enumerator = EnumeratorProvider.GetEnumerator(this);
            try
            {
                while (ConstantHolder1272.MoveNext(enumerator))
                {
                    KeyValueEntry entry = Kiln2.GetCurrent(enumerator);
                    yield return new KeyValuePair<string, string>(Sentinel033.GetKey(entry), Holder1282.GetValue(entry));
                }
            }
            finally
            {
                if (enumerator != null) ComponentDisposer.Dispose(enumerator);
            }
        }

        /// <summary>
        /// Delegate behind PropertyChanged; only Clear, Remove and RemoveAt raise it, while adds
        /// and the indexer setter raise only CollectionChanged.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Uses the same compare-exchange retry as CollectionChanged so concurrent
            // subscriptions are not lost.
            add
            {
                var current = this.propertyChanged;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)PropertyChangedHandlerCastHelper.Cast(InstanceHolder47.Combine(original, value));
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, combined, original);
                } while (current != original);
            }
            // Unsubscribe mirrors add, removing the handler with the same retry loop.
            remove
            {
                var current = this.propertyChanged;
                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)PropertyChangedHandlerCastHelper.Cast(DelegateRemover.Remove2(original, value));
                    current = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, reduced, original);
                } while (current != original);
            }
        }
    }
}

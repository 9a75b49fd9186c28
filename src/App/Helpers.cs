/*
 * Collects small independent helpers: a rounding extension for doubles, a property-change
 * notifier, a reader for assembly metadata attributes, a retry wrapper, a timed read on a worker
 * thread, and hash-set helpers. AssemblyInfo's string properties each build a reader delegate
 * once, keep it in the static DelegateCache, and pass it to one shared lookup. The non-generic
 * retry overload wraps its action so it can reuse the generic loop. Many loop bounds, flags and
 * comparison values are read from EmbeddedDataReader at run time rather than written as literals.
 */
using System;
using System.Collections.Generic;

namespace App
{
	internal static class DoubleExtensions
	{
		/// <summary>
		/// Returns yRef times whatever ConstantHolder120 gives for xRef / yRef. With yRef 0.5 and
		/// xRef 1.3 the quotient is 2.6, so the result is 0.5 times ConstantHolder120's value for
		/// 2.6. A yRef of zero makes the quotient infinite or NaN under double arithmetic rather
		/// than throwing.
		/// </summary>
		public static double RoundTo(this double x, double y, int Index = -1)
		{
			// Each operand is compared with its own embedded value. A match uses the operand
			// unchanged; otherwise it goes through SingletonHolder060 together with Index.
			double yRef = ((Index == EmbeddedDataReader.ReadInt32(36656)) ? y : SingletonHolder060.Invoke(y, Index));
			double xRef = ((Index == EmbeddedDataReader.ReadInt32(36660)) ? x : SingletonHolder060.Invoke(x, Index));
			return yRef * ConstantHolder120.Invoke(xRef / yRef);
		}
	}

    /// <summary>
    /// Implements INotifyPropertyChanged. SetProperty is the single path that both changes a
    /// backing field and announces the change.
    /// </summary>
    internal sealed class ObservableBase : System.ComponentModel.INotifyPropertyChanged
    {
        protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // EqualityComparer<T>.Default honours a type's own Equals. Returning false lets
            // callers skip dependent work when the value is unchanged, and no event is raised.
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value)) { return false; }
            field = value;
            // The event is raised only after the field is assigned, so handlers that read the
            // property see the new value.
            OnPropertyChanged(propertyName);
            return true;
        }

        #region Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event raised when a property on this object is changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }

        #endregion
    }

    /// <summary>
    /// Exposes an assembly's metadata attributes as strings. Each string property supplies a
    /// selector, and GetAttributeValue finds the attribute and applies that selector.
    /// </summary>
    internal sealed class AssemblyInfo
    {
        private System.Reflection.Assembly _assembly;

        /// <summary>
        /// A null argument is replaced by InstanceHolder1243's result. The instance and the chosen
        /// assembly then go to SingletonHolder0503; the field is not assigned here directly.
        /// </summary>
        public AssemblyInfo(System.Reflection.Assembly assembly = null)
        {
            AssemblyInfo self = this;
            System.Reflection.Assembly target = assembly;
            if (assembly == null)
            {
                System.Reflection.Assembly defaultAssembly = InstanceHolder1243.Invoke();
                target = defaultAssembly;
            }
            SingletonHolder0503.Invoke(self, target);
        }

        internal System.Reflection.Assembly Assembly
        {
            get
            {
                return _assembly;
            }
            set
            {
                _assembly = value;
            }
        }

        public string Title
        {
            get
            {
                // The delegate is created on first use and stored. Two threads racing here may
                // each build one, but both wrap the same method, so either stored value behaves
                // the same.
                Func<System.Reflection.AssemblyTitleAttribute, string> reader = AssemblyInfo.DelegateCache.TitleReader;
                if (reader == null)
                {
                    reader = (AssemblyInfo.DelegateCache.TitleReader = new Func<System.Reflection.AssemblyTitleAttribute, string>(AssemblyInfo.DelegateCache.Instance.ReadTitle));
                }
                return this.GetAttributeValue<System.Reflection.AssemblyTitleAttribute>(reader);
            }
        }

        public string VersionText
        {
            get
            {
                // Follows the same chain as Version, then converts the result with Holder43.
                return Holder43.Call(ClaspHolder.Call(SingletonHolder091.Call(Yielder.Invoke(this))));
            }
        }

        public Version Version
        {
            get
            {
                // Starts from Yielder.Invoke(this), the same starting value GetAttributeValue
                // uses.
                return ClaspHolder.Call(SingletonHolder091.Call(Yielder.Invoke(this)));
            }
        }

        public string Description
        {
            get
            {
                // Same lazy caching as Title, written with the null-coalescing operator.
                Func<System.Reflection.AssemblyDescriptionAttribute, string> extra = DelegateCache.DescriptionReader ?? (DelegateCache.DescriptionReader = new Func<System.Reflection.AssemblyDescriptionAttribute, string>(DelegateCache.Instance.ReadDescription));
                return this.GetAttributeValue<System.Reflection.AssemblyDescriptionAttribute>(extra);
            }
        }

        public string Product
        {
            get
            {
                Func<System.Reflection.AssemblyProductAttribute, string> extra = DelegateCache.ProductReader ?? (DelegateCache.ProductReader = new Func<System.Reflection.AssemblyProductAttribute, string>(DelegateCache.Instance.ReadProduct));
                return this.GetAttributeValue<System.Reflection.AssemblyProductAttribute>(extra);
            }
        }

        public string Copyright
        {
            get
            {
                Func<System.Reflection.AssemblyCopyrightAttribute, string> extra = DelegateCache.CopyrightReader ?? (DelegateCache.CopyrightReader = new Func<System.Reflection.AssemblyCopyrightAttribute, string>(DelegateCache.Instance.ReadCopyright));
                return this.GetAttributeValue<System.Reflection.AssemblyCopyrightAttribute>(extra);
            }
        }

        public string Company
        {
            get
            {
                Func<System.Reflection.AssemblyCompanyAttribute, string> reader = DelegateCache.CompanyReader;
                if (reader == null)
                {
                    reader = (DelegateCache.CompanyReader = new Func<System.Reflection.AssemblyCompanyAttribute, string>(DelegateCache.Instance.ReadCompany));
                }
                return this.GetAttributeValue<System.Reflection.AssemblyCompanyAttribute>(reader);
            }
        }

        public string Trademark
        {
            get
            {
                Func<System.Reflection.AssemblyTrademarkAttribute, string> reader = DelegateCache.TrademarkReader;
                if (reader == null)
                {
                    reader = (DelegateCache.TrademarkReader = new Func<System.Reflection.AssemblyTrademarkAttribute, string>(DelegateCache.Instance.ReadTrademark));
                }
                return this.GetAttributeValue<System.Reflection.AssemblyTrademarkAttribute>(reader);
            }
        }

        /// <summary>
        /// Passes Sentinel099 the Yielder value, a value built from T's type handle, and a flag
        /// read from embedded data. An empty result gives "" rather than null. Otherwise only the
        /// first element is used, cast to T, and any further attributes are ignored.
        /// </summary>
        private string GetAttributeValue<T>(Func<T, string> selector) where T : Attribute
        {
            object[] attributes = Sentinel099.Call(Yielder.Invoke(this), Sentinel054.FromGuid(typeof(T).TypeHandle), EmbeddedDataReader.ReadInt32(36608) != 0);
            if (!System.Linq.Enumerable.Any<object>(attributes))
            {
                return "";
            }
            return selector((T)System.Linq.Enumerable.First<object>(attributes));
        }

        /// <summary>
        /// One static delegate per attribute type, each filled on first use by the matching
        /// property. Instance is the shared object those delegates are bound to.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<System.Reflection.AssemblyTitleAttribute, string> TitleReader;

            public static Func<System.Reflection.AssemblyDescriptionAttribute, string> DescriptionReader;

            public static Func<System.Reflection.AssemblyProductAttribute, string> ProductReader;

            public static Func<System.Reflection.AssemblyCopyrightAttribute, string> CopyrightReader;

            public static Func<System.Reflection.AssemblyCompanyAttribute, string> CompanyReader;

            public static Func<System.Reflection.AssemblyTrademarkAttribute, string> TrademarkReader;

            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Each Read method forwards its attribute to its own holder call; nothing else happens
            /// here.
            /// </summary>
            internal string ReadTitle(System.Reflection.AssemblyTitleAttribute attribute)
            {
                return SharedHolder1272.Call(attribute);
            }

            internal string ReadDescription(System.Reflection.AssemblyDescriptionAttribute attribute)
            {
                return SingletonHolder1111.Call(attribute);
            }

            internal string ReadProduct(System.Reflection.AssemblyProductAttribute attribute)
            {
                return ProductAttributeReader.Call(attribute);
            }

            internal string ReadCopyright(System.Reflection.AssemblyCopyrightAttribute attribute)
            {
                return SingletonHolder1062.Call(attribute);
            }

            internal string ReadCompany(System.Reflection.AssemblyCompanyAttribute attribute)
            {
                return ConstantHolder096.Call(attribute);
            }

            internal string ReadTrademark(System.Reflection.AssemblyTrademarkAttribute attribute)
            {
                return ValueHolder007.Call(attribute);
            }
        }
    }

    internal static class RetryHelper
    {
        public static void Fail()
        {
            // Throws whatever exception InstanceHolder752 supplies.
            throw InstanceHolder752.Invoke();
        }

        /// <summary>
        /// The number of tries depends on attempts and on a start and step read from embedded data.
        /// If attempts is below the start, func is never called and the method falls straight
        /// through to the failure return. The return inside try still runs the finally block, so
        /// onFinally runs after every try, including a successful one.
        /// </summary>
        public static bool TryInvoke<T>(Func<T> func, out T result, Action<Exception> onError = null, Action onFinally = null, int attempts = 1, int delay = 0)
        {
            for (int attempt = EmbeddedDataReader.ReadInt32(36628); attempt <= attempts; attempt += EmbeddedDataReader.ReadInt32(36636))
            {
                try
                {
                    // result is assigned only when func returns normally. A throwing call leaves
                    // it for the default assigned after the loop.
                    result = func();
                    bool succeeded = EmbeddedDataReader.ReadInt32(36632) != 0;
                    return succeeded;
                }
                catch (Exception ex)
                {
                    if (onError != null)
                    {
                        ConstantHolder086.Call(onError, ex);
                    }
                    // The delay call runs after every failed try, including the last one, before
                    // the loop ends.
                    SingletonHolder0272.Invoke(delay);
                }
                finally
                {
                    if (onFinally != null)
                    {
                        InstanceHolder012.Call(onFinally);
                    }
                }
            }
            result = default(T);
            return EmbeddedDataReader.ReadInt32(36640) != 0;
        }

        public static bool TryInvoke(Action action, Action<Exception> onError = null, Action onFinally = null, int attempts = 1, int delay = 0)
        {
            object ignored;
            // Wraps the action so the generic loop can run it; the object it produces is always
            // null and is discarded. A null action is skipped inside RunAction, so the call counts
            // as a success.
            return TryInvoke<object>(new Func<object>(new RetryHelper.ActionClosure { action = action }.RunAction), out ignored, onError, onFinally, attempts, delay);
        }

        private sealed class ActionClosure
        {
            public Action action;

            internal object RunAction()
            {
                Action current = action;
                if (current != null)
                {
                    InstanceHolder012.Call(current);
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The caller and one worker thread hand off through two events and a shared result field. The
    /// caller sets requestSignal and waits on doneSignal; the worker waits for the request, stores
    /// the value and sets done.
    /// </summary>
    internal static class TimedRunner
    {
        public static string ReadWithTimeout(int timeout)
        {
            var state = new TimedRunner.ReaderState();
            state.requestSignal = SpokeToken.Invoke(EmbeddedDataReader.ReadInt32(36612) != 0);
            state.doneSignal = SpokeToken.Invoke(EmbeddedDataReader.ReadInt32(36616) != 0);
            state.result = "";
            System.Threading.Thread thread = InstanceHolder0352.Invoke(new System.Threading.ThreadStart(state.Run));
            Jasper2.Call(thread, EmbeddedDataReader.ReadInt32(36620) != 0);
            ThreadStarter.Call(thread);
            bool requested = SignalSetter.Call(state.requestSignal);
            // The timeout is multiplied by an embedded factor. Under default unchecked int
            // arithmetic a very large timeout can wrap around.
            if (TimedSignalWaiter.Call(state.doneSignal, timeout * EmbeddedDataReader.ReadInt32(36624)))
            {
                // Joining first waits for the worker to return after setting doneSignal, so
                // neither event is disposed while the worker is still using it.
                thread.Join();
                state.requestSignal.Dispose();
                state.doneSignal.Dispose();
                return state.result;
            }
            // A timeout throws an exception built from an embedded string and the timeout as text.
            // The events are not disposed on this path.
            throw InstanceHolder0942.Invoke(InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(59759), IntToStringConverter.Invoke(ref timeout)));
        }

        private sealed class ReaderState
        {
            public System.Threading.AutoResetEvent requestSignal;

            public string result;

            public System.Threading.AutoResetEvent doneSignal;

            /// <summary>
            /// Despite the loop, the body runs once: wait, read, signal, return. result is written
            /// before doneSignal is set, so the caller reads it only after the value is stored.
            /// </summary>
            internal void ReadLoop()
            {
                while (true)
                {
                    bool requested = SignalWaiter.Call(requestSignal);
                    result = InstanceHolder081.Invoke();
                    bool done = SignalSetter.Call(doneSignal);
                    return;
                }
            }

            internal void Run()
            {
                ReadLoop();
            }
        }
    }

    internal static class EnumerableExtensions
    {
        public static HashSet<T> ToHashSetOrEmpty<T>(this System.Collections.Generic.IEnumerable<T> items)
        {
            // Null input is replaced by an array whose length is read from embedded data. Any
            // elements it has are default(T) and end up in the set.
            return new System.Collections.Generic.HashSet<T>(items ?? new T[EmbeddedDataReader.ReadInt32(36644)]);
        }

        /// <summary>
        /// Adds each item; HashSet.Add ignores duplicates. A null items argument throws at
        /// GetEnumerator.
        /// </summary>
        public static void AddAll<T>(this System.Collections.Generic.HashSet<T> set, System.Collections.Generic.IEnumerable<T> items)
        {
            var enumerator = items.GetEnumerator();
            try
            {
                while (ConstantHolder1272.Call(enumerator))
                {
                    T item = enumerator.Current;
                    set.Add(item);
                }
            }
            finally
            {
                // Disposal happens in finally, so the enumerator is released even if advancing or
                // adding throws.
                if (enumerator != null)
                {
                    ComponentDisposer.Call(enumerator);
                }
            }
        }
    }
}

/*
 * Links two data sources of one type so they act as one. A change raised by either source is
 * copied into the other and raised again from the pair, and a write to the pair goes to both
 * sources. A read returns the first source that reports a visible control, or the first source if
 * none does. A shared flag drops the inner change events that this copying itself causes.
 */
namespace Mirivex.UICommon
{
    public static class UIDataSourceUtils
    {
        public static IDataSource<T> PairDss<T>(IDataSource<T> ds1, IDataSource<T> ds2)
        {
            return new PairedDataSource<T>(ds1, ds2);
        }

        /// <summary>
        /// Skips sources that are not IEnableDataSource, and falls back to dss[0], so the array
        /// must be non-empty.
        /// </summary>
        private static T GetDsValue<T>(IDataSource<T>[] dss)
        {
            foreach (var ds in dss) {
                if (ds is IEnableDataSource enableDs
                    && enableDs.IsControlVisible()) {
                    return ds.Value;
                }
            }

            return dss[0].Value;
        }

        private static void SetDsValue<T>(IDataSource<T>[] dss, T v)
        {
            foreach( var ds in dss)
                ds.Value = v;
        }
        
        private class PairedDataSource<T> : IDataSource<T>
        {
            private readonly IDataSource<T>[] _dss;
            public T Value 
            {
                get => GetDsValue(_dss);
                set
                {
                    SetValue(value);
                    FireValueSet();
                }
            }

            public PairedDataSource(IDataSource<T> ds1, IDataSource<T> ds2)
            {
                _dss = new [] { ds1, ds2 };

                ds1.ValueChanged += (sender, args) => OnInnerValueChanged(ds1, ds2, args);
                ds2.ValueChanged += (sender, args) => OnInnerValueChanged(ds2, ds1, args);
            }

            /// <summary>
            /// True while the pair writes into its inner sources, so that their resulting
            /// ValueChanged events are ignored and do not bounce back.
            /// </summary>
            private bool _syncing;

            private void OnInnerValueChanged(IDataSource<T> source, IDataSource<T> target, ValueEventArgs<T> args)
            {
                // 1. Prevent valueChanged feedback echo loop
                if (_syncing)
                    return;

                // 2. Prevent recompute
                _syncing = true;
                try
                {
                    // This write raises the target's own ValueChanged, which returns early above
                    // because _syncing is set.
                    target.Value = args.ValueState.Value;
                }
                finally
                {
                    _syncing = false;
                }

                // Raised once per outside change, with the source's original args, after the flag
                // is cleared.
                ValueChanged?.Invoke(this, args);
            }

            private void SetValue(T value)
            {
                // Inner change events raised during these writes are dropped, so a write through
                // the pair raises ValueSet but not ValueChanged.
                _syncing = true;
                try
                {
                    SetDsValue(_dss, value);
                }
                finally
                {
                    _syncing = false;
                }
            }

            private void FireValueSet()
            {
                ValueSet?.Invoke(this, System.EventArgs.Empty);
            }

            public event ValueActionHandler<T> ValueChanged;
            public event System.EventHandler ValueSet;

            public bool IsValid => true;

            public void FireValueChanged()
            {
                ValueChanged?.Invoke(this, Value);
            }

            public void ResetToDefault()
            {
            }

            public void ShowUserValidationResult()
            {
            }
        }
    }
}

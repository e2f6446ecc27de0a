/*
 * Presents a data source holding an ICollection<T> as one holding an IList<T>, passing value
 * access, validity, reset and validation display through to the wrapped source. Change events from
 * the wrapped source are rebuilt as list-typed events, and ValueSet is forwarded with the wrapped
 * source's sender. Values that already implement IList<T> pass through as the same instance; other
 * collections are copied into a new list.
 */
using Mirivex.UICommon;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
namespace Mirivex.Controls.ControlWrappers
{
    public class Collection2ListDataSourceAdapter<T> : IDataSource<IList<T>>
    {
        private readonly IDataSource<ICollection<T>> nestedSource;
        public event System.EventHandler ValueSet;
        public Collection2ListDataSourceAdapter(IDataSource<ICollection<T>> nestedSource)
        {
            this.nestedSource = nestedSource;
            this.nestedSource.ValueChanged += this.NestedSource_ValueChanged;
            // The original sender is forwarded, so handlers see the wrapped source rather than
            // this adapter.
            this.nestedSource.ValueSet += (s, e) => this.ValueSet?.Invoke(s, e);
        }

        public void FireValueChanged()
        {
            // Reports the current value as valid and names this adapter as the sender.
            this.ValueChanged?.Invoke(this, new ValueEventArgs<IList<T>>(ValueState<IList<T>>.Valid(this.Value)));
        }

        private void NestedSource_ValueChanged(object sender, ValueEventArgs<ICollection<T>> e)
        {
            // The list conversion is skipped when nobody is subscribed.
            if (this.ValueChanged != null)
            {

                ValueState<IList<T>> v;
                if (e.ValueState.IsValid)
                    v = ValueState<IList<T>>.Valid(SmartToList(e.ValueState.Value));
                else
                    v = ValueState<IList<T>>.NotValid(
                            e.ValueState.ErrorMessage,
                            e.ValueState.Value.WithEnumerable().ToList()
                        );
                this.ValueChanged(sender, new ValueEventArgs<IList<T>>(v));
            }
        }

        public IList<T> Value
        {
            get { return SmartToList(this.nestedSource.Value); }
            set { this.nestedSource.Value = SmartToList(value); }
        }

        public bool IsValid
        {
            get { return this.nestedSource.IsValid; }

        }
        public event ValueActionHandler<IList<T>> ValueChanged;

        public void ResetToDefault()
        {
            this.nestedSource.ResetToDefault();
        }

        public void ShowUserValidationResult()
        {
            this.nestedSource.ShowUserValidationResult();
        }

        /// <summary>
        /// A List&lt;T&gt; comes back as the same instance, so edits to it reach the source; a
        /// HashSet&lt;T&gt; is copied into a new List&lt;T&gt;; null stays null.
        /// </summary>
        internal static IList<T> SmartToList(ICollection<T> value)
        {
            if (value == null)
                return null;
            var l = value as IList<T>;
            return l != null ? l : value.ToList();
        }
    }
}

/*
 * Presents a data source holding an IList<T> as one holding an ICollection<T>, the reverse of
 * Collection2ListDataSourceAdapter, passing reset, validity and validation display through to the
 * wrapped source. Reads return the wrapped list as it is, and writes are turned into a list before
 * they are stored. Change events are re-raised with the collection type and the original sender,
 * and ValueSet is forwarded as is.
 */
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
    public class List2CollectionDataSourceAdapter<T> : IDataSource<ICollection<T>>
    {
        private readonly IDataSource<IList<T>> nestedSource;
        public event System.EventHandler ValueSet;
        public void FireValueChanged()
        {
            // The wrapped source raises its own ValueChanged, which comes back to this adapter's
            // subscribers through NestedSource_ValueChanged.
            this.nestedSource?.FireValueChanged();
        }
        public List2CollectionDataSourceAdapter(IDataSource<IList<T>> nestedSource)
        {
            this.nestedSource = nestedSource;
            this.nestedSource.ValueChanged += this.NestedSource_ValueChanged;
            this.nestedSource.ValueSet += (s, e) => this.ValueSet?.Invoke(s, e);
        }

        private void NestedSource_ValueChanged(object sender, ValueEventArgs<IList<T>> e)
        {
            if (this.ValueChanged != null)
            {

                ValueState<ICollection<T>> v;
                // No conversion is needed because every IList<T> is already an ICollection<T>.
                if (e.ValueState.IsValid)
                    v = ValueState<ICollection<T>>.Valid(e.ValueState.Value);
                else
                    v = ValueState<ICollection<T>>.NotValid(
                            e.ValueState.ErrorMessage,
                            e.ValueState.Value
                        );
                this.ValueChanged(sender, new ValueEventArgs<ICollection<T>>(v));
            }
        }

        public ICollection<T> Value
        {
            get { return this.nestedSource.Value; }
            // A value that is already a list is stored as the same instance; any other collection
            // is stored as a new List<T> copy.
            set { this.nestedSource.Value = Collection2ListDataSourceAdapter<T>.SmartToList(value); }
        }

        public bool IsValid
        {
            get { return this.nestedSource.IsValid; }

        }
        public event ValueActionHandler<ICollection<T>> ValueChanged;

        public void ResetToDefault()
        {
            this.nestedSource.ResetToDefault();
        }

        public void ShowUserValidationResult()
        {
            this.nestedSource.ShowUserValidationResult();
        }
    }
}

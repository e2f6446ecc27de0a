using System;
using System.Collections.Generic;
using Mirivex.Controls.GroupList.ExportGrid;

namespace Mirivex.Controls.GroupList.Sections
{
    /// <summary>
    /// Represents the identifier for data row
    /// </summary>
    public class DataRowIdentifier : RowIdentifier
    {
        /// <summary>
        /// A data row has no grouping levels, so every instance shares these zero-length arrays.
        /// </summary>
        private static readonly Column[] _emptyColumnList = new Column[0];
        private static readonly object[] _emptyColumnValues = new object[0];
        private object _item;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ident">Identifier of this row</param>
        /// <param name="item">Item of this row</param>
        public DataRowIdentifier(int ident, object item)
        {
            _item = item;
            Ident = ident;
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GroupValues"/>
        /// </summary>
        public override object[] GroupValues
        {
            get
            {
                return _emptyColumnValues;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GroupColumns"/>
        /// </summary>
        public override Column[] GroupColumns
        {
            get
            {
                return _emptyColumnList;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.Items"/>
        /// </summary>
        public override object[] Items
        {
            get
            {
                // A data row always stands for exactly one item, returned in a new array on each
                // call.
                return new object[] { _item };
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.SortIndex"/>
        /// </summary>
        public override int SortIndex
        {
            get
            {
                // Data rows report 1 and group rows report 2.
                return 1;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.ExportRow(Column[])"/>
        /// </summary>
        public override GridRow ExportRow(Column[] columns)
        {
            var values = new List<object>();

            foreach (var c in columns)
            {
                // Only the Custom Excel format uses the formatted accessor, falling back to the
                // raw value when no formatter is set. Every other format exports the raw value.
                var item = c.ColumnExcelDataFormat == GridColumnFormat.Custom
                    ? (c.ColumnItemFormattedAccessor != null ? c.ColumnItemFormattedAccessor(_item) : c.ColumnItemAccessor(_item))
                    : c.ColumnItemAccessor(_item);

                values.Add(item);
            }
            return new GridOrdinaryRow(Ident, values);
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.Equals(object)"/>
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>True id equal; False if not</returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is DataRowIdentifier))
            {
                return false;
            }
            var previous = obj as DataRowIdentifier;
            // Equality is reference identity of the item. The item's own Equals and the Ident are
            // both ignored.
            return previous._item == _item;
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GetHashCode()"/>
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Items that are the same reference give the same hash, which keeps this consistent
            // with Equals.
            return _item.GetHashCode();
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GetRowReference()"/>
        /// </summary>
        /// <returns>Row reference</returns>
        public override RowIdentifierReference GetRowReference()
        {
            return new DataRowIdentifierReference(_item) as RowIdentifierReference;
        }
    }
}

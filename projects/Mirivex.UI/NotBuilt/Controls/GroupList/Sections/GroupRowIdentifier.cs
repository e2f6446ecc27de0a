using System;
using System.Collections.Generic;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Controls.Utility;

namespace Mirivex.Controls.GroupList.Sections
{
    /// <summary>
    /// Represents the identifier for group rows
    /// </summary>
    internal class GroupRowIdentifier : RowIdentifier
    {
        private readonly int _hashCode;

        /// <summary>
        /// The group value that belongs to this group
        /// </summary>
        public object GroupValue { get; private set; }

        private object[] _listItems;

        private readonly object[] _groupValues;

        private readonly Column[] _groupColumns;

        private object[][] _path;

        /// <summary>
        /// Start index in the list
        /// </summary>
        public int Start;

        /// <summary>
        /// End index in the list plus one
        /// </summary>
        public int End;

        private Func<object, string> valueToStringConverter;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start">Start row index within the list</param>
        /// <param name="listItems">List items</param>
        /// <param name="columns">Column collection that contains the grouping columns</param>
        /// <param name="groupIndex">Index of the column within the grouped columns</param>
        /// <param name="groupIdent">Identifier of the group</param>
        /// <param name="groupValue">The group value for this row</param>
        /// <param name="item">Item that belongs to this group</param>
        /// <param name="path">Grouping path</param>
        /// <param name="toStringConverter">String converter delegate</param>
        public GroupRowIdentifier(
            int start,
            object[] listItems,
            ColumnList columns,
            int groupIndex,
            int groupIdent,
            object groupValue,
            object item,
            object[][] path,
            Func<object, string> toStringConverter)
        {
            EventingList<Column> groupedColumns = columns.GroupedItems;
            _listItems = listItems;
            // There is one slot per grouping level, from the outermost down to groupIndex. For
            // example, groupIndex 1 gives 2 entries.
            _groupValues = new object[groupIndex + 1];
            _groupColumns = new Column[groupIndex + 1];

            _hashCode = 0;

            for (int i = 0; i <= groupIndex; i++)
            {
                // Group values are stored as text, so equality and hashing compare strings. A null
                // value becomes an empty string.
                string value = Convert.ToString(groupedColumns[i].GroupItemAccessor(item));
                _groupValues[i] = value;
                _groupColumns[i] = groupedColumns[i];

                // The hash is the sum of the level hashes and wraps on overflow. Being
                // order-independent, the same values at swapped levels hash alike, and Equals then
                // tells them apart.
                _hashCode += value.GetHashCode();
            }

            Start = start;
            // End starts equal to Start, so Items is empty until End is moved.
            End = start;
            Ident = groupIdent;
            GroupValue = groupValue;
            _path = path;
            valueToStringConverter = toStringConverter;
        }

        /// <summary>
        /// These values are kept as given, without the conversion to strings. Only one column is
        /// stored, however many values there are. Path and the converter stay null.
        /// </summary>
        internal GroupRowIdentifier(object[] groupValues, Column groupColumn)
        {
            _hashCode = 0;
            foreach (object value in groupValues)
            {
                _hashCode += value.GetHashCode();
            }

            Start = -1;
            End = -1;
            _listItems = null;
            _groupValues = groupValues;
            _groupColumns = new Column[] { groupColumn };

            // The last value, the innermost level, becomes the group value.
            GroupValue = groupValues[groupValues.Length - 1];
        }

        /// <summary>
        /// Grouping path
        /// </summary>
        public object[][] Path
        {
            get
            {
                return _path;
            }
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
            if (!(obj is GroupRowIdentifier))
            {
                return false;
            }

            var previous = obj as GroupRowIdentifier;
            // Rows at different grouping depths never match.
            if (previous._groupValues.Length != _groupValues.Length)
            {
                return false;
            }

            for (int i = 0; i < _groupValues.Length; i++)
            {
                // Compares level by level with the values' own Equals, which is ordinal text
                // comparison for values built by the first constructor.
                if (!_groupValues[i].Equals(previous._groupValues[i]))
                {
                    return false;
                }
            }

            // object.Equals accepts a null GroupValue on either side. GroupValue is not in the
            // hash, which stays consistent because equal rows still hash alike.
            if (!object.Equals(GroupValue, previous.GroupValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The row value as string
        /// </summary>
        /// <returns>The row value as string</returns>
        public override object RowGroupText
        {
            get
            {
                if (valueToStringConverter == null)
                {
                    return GroupValue.ToString();
                }

                return valueToStringConverter(GroupValue);
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GetHashCode()"/>
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return _hashCode;
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GetRowReference()"/>
        /// </summary>
        /// <returns>Row reference</returns>
        public override RowIdentifierReference GetRowReference()
        {
            return new GroupRowIdentifierReference(_path) as RowIdentifierReference;
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GroupColumns"/>
        /// </summary>
        public override Column[] GroupColumns
        {
            get
            {
                return _groupColumns;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.GroupValues"/>
        /// </summary>
        public override object[] GroupValues
        {
            get
            {
                return _groupValues;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.Items"/>
        /// </summary>
        public override object[] Items
        {
            get
            {
                // Copies the half-open range [Start, End). For example, Start 4 and End 7 gives
                // items 4, 5 and 6.
                int count = End - Start;
                object[] items = new object[count];
                Array.Copy(_listItems, Start, items, 0, count);
                return items;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.SortIndex"/>
        /// </summary>
        public override int SortIndex
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Overrides <see cref="RowIdentifier.ExportRow(Column[])"/>
        /// </summary>
        public override GridRow ExportRow(Column[] columns)
        {
            List<object> values = new List<object>();
            // The group text goes in the first cell and the other columns get empty strings, so
            // the row has one value per column. With no columns there is still one value.
            string item = string.Format("{0}", Convert.ToString(GroupValue));

            values.Add(item);

            for (int i = 1; i < columns.Length; i++)
            {
                values.Add(string.Empty);
            }

            return new GridGroupRow(Ident, values, Convert.ToString(GroupValue));
        }
    }
}

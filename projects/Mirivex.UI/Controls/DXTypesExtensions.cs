/*
 * Converts WinForms and GroupList enumeration values into their DevExpress equivalents so they can
 * be applied to grid columns. Each enum conversion is a plain switch. Any value outside the listed
 * cases, such as an integer cast to the enum, raises ArgumentOutOfRangeException naming the
 * parameter.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace Mirivex.Controls
{
    public static class DXTypesExtensions
    {
        public static ColumnSortOrder ToDxSortOrder(this SortOrder sortOrder)
        {
            switch (sortOrder)
            {
                case SortOrder.None:
                    return ColumnSortOrder.None;
                case SortOrder.Ascending:
                    return ColumnSortOrder.Ascending;
                case SortOrder.Descending:
                    return ColumnSortOrder.Descending;
                default:
                    throw new ArgumentOutOfRangeException("sortOrder");
            }
        }

        /// <summary>
        /// Never yields DefaultBoolean.Default, so the DevExpress option is always set explicitly
        /// on or off.
        /// </summary>
        public static DefaultBoolean ToDxDefaultBoolean(this bool value)
        {
            return value ? DefaultBoolean.True : DefaultBoolean.False;
        }

        public static HorzAlignment ToDxHorzAlignment(this GroupList.Alignment alignment)
        {
            switch (alignment)
            {
                case GroupList.Alignment.Left:
                    // Left and Right become DevExpress's Near and Far.
                    return HorzAlignment.Near;
                case GroupList.Alignment.Center:
                    return HorzAlignment.Center;
                case GroupList.Alignment.Right:
                    return HorzAlignment.Far;
                default:
                    throw new ArgumentOutOfRangeException("alignment");
            }
        }

        public static FixedStyle ToDxFixedStyle(this GroupList.ColumnPlacement columnPlacement)
        {
            switch (columnPlacement)
            {
                case GroupList.ColumnPlacement.Left:
                    return FixedStyle.Left;
                // Underfined maps to FixedStyle.None, so such a column is not fixed and scrolls
                // with the others.
                case GroupList.ColumnPlacement.Underfined:
                    return FixedStyle.None;
                case GroupList.ColumnPlacement.Right:
                    return FixedStyle.Right;
                default:
                    throw new ArgumentOutOfRangeException("columnPlacement");
            }
        }
    }
}

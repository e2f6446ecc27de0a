/*
 * Binds DevExpress grid columns and detail levels to members of T by reading the member name out
 * of a lambda, not a string literal. Each method writes that name into the column's FieldName, or
 * a level's RelationName, and returns the same helper so calls can be chained. The decimal and
 * date methods also set a display format.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Mirivex.Controls
{
    public class DXGridBindingHelper<T>
    {
        public DXGridBindingHelper<T> Decimal(GridColumn column, Expression<Func<T, decimal?>> memberFunc)
        {
            column.FieldName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            column.DisplayFormat.FormatType = FormatType.Numeric;
            // Groups thousands and always shows two decimals: with comma and dot separators,
            // 1234.5 displays as 1,234.50.
            column.DisplayFormat.FormatString = "{0:#,0.00}";
            return this;
        }

        public DXGridBindingHelper<T> Text(GridColumn column, Expression<Func<T, string>> memberFunc)
        {
            column.FieldName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            return this;
        }

        public DXGridBindingHelper<T> Details(GridLevelNode column, Expression<Func<T, IList>> memberFunc)
        {
            // A detail level is linked by relation name, so the list-valued member's name becomes
            // the relation the grid opens.
            column.RelationName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            return this;
        }

        public DXGridBindingHelper<T> Bool(GridColumn column, Expression<Func<T, bool>> memberFunc)
        {
            column.FieldName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            return this;
        }

        public DXGridBindingHelper<T> Date(GridColumn column, Expression<Func<T, DateTime>> memberFunc)
        {
            column.FieldName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            // Only the format type is set here; the column's FormatString is left as it already
            // was.
            column.DisplayFormat.FormatType = FormatType.DateTime;
            return this;
        }

        public DXGridBindingHelper<T> Object(GridColumn column, Expression<Func<T, object>> memberFunc)
        {
            column.FieldName = Mirivex.Clr.ReflectionHelper.GetMemberInfo(memberFunc).Name;
            return this;
        }
    }
}

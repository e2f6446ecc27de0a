/*
 * Supplies a computed, display-only column: each value comes from calling the accessor on a row
 * object. DomainObjectRow.Recalculate uses CantCalculateState instead when no row object can be
 * built.
 */
using System;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid
{
    internal class CalculativeColumnMap<T, TField> : ICalculativeMap<T>
    {
        private readonly string columnCaption;
        private readonly Func<T, TField> valueAccessor;

        public CalculativeColumnMap(string columnCaption, Func<T, TField> valueAccessor)
        {
            this.columnCaption = columnCaption;
            this.valueAccessor = valueAccessor;
        }

        public string ColumnCaption
        {
            get { return columnCaption; }
        }

        public IColumnValueState GetValueFromObject(T domainObject)
        {
            // An exception thrown by the accessor becomes an invalid state carrying its message
            // and default(TField), so one failing computation marks only this cell.
            try
            {
                return new ColumnValueState<TField>(valueAccessor(domainObject));
            }
            catch (Exception e)
            {
                return new ColumnValueState<TField>(ValueState<TField>.NotValid(e.Message, default(TField)), "???");
            }
        }

        public IColumnValueState GetInitValue()
        {
            return new ColumnValueState<TField>(default(TField));
        }

        public IColumnValueState CantCalculateState()
        {
            return new ColumnValueState<TField>(ValueState<TField>.NotValid("???", default(TField)), "???");
        }
    }
}

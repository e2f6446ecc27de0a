/*
 * Holds one grid row as per-column cell states keyed by caption and rebuilds the domain object
 * from them on demand. Setting Value loads each column's state from an object. Reading goes
 * through ConstructValue, which writes editable cells into the stored object or into a new
 * default-constructed one, then applies the column validation. SetCellValueState and SetProperty
 * change one cell and then refresh the computed columns through Recalculate. Error reporting,
 * styles and editor locking all work on the constructed object and give neutral results when it
 * can't be built.
 */
using System;
using System.Drawing;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.Clr.Standard;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Domain;
using Mirivex.UICommon;
using DxErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Mirivex.Controls.EditableDxGrid
{
    public class DomainObjectRow<T> : IObjectConstructor<T>, IDXDataErrorInfo where T : class 
    {
        /// <summary>
        /// Built lazily on first access, seeding each configured column with its initial value; the
        /// copy constructor assigns it directly, so that seeding is skipped there.
        /// </summary>
        private AutoDictionary<string, IColumnValueState> cellValues;

        private AutoDictionary<string, IColumnValueState> CellValues 
        {
            get
            {
                if (cellValues == null)
                {
                    cellValues = new AutoDictionary<string, IColumnValueState>();
                    foreach (var column in gridConfiguration)
                        cellValues[column.ColumnCaption] = column.GetInitValue();
                }
                return cellValues;
            }
            set { cellValues = value; }
        }

        private readonly GridConfiguration<T> gridConfiguration;

        private T value;

        public DomainObjectRow(GridConfiguration<T> gridConfiguration)
        {
            this.gridConfiguration = gridConfiguration;
            value = default(T);
        }

        public DomainObjectRow(GridConfiguration<T> gridConfiguration, DomainObjectRow<T> onBase)
            : this(gridConfiguration)
        {
            // Only the cell states are taken from onBase; the stored object stays null, so this
            // row builds a new object on each read.
            CellValues = new AutoDictionary<string, IColumnValueState>(onBase.CellValues);
        }

        public T Value
        {
            get
            {
                var valueState = GetValueState();
                // An invalid row reads as null rather than as a partly filled object;
                // GetValueState still exposes that object.
                return valueState.IsValid ? valueState.Value : default(T);
            }
            set
            {
                // The object is kept so that later reads write edits into it instead of into a new
                // instance.
                this.value = value;
                
                foreach (var column in gridConfiguration)
                    CellValues[column.ColumnCaption] = column.GetValueFromObject(value);
            }
        }

        public ValueState<T> GetValueState()
        {
            // Construction fails first on any cell already marked invalid. Only after that are the
            // column rules applied, and the first column with errors makes the whole state invalid
            // while still carrying the object.
            var res = ConstructValue(value);
            if (!res.IsValid)
                return res;

            var t = res.Value;

            foreach (var s in gridConfiguration.PropertyMaps)
            {
                var cellValueState = CellValues[s.ColumnCaption];

                if (cellValueState != null)
                {
                    if (s.Validate(cellValueState.Value).HasErrors())
                        return ValueState<T>.NotValid("Некоторые поля некорректны", t);
                }
            }

            return ValueState<T>.Valid(t);
        }

        private ValueState<T> ConstructValue(T currentValue)
        {
            // Computed before any writes and over all property maps, read-only ones included, so
            // an invalid read-only cell also fails construction.
            var existsInvalidCell = gridConfiguration.PropertyMaps.Select(x => CellValues[x.ColumnCaption]).Where(x => x != null).Any(x => !x.IsValid);

            // With no stored object, each call creates a new one. With a stored object, edits are
            // written into that same instance, so every read of Value or GetValueState changes it.
            var t = currentValue ?? ReflectionHelper.UseDefaultConstructor<T>();

            foreach (var s in gridConfiguration.PropertyMaps.Where(x => !x.ReadOnly))
            {
                var cellValueState = CellValues[s.ColumnCaption];

                // Invalid cells are written too, so a NotValid result still carries an object with
                // every edit applied.
                if (cellValueState != null)
                    s.SetValueToObject(t, cellValueState.Value);
            }

            return existsInvalidCell ? ValueState<T>.NotValid("Некоторые поля заполнены некорректно", t) : ValueState<T>.Valid(t);
        }

        public T CreateValuePartial()
        {
            // Unlike ConstructValue, always starts from a new object and skips invalid cells,
            // giving a best-effort object even when the row is not valid.
            var t = ReflectionHelper.UseDefaultConstructor<T>();

            foreach (var s in gridConfiguration.PropertyMaps.Where(x => !x.ReadOnly))
            {
                var cellValueState = CellValues[s.ColumnCaption];

                if (cellValueState != null)
                {
                    if (cellValueState.IsValid)
                        s.SetValueToObject(t, cellValueState.Value);
                }
            }

            return t;
        }

        public System.Reflection.MemberInfo GetMemberInfo(string columnCaption)
        {
            return gridConfiguration.PropertyMaps.FirstOrDefault(x => x.ColumnCaption == columnCaption).With(x => x.GetMemberInfo());
        }

        public bool IsValid
        {
            get
            {
                var valSt = GetValueState();
                // Requires the cell-level state and the object-level rules, from IValidable and
                // from the grid configuration, to pass.
                return valSt.IsValid && !Validate(valSt.Value).HasErrors();
            }
        }

        /// <summary>
        /// propertyName is matched against column captions, so computed columns and unknown names
        /// get no error. A cell already marked invalid reports its own message as critical, ahead
        /// of the column rules.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var property = gridConfiguration.PropertyMaps.FirstOrDefault(x => x.ColumnCaption == propertyName);
            if (property == null) return;

            var cellValueState = CellValues[propertyName];
            if (cellValueState == null) return;

            if (!cellValueState.IsValid)
            {
                info.ErrorType = DxErrorType.Critical;
                info.ErrorText = cellValueState.ErrorMessage;
                return;
            }

            var vres = property.Validate(cellValueState.Value);
            FillErrorInfo(info, vres);
        }

        public void GetError(ErrorInfo info)
        {
            // Row-level rules run only when the object can be built; otherwise info is left
            // untouched.
            var vs = GetValueState();
            if (vs.IsValid)
                FillErrorInfo(info, Validate(vs.Value));
        }

        private ValidationResult Validate(T aValue)
        {
            var vres = new ValidationResult();
            // Objects that aren't IValidable contribute nothing; the configuration's rules are
            // merged in either case.
            if (aValue is IValidable)
                vres = ((IValidable)aValue).Validate();

            vres.AddFromAnotherValidationResult(gridConfiguration.Validate(aValue));

            return vres;
        }

        private void FillErrorInfo(ErrorInfo info, ValidationResult validationResult)
        {
            // Errors are checked second so that they overwrite any warning type and text; with
            // neither, info keeps what it had.
            if (validationResult.HasWarnings())
            {
                info.ErrorType = DxErrorType.Warning;
                info.ErrorText = validationResult.WarningsToString();
            }
            if (validationResult.HasErrors())
            {
                info.ErrorType = DxErrorType.Critical;
                info.ErrorText = validationResult.ErrorsToString();
            }
        }

        public bool IsCellEditorDisabled(string caption)
        {
            var valueState = GetValueState();
            // An invalid row leaves every editor enabled.
            return valueState.IsValid && gridConfiguration.IsCellEditorDisabled(caption, valueState.Value);
        }

        public StyleInfo GetCellStyle(string columnCaption)
        {
            var valueState = GetValueState();
            if (!valueState.IsValid)
                return null;

            var value = valueState.Value;
            // The first style whose caption and condition match wins; later matches are ignored.
            var style = gridConfiguration.ColumnStyles.FirstOrDefault(x => x.ColumnCaption == columnCaption && x.Condition(value) && x.Style != null)
                                      .With(x => x.Style);

            // A disabled cell gets grey colours instead of any matched style.
            if (!gridConfiguration.IsCellEditorDisabled(columnCaption, valueState.Value)) return style;

            // Disabled cells are greyed in a StyleInfo of their own, so the shared StyleInfo of a
            // matched ColumnStyle keeps its colours.
            style = new StyleInfo();
            style.ForeColor = Color.LightGray;
            style.BackgroundColor = Color.Gray;

            return style;
        }

        public StyleInfo GetRowStyle()
        {
            var valueState = GetValueState();
            if (!valueState.IsValid)
                return null;
            return gridConfiguration.GetRowStyle(valueState.Value);
        }


        public void SetCellValueState(string columnCaption, IColumnValueState cellValue)
        {
            // Recalculate runs after the store so that computed columns see the new cell value.
            CellValues[columnCaption] = cellValue;
            Recalculate();
        }

        public void SetProperty<TProp>(System.Linq.Expressions.Expression<Func<T, TProp>> member, TProp propertyValue)
        {
            var memInfo = ReflectionHelper.GetMemberInfo(member);
            var cMap = gridConfiguration.PropertyMaps.FirstOrDefault(x => Equals(x.GetMemberInfo(), memInfo));
            // Members with no matching column, or with a read-only one, are ignored silently.
            if (cMap == null || cMap.ReadOnly) return;

            var correctness = cMap.Validate(propertyValue);
            // A value that fails column validation is still stored, as an invalid state that keeps
            // the value, so GetPropertyError reports the error text for that cell.
            IColumnValueState valueState = correctness.HasErrors()
                                                ? new ColumnValueState<TProp>(ValueState<TProp>.NotValid(correctness.ErrorsToString(), propertyValue), propertyValue)
                                                : new ColumnValueState<TProp>(propertyValue);

            SetCellValueState(cMap.ColumnCaption, valueState);
        }

        public void Recalculate()
        {
            var ctValue = ConstructValue(value);

            // If any property cell is invalid, every computed column is set to CantCalculateState
            // instead of calling its accessor.
            if (ctValue.IsValid)
                foreach (var cMap in gridConfiguration.CalculativeColumnMaps)
                    CellValues[cMap.ColumnCaption] = cMap.GetValueFromObject(ctValue.Value);
            else
                foreach (var cMap in gridConfiguration.CalculativeColumnMaps)
                    CellValues[cMap.ColumnCaption] = cMap.CantCalculateState();
        }
        
        public IColumnValueState GetCellValue(string columnCaption)
        {
            return CellValues[columnCaption];
        }
    }
}

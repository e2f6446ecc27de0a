/*
 * Exposes the contract's execution stages, edited in a grid, as a collection data source. An
 * EditableObjectListPresenter over the control's grid defines the columns and holds the rows. Grid
 * edits re-raise ValueChanged here. The Value setter removes duplicate stages before loading them
 * and then raises ValueSet. A new row's start date defaults to the latest existing end date, or to
 * the contract start date from the provider when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Forms.Закупки;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
    public class ЭтапыВКонтрактеPresenter : IDataSource<ICollection<ЭтапИсполненияВКонтракте>>, IЭтапыВКонтрактеProvider
    {
        private readonly EditableObjectListPresenter<ЭтапИсполненияВКонтракте> _этапыEditableObjectListPresenter;
        private System.Func<DateTime> _датаНачалаProvider;
        private ЭтапыВКонтрактеControl _периодИсполненияControl { get; set; }

        public ЭтапыВКонтрактеPresenter(ЭтапыВКонтрактеControl периодИсполненияControl, System.Func<DateTime> датаНачалаProvider)
        {
            _датаНачалаProvider = датаНачалаProvider;
            _периодИсполненияControl = периодИсполненияControl;
            _этапыEditableObjectListPresenter = new EditableObjectListPresenter<ЭтапИсполненияВКонтракте>(_периодИсполненияControl.ЭтапыИсполненияGridView);
            // Start date, end date and name are editable, with names capped at 100 characters. The
            // identifier column is always disabled, so SID is shown but never edited.
            _этапыEditableObjectListPresenter.DateTime("Начало этапа", z => z.StartDate, GetDefaultStartDate)
                .WidthByDefault(100)
                .DateTime("Окончание этапа", z => z.EndDate, GetDefaultEndDate)
                .WidthByDefault(100)
                .String("Наименование этапа", z => z.НаименованиеЭтапа)
                .MaxLength(100)
                .WidthByDefault(100)
                .Long("Идентификатор", x => x.SID, null)
                .DisableIf(x => true);
            _этапыEditableObjectListPresenter.ValueChanged += (a, b) =>
            {
                FireValueChanged();
            };
        }

        public void FireValueChanged()
        {
            // The state sent is always Valid, even when the grid holds invalid rows; listeners
            // must check IsValid themselves.
            ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<ЭтапИсполненияВКонтракте>>(ValueState<ICollection<ЭтапИсполненияВКонтракте>>.Valid(Value)));
        }

        public void RecalculateЭтапыИсполнения()
        {
            _этапыEditableObjectListPresenter.Recalculate();
        }

        public ICollection<ЭтапИсполненияВКонтракте> Value
        {
            // Each read returns a new list, so changing it does not change the grid.
            get => _этапыEditableObjectListPresenter.Value.ToList();
            set
            {
                Setup(value);
                // ValueSet fires only through this setter; ResetToDefault loads an empty list
                // without raising it.
                ValueSet.InvokeHandler(this, null);
            }
        }

        public event EventHandler ValueSet;
        public event ValueActionHandler<ICollection<ЭтапИсполненияВКонтракте>> ValueChanged;

        public bool IsValid => _этапыEditableObjectListPresenter.IsValid;


        public void ResetToDefault()
        {
            Setup(null);
        }

        public void ShowUserValidationResult()
        {
        }

        private void Setup(ICollection<ЭтапИсполненияВКонтракте> периодИсполнения)
        {
            // Null becomes an empty list. Distinct uses the stage type's own equality, which is
            // reference equality unless that type overrides it.
            периодИсполнения = периодИсполнения ?? new List<ЭтапИсполненияВКонтракте>();
            _этапыEditableObjectListPresenter.Value = периодИсполнения.Distinct().ToList();
        }

        public event BeforeDeleteRowEventHandler ЭтапыBeforeDelete;

        /// <summary>
        /// With stages already present, a new row starts at the largest EndDate, so it follows the
        /// last stage rather than the last row added. An empty valid list falls back to the
        /// provider's date. While the grid is invalid, no default is offered.
        /// </summary>
        private DateTime? GetDefaultStartDate()
        {
            if (_этапыEditableObjectListPresenter.IsValid && _этапыEditableObjectListPresenter.Value.Any())
            {
                return _этапыEditableObjectListPresenter.Value.Max(x => x.EndDate);
            }

            if (_этапыEditableObjectListPresenter.IsValid && !_этапыEditableObjectListPresenter.Value.Any())
            {
                return _датаНачалаProvider();
            }
            return null;

        }
        /// <summary>
        /// No default end date is ever suggested; the user must enter it.
        /// </summary>
        private DateTime? GetDefaultEndDate()
        {
            return null;
        }

        /// <summary>
        /// Returns a copy of the current rows, like the Value getter.
        /// </summary>
        public IEnumerable<ЭтапИсполненияВКонтракте> GetЭтапы()
        {
            return _этапыEditableObjectListPresenter.Value.ToList();
        }
    }
}

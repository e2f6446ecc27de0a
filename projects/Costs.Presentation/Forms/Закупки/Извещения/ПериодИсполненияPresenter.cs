/*
 * Shows a procurement's execution stages in an editable grid and exposes them as a data source
 * holding a stage collection. The constructor sets up the grid columns in one of two ways. One is
 * a full set of checkboxes, absolute dates, day offsets and a funding code, whose visibility and
 * enabled state follow four boolean data sources. The other is just two date columns. Grid edits
 * go to OnValueChanged, which raises ValueChanged and ЭтапыChanged; ЭтапыChanged carries a diff
 * against copies of the stages saved on the previous valid notification. Setup replaces the list
 * with the grid handlers detached and then raises one notification itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Forms.Закупки.Контракты;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ПериодИсполненияPresenter : IDataSource<ICollection<ЭтапИсполненияЗакупки>>, IЭтапыProvider
    {
        #region Private

        ПериодИсполненияControl _периодИсполненияControl
        {
            get;
            set;
        }

        readonly EditableObjectListPresenter<ЭтапИсполненияЗакупки> _этапыEditableObjectListPresenter;

        /// <summary>
        /// Called each time a default start date is needed, so the current start-date source is
        /// always read, never one captured at construction.
        /// </summary>
        private Func<IDataSource<DateTime>> _датаНачалаProvider;

        private readonly Func<bool> _кодПоступленияVisibleProvider;
        #endregion
        public ПериодИсполненияPresenter(ПериодИсполненияControl периодИсполненияControl,
                                         Func<IDataSource<DateTime>> датаНачалаProvider,
                                         IDataSource<bool> этапыУказываютсяДнями,
                                         IDataSource<bool> этапыУказываютсяДатамиСДатыЗаключения,
                                         IDataSource<bool> этапыУказываютсяДатамиСДатыНачалаИсполнения,
                                         IDataSource<bool> неРанееДатыЗаключенияКонтракта,
                                         bool толькоАбсолютныеДатыКакВКонтрактеРаньшеБылоИОстается,
                                         Func<bool> кодПоступленияVisibleProvider)
        {
            _датаНачалаProvider = датаНачалаProvider;
            _кодПоступленияVisibleProvider = кодПоступленияVisibleProvider;
            _периодИсполненияControl = периодИсполненияControl;
            // The list presenter wraps the grid view, and the fluent chains below add its columns;
            // Value, IsValid and Recalculate all go through it.
            _этапыEditableObjectListPresenter = new EditableObjectListPresenter<ЭтапИсполненияЗакупки>(_периодИсполненияControl.ЭтапыИсполненияGridView);
                                                    
            if (!толькоАбсолютныеДатыКакВКонтрактеРаньшеБылоИОстается)
            {
                // Each predicate below checks IsValid before reading Value. An invalid source
                // therefore hides a column, because VisibleIf needs a valid true, and leaves it
                // enabled, because DisableIf needs a valid false. For example, with the
                // start-of-execution mode on and the conclusion mode validly off, the "С даты
                // заключения" checkbox is shown but cannot be edited.
                _этапыEditableObjectListPresenter
                    .Check("С даты заключения", z => z.IsFromConclusionDate)
                        .WidthByDefault(115)
                        .DisableIf(x => этапыУказываютсяДатамиСДатыЗаключения.IsValid && !этапыУказываютсяДатамиСДатыЗаключения.Value)
                        .VisibleIf(
                            () =>
                                (этапыУказываютсяДатамиСДатыЗаключения.IsValid && этапыУказываютсяДатамиСДатыЗаключения.Value) ||
                                (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && этапыУказываютсяДатамиСДатыНачалаИсполнения.Value)
                        )
                    .Check("Не ранее даты заключения", z => z.isNotEarlierConclusionDate)
                        .WidthByDefault(155)
                        .DisableIf(
                            x => (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && !этапыУказываютсяДатамиСДатыНачалаИсполнения.Value) ||
                                 (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && этапыУказываютсяДатамиСДатыНачалаИсполнения.Value && 
                                    неРанееДатыЗаключенияКонтракта.IsValid && !неРанееДатыЗаключенияКонтракта.Value))
                        .VisibleIf(
                            () =>
                                (этапыУказываютсяДатамиСДатыЗаключения.IsValid && этапыУказываютсяДатамиСДатыЗаключения.Value) ||
                                (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && этапыУказываютсяДатамиСДатыНачалаИсполнения.Value)
                        )
                    .DateTime("Начало этапа", z => z.StartDate, GetDefaultStartDate)
                        .WidthByDefault(100)
                        .DisableIf(x => этапыУказываютсяДатамиСДатыЗаключения.IsValid && этапыУказываютсяДатамиСДатыЗаключения.Value && x.IsFromConclusionDate )
                        .VisibleIf(
                            () =>
                                (этапыУказываютсяДатамиСДатыЗаключения.IsValid && этапыУказываютсяДатамиСДатыЗаключения.Value) ||
                                (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && этапыУказываютсяДатамиСДатыНачалаИсполнения.Value)
                        )
                    .DateTime("Окончание этапа", z => z.EndDate, GetDefaultEndDate)
                        .WidthByDefault(100)
                        .VisibleIf(
                            () =>
                                (этапыУказываютсяДатамиСДатыЗаключения.IsValid && этапыУказываютсяДатамиСДатыЗаключения.Value) ||
                                (этапыУказываютсяДатамиСДатыНачалаИсполнения.IsValid && этапыУказываютсяДатамиСДатыНачалаИсполнения.Value)
                        )
                    .Int("Начало этапа ", z => z.StartDateOffset)
                        .WidthByDefault(100)
                        .VisibleIf(() => этапыУказываютсяДнями.IsValid && этапыУказываютсяДнями.Value)
                    .Enum<ТипДней>("Тип дней для начала этапа", z => z.StartDateOffsetType)
                        .WidthByDefault(150)
                        .VisibleIf(() => этапыУказываютсяДнями.IsValid && этапыУказываютсяДнями.Value)
                    .Int("Окончание этапа ", z => z.EndDateOffset)
                        .WidthByDefault(100)
                        .VisibleIf(() => этапыУказываютсяДнями.IsValid && этапыУказываютсяДнями.Value)
                    .Enum<ТипДней>("Тип дней для окончания этапа", z => z.EndDateOffsetType)
                        .WidthByDefault(150)
                        .VisibleIf(() => этапыУказываютсяДнями.IsValid && этапыУказываютсяДнями.Value)
                    .Enum<КодПоступленияСредств>("Код поступления",
                        x => x.КодПоступления)
                        .VisibleIf(_кодПоступленияVisibleProvider)
                        .WidthByDefault(200);
            }
            else
            {
                // In the absolute-dates-only layout there are no visibility or disable conditions,
                // so the four boolean sources affect nothing beyond the Recalculate calls below.
                _этапыEditableObjectListPresenter
                    .DateTime("Начало этапа", z => z.StartDate, GetDefaultStartDate)
                        .WidthByDefault(100)
                    .DateTime("Окончание этапа", z => z.EndDate, GetDefaultEndDate)
                        .WidthByDefault(100);
            }

            // The predicates are lambdas evaluated on demand, so every ValueSet and ValueChanged
            // of the mode sources must trigger Recalculate for the grid to re-apply visibility and
            // enabled state.
            этапыУказываютсяДнями.ValueSet += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            этапыУказываютсяДатамиСДатыЗаключения.ValueSet += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            этапыУказываютсяДатамиСДатыНачалаИсполнения.ValueSet += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            неРанееДатыЗаключенияКонтракта.ValueSet += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            этапыУказываютсяДнями.ValueChanged += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            этапыУказываютсяДатамиСДатыЗаключения.ValueChanged += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            этапыУказываютсяДатамиСДатыНачалаИсполнения.ValueChanged += (_, __) => _этапыEditableObjectListPresenter.Recalculate();
            неРанееДатыЗаключенияКонтракта.ValueChanged += (_, __) => _этапыEditableObjectListPresenter.Recalculate();

            // Done once here. Setup later unbinds and rebinds, so each handler stays attached
            // exactly once.
            BindПериодИсполненияEvents();
        }


        #region События

        public event EventHandler ValueSet;
        public event ValueActionHandler<ICollection<ЭтапИсполненияЗакупки>> ValueChanged;
        public event ИзменениеДатЭтаповEventHandler ЭтапыChanged;
        public event BeforeDeleteRowEventHandler ЭтапыBeforeDelete;

        #endregion

        #region Интерфейс

        public ICollection<ЭтапИсполненияЗакупки> Value
        {
            // ToList builds a new list, so adding to or removing from the returned collection
            // never changes the grid; the stage objects inside are the same instances.
            get { return _этапыEditableObjectListPresenter.Value.ToList(); }
            set
            {
                // Setup raises ValueChanged and ЭтапыChanged through OnValueChanged before
                // ValueSet is raised here. A null value becomes an empty list.
                Setup(value);
                ValueSet.InvokeHandler(this, null);
            }
        }
        public bool IsValid
        {
            get { return _этапыEditableObjectListPresenter.IsValid; }
        }

        /// <summary>
        /// Unlike OnValueChanged, this skips the IsValid check, always wraps the value as Valid,
        /// and neither raises ЭтапыChanged nor updates the saved baseline.
        /// </summary>
        public void FireValueChanged()
        {
            var updatedValue = Value;

            if (ValueChanged != null)
                ValueChanged(this,
                    new ValueEventArgs<ICollection<ЭтапИсполненияЗакупки>>(
                        ValueState<ICollection<ЭтапИсполненияЗакупки>>.Valid(updatedValue)));
        }

        public void RecalculateЭтапыИсполнения()
        {
            _этапыEditableObjectListPresenter.Recalculate();
        }

        /// <summary>
        /// Empties the grid via Setup(null). This raises ValueChanged and ЭтапыChanged when valid,
        /// but not ValueSet.
        /// </summary>
        public void ResetToDefault()
        {
            Setup(null);
        }

        public void ShowUserValidationResult()
        {
        }

        #endregion

        #region Внутренняя реализация

        #region Подписки на события

        /// <summary>
        /// Both cell edits and list changes (row add or remove) lead to the same OnValueChanged, so
        /// one user action can produce more than one notification.
        /// </summary>
        void BindПериодИсполненияEvents()
        {
            _периодИсполненияControl.ЭтапыИсполненияGridView.BeforeDelete += ЭтапыИсполненияGridView_BeforeDelete;
            _периодИсполненияControl.ЭтапыИсполненияGridView.CellValueChanged += OnValueChanged;
            _периодИсполненияControl.ЭтапыИсполненияGridView.ListChanged += OnValueChanged;
        }

        /// <summary>
        /// Passes the grid's args object through unchanged; only the sender becomes this presenter.
        /// </summary>
        private void ЭтапыИсполненияGridView_BeforeDelete(object sender, BeforeDeleteRowEventArgs args)
        {
            ЭтапыBeforeDelete?.Invoke(this, args);
        }

        /// <summary>
        /// Must mirror BindПериодИсполненияEvents exactly; otherwise Setup's unbind/rebind would
        /// leave duplicate or missing handlers.
        /// </summary>
        void UnBindПериодИсполненияEvents()
        {
            _периодИсполненияControl.ЭтапыИсполненияGridView.BeforeDelete -= ЭтапыИсполненияGridView_BeforeDelete;
            _периодИсполненияControl.ЭтапыИсполненияGridView.CellValueChanged -= OnValueChanged;
            _периодИсполненияControl.ЭтапыИсполненияGridView.ListChanged -= OnValueChanged;
        }

        #endregion

        /// <summary>
        /// Default start date for a new row. If the list is valid and non-empty, it is the latest
        /// EndDate among existing stages; LINQ Max over DateTime? skips nulls and gives null if all
        /// are null. For example, stages ending on days 10 and 20 give day 20. If the list is valid
        /// and empty, it is the provider's date when that is valid; otherwise null.
        /// </summary>
        private DateTime? GetDefaultStartDate()
        {
            // The provider is called even when the non-empty branch returns without using it.
            var датаНачала = _датаНачалаProvider();
            if (_этапыEditableObjectListPresenter.IsValid && _этапыEditableObjectListPresenter.Value.Any())
            {
                return _этапыEditableObjectListPresenter.Value.Max(x => x.EndDate);
            }
            return _этапыEditableObjectListPresenter.IsValid && !_этапыEditableObjectListPresenter.Value.Any() && датаНачала.IsValid
                ? (DateTime?)датаНачала.Value
                : null;
        }

        /// <summary>
        /// New rows never get a default end date.
        /// </summary>
        private DateTime? GetDefaultEndDate()
        {
            return null;
        }

        void Setup(ICollection<ЭтапИсполненияЗакупки> периодИсполнения)
        {
            UnBindПериодИсполненияEvents();
            var period = периодИсполнения ?? new List<ЭтапИсполненияЗакупки>();
            // Distinct drops repeated entries according to the stage type's equality before the
            // list reaches the grid.
            _этапыEditableObjectListPresenter.Value = period.Distinct().ToList();
            BindПериодИсполненияEvents();
            OnValueChanged(this, new EventArgs());
        }

        void OnValueChanged(object sender, EventArgs args)
        {
            // While the grid is invalid nothing is raised and the baseline is kept, so the next
            // valid change is compared with the last valid state.
            if (IsValid)
            {
                ValueChanged?.Invoke(this, new ValueEventArgs<ICollection<ЭтапИсполненияЗакупки>>(ValueState<ICollection<ЭтапИсполненияЗакупки>>.Valid(Value)));

                var этапы = Maybe.WithEnumerable(Value).ToList();
                var изменениеДатЭтапов = FindChange(предыдущееСостояниеЭтапов, этапы);
                ЭтапыChanged?.Invoke(this, new ИзменениеДатЭтаповEventArgs(этапы, изменениеДатЭтапов));

                предыдущееСостояниеЭтапов.Clear();
                if (этапы.Any())
                {
                    // The baseline holds CreateCopy results rather than the objects returned by
                    // Value, so the next comparison is made against these copies.
                    предыдущееСостояниеЭтапов.AddRange(этапы.Select(x => (ЭтапИсполненияЗакупки)x.CreateCopy()));
                }
            }
        }

        /// <summary>
        /// Baseline for FindChange. It starts empty, so the first valid notification reports every
        /// stage as added.
        /// </summary>
        List<ЭтапИсполненияЗакупки> предыдущееСостояниеЭтапов = new List<ЭтапИсполненияЗакупки>();
        private ИзменениеДатЭтапов FindChange(List<ЭтапИсполненияЗакупки> ДатыДо,  List<ЭтапИсполненияЗакупки> ДатыПосле)
        {
            var old = ДатыДо.Select(i => i).ToList();
            var @new = ДатыПосле.Select(i => i).ToList();

            
            foreach (var xItem in ДатыДо)
            {
                @new.Remove(@new.FirstOrDefault(y => y.StartDate == xItem.StartDate && y.EndDate == xItem.EndDate));
            }

            foreach (var yItem in ДатыПосле)
            {
                old.Remove(old.FirstOrDefault(x => x.StartDate == yItem.StartDate && x.EndDate == yItem.EndDate));
            }

            ВидИзмененияЭтапов видИзменения;
            ЭтапИсполненияЗакупки до = null;
            ЭтапИсполненияЗакупки после = null;
            bool ОпределеноОднозначно = true;
            // Only the leftover counts pick the kind. До and После are filled only when exactly
            // one leftover remains on that side; adding two stages at once gives Добавление with
            // После null.
            if (old.Count > @new.Count)
            {
                видИзменения = ВидИзмененияЭтапов.Удаление;
                до = old.Count == 1 ? old.First() : null;
            }
            else if (old.Count < @new.Count)
            {
                видИзменения = ВидИзмененияЭтапов.Добавление;
                после = @new.Count == 1 ? @new.First() : null;
            }
            else
            {
                видИзменения = ВидИзмененияЭтапов.Изменение;
                до = old.Count == 1 ? old.First() : null;
                после = @new.Count == 1 ? @new.First() : null;
                // Counts baseline entries equal to До under ==. If more than one matches, the
                // result is marked ambiguous.
                if (ДатыДо.Count(i => i == до) > 1)
                {
                    ОпределеноОднозначно = false;
                }
            }

            return new ИзменениеДатЭтапов { ВидИзменения = видИзменения, До = до, После = после, ОпределеноОднозначно = ОпределеноОднозначно};
        }
     
        #region Передача значений извне

        /// <summary>
        /// End dates of stages that pass IsValid and have an EndDate, in grid order. Rows without
        /// an end date are skipped rather than reported as null.
        /// </summary>
        public IEnumerable<DateTime> GetStages()
        {
            return _этапыEditableObjectListPresenter.Value.Where(x => x.EndDate != null && x.IsValid()).Select(x => x.EndDate.Value).ToList();
        }

        /// <summary>
        /// Only stages passing IsValid are returned, as a new list, so half-filled grid rows do not
        /// reach callers.
        /// </summary>
        public IEnumerable<ЭтапИсполненияЗакупки> GetЭтапы()
        {
            return _этапыEditableObjectListPresenter.Value.Where(x => x.IsValid()).ToList();
        }

        #endregion
        #endregion
    }
}

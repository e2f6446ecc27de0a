/*
 * Connects an editable list control to an IDataSource of ОбъемПоставленногоТовараLight, the
 * delivered quantity and sum for each contract specification. Setup fills the control with one
 * record per specification, and the Value getter reads the records back, keeping only those whose
 * delivered amount is zero or more. The setter merges incoming items into the control's current
 * records by specification, so records must already be loaded by Setup or nothing is shown; it
 * then raises ValueSet. ValueChanged fires only when FireValueChanged is called, and validation
 * always reports valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    public class ОбъемПоставленногоТовараLiteController : IDataSource<ICollection<ОбъемПоставленногоТовараLight>>
    {
        readonly ОбъемПоставленногоТовараEditableListControlLite control;

        /// <summary>
        /// Raised after every Value assignment, including a null one.
        /// </summary>
        public event EventHandler ValueSet;

        /// <summary>
        /// Rebuilds Value from the control and wraps it as a valid state for the listeners.
        /// </summary>
        public void FireValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs<ICollection<ОбъемПоставленногоТовараLight>>(ValueState<ICollection<ОбъемПоставленногоТовараLight>>.Valid(Value)));
        }

        public ОбъемПоставленногоТовараLiteController(ОбъемПоставленногоТовараEditableListControlLite control)
        {
            this.control = control;
        }

        public void Setup(Закупка закупка)
        {
            // A null закупка throws here, before the contract check runs.
            Setup(закупка.Контракт);
        }

        public void Setup(Контракт контракт)
        {
            if (контракт == null)
                throw new ArgumentException("В закупке нет контракта");

            control.НевозможноОпределитьКоличество = контракт.НевозможноОпределитьКоличество;

            var records = контракт.Спецификации.WithEnumerable().Select(x => new ОбъемПоставленногоТовараEditableListControlLite.Record(контракт, x)).ToList();

            // With exactly one specification its delivered amount is preset to zero, so the getter
            // includes it even if the user edits nothing. With several, each keeps the value the
            // Record constructor gave it.
            if (records.Count == 1)
                records[0].Поставили = default(decimal);

            control.SetRecords(records);
        }

        [Browsable(false)]
        public event ValueActionHandler<ICollection<ОбъемПоставленногоТовараLight>> ValueChanged;

        [Browsable(false)]
        public ICollection<ОбъемПоставленногоТовараLight> Value
        {
            get
            {
                return control.GetRecords().WithEnumerable()
                    .Where(x => x.Поставили >= default(decimal))
                    .Select(x => new ОбъемПоставленногоТовараLight
                    {
                        ОбъемПоставки = x.Поставили.Value,
                        ПоставленоНаСумму = x.Сумма,
                        Спецификация = x.СпецификацияКонтракта
                    }).ToList();
            }
            set
            {
                if (value == null)
                {
                    // A null value leaves the records as they are but still raises ValueSet.
                    ValueSet.InvokeHandler(this, null);
                    return;
                }

                var records = control.GetRecords().WithEnumerable()
                    .Select(x =>
                    {
                        // Takes the first item whose specification equals the record's. Records
                        // with no match keep their values, and items with no matching record are
                        // ignored.
                        var item = value.FirstOrDefault(y => y.Спецификация == x.СпецификацияКонтракта);
                        if (item != null)
                        {
                            x.Поставили = item.ОбъемПоставки;
                            x.Сумма = item.ПоставленоНаСумму;
                        }

                        // Records are changed in place and returned, then handed back to the
                        // control.
                        return x;
                    })
                    .ToList();

                control.SetRecords(records);

                ValueSet.InvokeHandler(this, null);
            }
        }

        [Browsable(false)]
        public void ResetToDefault()
        {
            // Clears all rows; Setup must run again to show specifications.
            control.SetRecords(new List<ОбъемПоставленногоТовараEditableListControlLite.Record>());
        }

        [Browsable(false)]
        public void ShowUserValidationResult()
        {
        }

        /// <summary>
        /// Always true, and ShowUserValidationResult does nothing, so this source never blocks
        /// validation.
        /// </summary>
        [Browsable(false)]
        public bool IsValid
        {
            get { return true; }
        }
    }
}

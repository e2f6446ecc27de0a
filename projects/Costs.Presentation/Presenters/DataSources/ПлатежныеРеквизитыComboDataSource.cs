/*
 * Offers a customer's payment details in a combo. The customer comes from a supplied function each
 * time the list is refreshed. Records fetched by customer Id are mapped to ПлатежныеРеквизитыValue
 * objects holding only БИК and the two account numbers. The current selection is kept even when
 * the customer no longer has it. The button opens the payment details dictionary. The list is
 * re-read through OnПлатежныеРеквизитыЗаказчикаСправочникChanged, not by the click itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.View.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ПлатежныеРеквизитыComboDataSource : ComboDataSource<ПлатежныеРеквизитыValue>
    {
        private readonly Func<Заказчик> _заказчикProvider;
        private readonly Func<int, IEnumerable<ПлатежныеРеквизитыЗаказчика>> _getПлатежныеРеквизитыByЗаказчикId;
        private readonly Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> _платежныеРеквизитыЗаказчикаDictionaryProvider;
        /// <summary>
        /// It starts with a no-op handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler ПлатежныеРеквизитыCollectionUserEdited = (a, b) => { };

        public ПлатежныеРеквизитыComboDataSource(ComboBoxWithButtonControl comboBoxWithButtonControl, Func<Заказчик> заказчикProvider, 
            Func<int, IEnumerable<ПлатежныеРеквизитыЗаказчика>> getПлатежныеРеквизитыByЗаказчикId,
            Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыЗаказчикаDictionaryProvider) : base(comboBoxWithButtonControl.ComboBox)
        {
            _заказчикProvider = заказчикProvider;
            _getПлатежныеРеквизитыByЗаказчикId = getПлатежныеРеквизитыByЗаказчикId;
            _платежныеРеквизитыЗаказчикаDictionaryProvider = платежныеРеквизитыЗаказчикаDictionaryProvider;

            comboBoxWithButtonControl.Button.Click += РедактироватьБюджетыClicked;
        }

        public void OnПлатежныеРеквизитыЗаказчикаСправочникChanged()
        {
            RefreshList();
        }

        public void RefreshList()
        {
            var заказчик = _заказчикProvider();
            RefreshList(заказчик);
        }

        private void RefreshList(Заказчик заказчик)
        {
            // Without a customer, both the selection and the item list are cleared, with the value
            // cleared first.
            if (заказчик == null)
            {
                Value = null;
                Items = null;
                return;
            }
            var всеПлатежныеРеквизитыЗаказчика = new List<ПлатежныеРеквизитыValue>();
            var платежныеРеквизитыByЗаказчикId = _getПлатежныеРеквизитыByЗаказчикId(заказчик.Id);
            всеПлатежныеРеквизитыЗаказчика.AddRange(платежныеРеквизитыByЗаказчикId.Select(x => new ПлатежныеРеквизитыValue
            {
                БИК = x.БИК,
                НомерЛицевогоСчета = x.НомерЛицевогоСчета,
                НомерРасчетногоСчета = x.НомерРасчетногоСчета
            }));

            var value = Value;
            // Contains relies on the equality of ПлатежныеРеквизитыValue. A selection missing from
            // the fresh list is inserted at index 0 so it stays selectable.
            if (value != null && !всеПлатежныеРеквизитыЗаказчика.Contains(value))
            {
                всеПлатежныеРеквизитыЗаказчика.Insert(0, value);
            }

            Items = всеПлатежныеРеквизитыЗаказчика;
            // The value was already inserted above, so the SetValue override finds it and does not
            // add it a second time.
            SetValue(value);
        }

        private void РедактироватьБюджетыClicked(object sender, EventArgs eventArgs)
        {
            _платежныеРеквизитыЗаказчикаDictionaryProvider().RunAsDictionary(false);
        }

        /// <summary>
        /// Any value not in the current items is appended to a copy of the list before the base
        /// selects it. For example, setting a value absent from three items leaves four items, with
        /// the new one last.
        /// </summary>
        protected override void SetValue(ПлатежныеРеквизитыValue v)
        {
            var items = Items.ToList();
            if (v != null && !items.Contains(v))
            {
                items.Add(v);
                Items = items;
            }

            base.SetValue(v);
        }
    }
}

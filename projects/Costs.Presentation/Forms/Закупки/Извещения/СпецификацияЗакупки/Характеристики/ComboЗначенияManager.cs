/*
 * Shows the reference values of one purchase characteristic in a combo box that holds at most one
 * selection, either quantitative or qualitative. A Set…СправочныеЗначения call fills the items
 * through a ComboDataSource and records the kind in _тип. The two value properties then read or
 * write the selection only for that kind. Selection changes in the combo are passed on as
 * ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Характеристики;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    class ComboЗначенияManager: IЗначенияManager
    {
        /// <summary>
        /// Owns the combo's items and its single selected value; every read and write of the
        /// selection goes through it.
        /// </summary>
        private ComboDataSource<ЗначениеХарактеристикиЗакупкиComboViewModel> _значенияComboDs;
        public event EventHandler ValueChanged;

        public ComboЗначенияManager(ComboBoxEdit combo)
        {
            _значенияComboDs = new ComboDataSource<ЗначениеХарактеристикиЗакупкиComboViewModel>(combo);
            // Relays the data source's ValueChanged as this manager's own event, so subscribers to
            // the manager hear about selection changes made in the combo.
            _значенияComboDs.ValueChanged += (a, args) => ValueChanged.InvokeHandler();
        }

        /// <summary>
        /// Set only by the two Set…СправочныеЗначения methods; it decides which of the value
        /// properties is active.
        /// </summary>
        private ТипХарактеристикиКачественнаяКоличественная _тип;

        public ТипХарактеристикиКачественнаяКоличественная Тип => _тип;

        public void SetКоличественныеСправочныеЗначения(IEnumerable<ЗначениеКоличественнойХарактеристикиЗакупки> количественныеЗначенияИзСправочника)
        {
            // Null input leaves Items null; otherwise each reference value is wrapped in a view
            // model that compares equal by content.
            _значенияComboDs.Items = количественныеЗначенияИзСправочника?.Select(x => new ЗначениеХарактеристикиЗакупкиComboViewModel(x));
            _тип = ТипХарактеристикиКачественнаяКоличественная.Количественная;
        }

        public void SetКачественныеСправочныеЗначения(IEnumerable<ЗначениеКачественнойХарактеристикиЗакупки> качественныеЗначенияИзСправочника)
        {
            _значенияComboDs.Items = качественныеЗначенияИзСправочника?.Select(x => new ЗначениеХарактеристикиЗакупкиComboViewModel(x));
            _тип = ТипХарактеристикиКачественнаяКоличественная.Качественная;
        }

        public ICollection<ЗначениеКоличественнойХарактеристикиЗакупки> КоличественныеЗначения
        {
            get
            {
                // For the other kind the getter returns an empty array; for the active kind it
                // returns a collection with at most the one selected value.
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная)
                    return Array.Empty<ЗначениеКоличественнойХарактеристикиЗакупки>();

                var res = new Collection<ЗначениеКоличественнойХарактеристикиЗакупки>();
                var val = _значенияComboDs.Value;
                if (val != null)
                    res.Add(val.КоличественноеValue);
                return res;
            }
            set
            {
                // Assignments of the other kind are ignored; only a collection with exactly one
                // item selects that item, and null, empty or several items all clear the choice.
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная) return;
                var valueCollection = value;
                ЗначениеКоличественнойХарактеристикиЗакупки existedValue;
                if (valueCollection == null || valueCollection.Count == 0 || valueCollection.Count > 1)
                {
                    existedValue = null;
                }
                else
                {
                    existedValue = valueCollection.Single();
                }
                // The data source always receives a non-null view model, even when existedValue is
                // null.
                _значенияComboDs.Value = new ЗначениеХарактеристикиЗакупкиComboViewModel(existedValue);
            }
        }
        
        public ICollection<ЗначениеКачественнойХарактеристикиЗакупки> КачественныеЗначения
        {
            get
            {
                // Mirrors the quantitative property above, with the same empty-array result for
                // the other kind and the same exactly-one rule on assignment.
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Качественная)
                    return Array.Empty<ЗначениеКачественнойХарактеристикиЗакупки>();

                var res = new Collection<ЗначениеКачественнойХарактеристикиЗакупки>();
                var val = _значенияComboDs.Value;
                if (val != null)
                    res.Add(val.КачественноеValue);
                return res;
            }
            set
            {
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Качественная) return;
                var valueCollection = value;
                ЗначениеКачественнойХарактеристикиЗакупки existedValue;
                if (valueCollection == null || valueCollection.Count == 0 || valueCollection.Count > 1)
                {
                    existedValue = null;
                }
                else
                {
                    existedValue = valueCollection.Single();
                }
                _значенияComboDs.Value = new ЗначениеХарактеристикиЗакупкиComboViewModel(existedValue);
            }
        }
    }
}

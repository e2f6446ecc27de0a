/*
 * Fills a combo with budget entries of the currently selected customer. The list follows the
 * customer data source: every ValueChanged from it rebuilds the items. The button beside the combo
 * opens the customer editor modally on its budgets tab. When that editor returns a customer, the
 * list is rebuilt from the returned object. Each rebuild keeps the previously selected value by
 * reassigning it after Items is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.Editors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class БюджетныеСредстваКонтрактаDataSource : ComboDataSource<БюджетныеСредстваКонтракта>
    {
        private readonly IDataSource<Заказчик> _заказчикProvider;
        private readonly Func<IЗаказчикEditor> _заказчикEditorProvider;

        public БюджетныеСредстваКонтрактаDataSource(ComboBoxWithButtonControl comboBoxWithButtonControl, IDataSource<Заказчик> заказчикProvider, Func<IЗаказчикEditor> заказчикEditorProvider) : base(comboBoxWithButtonControl.ComboBox)
        {
            _заказчикProvider = заказчикProvider;
            _заказчикEditorProvider = заказчикEditorProvider;
            _заказчикProvider.ValueChanged += ЗаказчикValueChanged;
            comboBoxWithButtonControl.Button.Click += РедактироватьБюджетыClicked;
        }

        private void ЗаказчикValueChanged(object sender, ValueEventArgs<Заказчик> args)
        {
            // An invalid customer state is treated as no customer, which yields an empty list.
            var заказчик = args.ValueState.IsValid ? args.ValueState.Value : null;
            RefreshList(заказчик);
        }

        public void RefreshList(Заказчик заказчик)
        {
            // The old value is captured before Items is replaced, so the selection can be
            // reapplied to the new list.
            var oldValue = Value;
            Items = ВсеБюджетныеСредстваДляКонтракта(заказчик);
            Value = oldValue;
        }

        private IList<БюджетныеСредстваКонтракта> ВсеБюджетныеСредстваДляКонтракта(Заказчик заказчик)
        {
            return заказчик != null ? заказчик.Бюджеты.Select(x => new БюджетныеСредстваКонтракта(x.Код, x.Название)).ToList() : new List<БюджетныеСредстваКонтракта>();
        }

        private void РедактироватьБюджетыClicked(object sender, EventArgs eventArgs)
        {
            // Without a valid customer there is no Id to open the editor with, so the click does
            // nothing. A null result from ModalEdit likewise leaves the list unchanged.
            if (!_заказчикProvider.IsValid)
                return;
            var заказчик = _заказчикEditorProvider().ModalEdit(_заказчикProvider.Value.Id, ЗаказчикEditViewTab.Бюджеты);
            if (заказчик == null)
                return;
            RefreshList(заказчик);
        }
    }
}

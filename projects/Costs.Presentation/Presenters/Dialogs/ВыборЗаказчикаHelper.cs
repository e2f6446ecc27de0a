/*
 * Wraps the customer-choice call of ЗаказчикиАгрегаторЗаконов for a list of registry customer
 * records. The second overload reports a cancelled choice when that call returns null, so callers
 * can tell a cancellation apart from a result.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Presentation.Presenters.Editors;
using JetBrains.Annotations;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Dialogs
{
    internal sealed class ВыборЗаказчикаHelper
    {
        readonly Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> _selectCustomerDialog;
        private Заказчик _выбранныйЗаказчик;

        public ВыборЗаказчикаHelper(
            Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> selectCustomerDialog)
        {
            _selectCustomerDialog = selectCustomerDialog;
        }

        [NotNull]
        public Заказчик Выбрать(IList<ЗаказчикInfo> заказчики)
        {
            return ЗаказчикиАгрегаторЗаконов.ВыбратьЗаказчика(заказчики);
        }

        [CanBeNull]
        public Заказчик Выбрать(IList<ЗаказчикInfo> заказчики, out bool пользовательОтменилВыбор)
        {
            var заказчик = ЗаказчикиАгрегаторЗаконов.ВыбратьЗаказчика(заказчики);
            // A null customer is the only signal of cancellation; any returned customer counts as
            // a choice.
            пользовательОтменилВыбор = заказчик == null;
            return заказчик;
        }
    }
}

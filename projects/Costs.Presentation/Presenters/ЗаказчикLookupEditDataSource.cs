/*
 * Lookup data source listing every customer from the customer service, with a fixed default
 * customer passed in by the caller.
 */
using System;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public class ЗаказчикLookupEditDataSource : LookupEditDataSource<Заказчик>
    {
        #region Constructor

        public ЗаказчикLookupEditDataSource(
            IЗаказчикService заказчикService,
            ILookupView<Заказчик> lookupView,
            Func<IDictionaryPresenter<Заказчик>> dictionaryProvider,
            Заказчик defaultЗаказчик)
            : base(() => заказчикService.GetAll(), lookupView, dictionaryProvider)
        {
            // `ResetToDefault` in the base class, if it uses this provider, would pick this
            // captured customer. It may be null if the caller passed null.
            DefaultValueProvider = () => defaultЗаказчик;
        }
        #endregion
    }
}

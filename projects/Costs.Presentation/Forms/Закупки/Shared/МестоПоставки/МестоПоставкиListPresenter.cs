/*
 * Presenter for the delivery-place list. It passes the view and an optional editor factory to its
 * base class together with a fixed true flag.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public class МестоПоставкиListPresenter : SimpleFillValueObjectListPresenter<МестоПоставкиИКодКладр>
    {
        public МестоПоставкиListPresenter(
            IValueObjectListView<МестоПоставкиИКодКладр> valueObjectListView,
            Func<IModalExtendedEditor<МестоПоставкиИКодКладр>> editorProvider = null) :
            base(valueObjectListView, editorProvider, true)
        { }

        /// <summary>
        /// Replaces the whole list and then raises the change notification, so bound views see the
        /// new value.
        /// </summary>
        public void SetМестаПоставок(IList<МестоПоставкиИКодКладр> местаПоставок)
        {
            this.DataSource.Value = местаПоставок;
            this.FireValueChanged();
        }
    }
}

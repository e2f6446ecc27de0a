/*
 * Shows a contract's universal payment details as a list of value objects, relying on the base
 * list presenter to fill and edit them; editing goes through an edit view built from contract,
 * customer, payment-details dictionary and message view providers.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.View.Editors;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Adds no members of its own, so all list behaviour comes from the base class as set up by the
    /// constructor.
    /// </summary>
    internal class УниверсальныеПлатежныеРеквизитыВКонтрактеListPresenter
        : SimpleFillValueObjectListPresenter<УниверсальныеПлатежныеРеквизитыВКонтракте>
    {
        /// <summary>
        /// The editor factory is a lambda, so a new edit view is built each time the base class
        /// calls it, not once here.
        /// </summary>
        public УниверсальныеПлатежныеРеквизитыВКонтрактеListPresenter(IValueObjectListView<УниверсальныеПлатежныеРеквизитыВКонтракте> view,
                                                                       Func<Контракт> контрактProvider,
                                                                       Func<Domain.Заказчик> заказчикProvider,
                                                                       Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыСправочникProvider,
                                                                       Costs.Controls.IMessageView messageView)
            : base(view, () => new УниверсальныеПлатежныеРеквизитыВКонтрактеEditView(контрактProvider, заказчикProvider, платежныеРеквизитыСправочникProvider, messageView).DomainObjectFormEditor, true)
        {
        }
    }
}

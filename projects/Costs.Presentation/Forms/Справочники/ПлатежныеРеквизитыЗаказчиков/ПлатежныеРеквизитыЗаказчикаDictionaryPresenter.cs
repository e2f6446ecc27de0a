/*
 * Adds a per-call customer filter to the payment-details list presenter. RunChoose(int) stores the
 * customer id in a field, runs the base choose dialog and clears the field afterwards. While the
 * field is set, GetAllEntities narrows the base list to that customer's records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
    /// <summary>
    /// The customers' payment details with a modal card editor. RunChoose lists only the records of
    /// one customer.
    /// </summary>
    public class ПлатежныеРеквизитыЗаказчикаDictionaryPresenter : ModalItemEditorDictionaryPresenter<ПлатежныеРеквизитыЗаказчика>, IПлатежныеРеквизитыЗаказчикаDictionaryPresenter
    {
        /// <summary>
        /// Null means no filter. It is set only for the duration of RunChoose(int).
        /// </summary>
        private int? заказчикIdFilter;

        public ПлатежныеРеквизитыЗаказчикаDictionaryPresenter(
            PresenterId id,
            IDictionaryView view,
            IEntityService<ПлатежныеРеквизитыЗаказчика> entityService,
            Func<IModalEditor<ПлатежныеРеквизитыЗаказчика>> editorProvider)
            : base(id, view, entityService, editorProvider)
        {
        }

        public ПлатежныеРеквизитыЗаказчика RunChoose(int заказчикId)
        {
            заказчикIdFilter = заказчикId;
            // The finally block clears the filter even when the base RunChoose throws, so later
            // loads of the list are not filtered.
            try
            {
                return RunChoose();
            }
            finally
            {
                заказчикIdFilter = null;
            }
        }

        protected override IList<IEntity> GetAllEntities()
        {
            var entities = base.GetAllEntities();
            if (!заказчикIdFilter.HasValue)
            {
                return entities;
            }
            // Under a filter a record without a customer is dropped, because a null Id never
            // equals the filter value.
            return entities.Cast<ПлатежныеРеквизитыЗаказчика>()
                .Where(x => x.Заказчик?.Id == заказчикIdFilter.Value)
                .Cast<IEntity>()
                .ToList();
        }
    }
}

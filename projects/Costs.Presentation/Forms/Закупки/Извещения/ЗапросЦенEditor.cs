/*
 * Edits a ЗапросЦен entity through a mapping view and can rebuild it from the purchase returned by
 * the supplied provider. The public method asks the user for confirmation through the message
 * view. Only after a yes answer does it fetch the purchase, build a fresh ЗапросЦен whose purchase
 * objects come from the purchase's specifications, and put that entity in Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    internal class ЗапросЦенEditor : EntityDataSource<ЗапросЦен>
    {
        private readonly IMessageView _messageView;
        private readonly Func<Закупка> _закупкаProvider;

        public ЗапросЦенEditor(IЗапросЦенMappingView запросЦенMappingView, IMessageView messageView, Func<Закупка> закупкаProvider, IObservableValueProvider<bool> entityActivator)
            : base(new ЗапросЦенUIMapper(запросЦенMappingView), entityActivator)
        {
            _messageView = messageView;
            _закупкаProvider = закупкаProvider;
        }

        /// <summary>
        /// If the user declines, nothing changes, and the purchase provider is not called.
        /// </summary>
        public void СинхронизироватьСЗакупкой()
        {
            if (_messageView.Question("Вы хотите синхронизировать запрос цен с закупкой? Текущие данные будут перезаписаны.",
                "Синхронизация с закупкой", true))
            {
                var закупка = _закупкаProvider();

                СинхронизироватьСЗакупкой(закупка);
            }
        }

        private void СинхронизироватьСЗакупкой(Закупка закупка)
        {
             // A new entity is built instead of updating the current one. Every field not filled
             // from the specifications is therefore lost, which is what the question text warns
             // about.
             var derivedСообщениеЗапросЦен = new ЗапросЦен();

            СинхронизироватьСпецификацииЗакупки(derivedСообщениеЗапросЦен, закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации);

            Value = derivedСообщениеЗапросЦен;

            FireValueChanged();
        }

        private void СинхронизироватьСпецификацииЗакупки(ЗапросЦен запросЦен, ICollection<Costs.Domain.Закупки.СпецификацияЗакупки> спецификацииЗакупки)
        {
            // With null or empty specifications, the new entity keeps no purchase objects but
            // still replaces the current value.
            if (спецификацииЗакупки == null || !спецификацииЗакупки.Any())
            {
                return;
            }

            foreach (var спецификацияЗакупки in спецификацииЗакупки)
            {
                // Each specification yields one ОбъектЗакупки, in collection order; for example,
                // three specifications give three objects.
                var объектЗакупки = new ОбъектЗакупки(спецификацияЗакупки);

                запросЦен.СведенияОбОбъектеЗакупки.ОбъектыЗакупки.Add(объектЗакупки);
            }
        }
    }
}

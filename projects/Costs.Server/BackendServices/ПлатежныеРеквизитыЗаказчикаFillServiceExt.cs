/*
 * Splits a batch of procurements by customer. For each customer it hands the fill service that
 * customer's distinct payment details, together with the payment-purpose universal details of any
 * attached contracts. An empty batch returns before any service call.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using MoreLinq;
using Mirivex.Domain;

namespace Costs.Server.BackendServices
{
    public static class ПлатежныеРеквизитыЗаказчикаFillServiceExt
    {
        public static void AddNewFromЗакупки(this IПлатежныеРеквизитыЗаказчикаFillService svc, IUnitOfWork uow, IEnumerable<Costs.Domain.Закупки.Закупка> закупки)
        {
            if (!закупки.Any())
                return;

            // DistinctBy on Id yields one customer per id even when procurements hold separate
            // instances of the same customer.
            foreach (var заказчик in закупки.Select(x => x.Заказчик).DistinctBy(x => x.Id).ToList())
            {
                var closupki = закупки.Where(x => x.Заказчик.Id == заказчик.Id);
                var оплаты = closupki.Where(x => x.Контракт != null).SelectMany(x =>
                    x.Контракт.GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов.Оплата)).ToList();
                var платежныеРеквизиты = closupki.SelectMany(x => x.GetПлатежныеРеквизиты()).Distinct().ToList();
                svc.AddNewFrom(uow, платежныеРеквизиты, оплаты, заказчик);
            }
        }
    }
}

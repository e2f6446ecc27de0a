/*
 * Stores the customer payment-detail records that the analyser finds new for one customer,
 * skipping any that fail IsValid. Only this customer's stored records form the existing set for
 * the key comparison.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Server.BackendServices
{
    public class ПлатежныеРеквизитыЗаказчикаFillService : IПлатежныеРеквизитыЗаказчикаFillService
    {
        private readonly IRepository<ПлатежныеРеквизитыЗаказчика> _платежныеРеквизитыЗаказчикаRepository;

        private readonly ПлатежныеРеквизитыAnalyser _analyser = new ПлатежныеРеквизитыAnalyser();

        public ПлатежныеРеквизитыЗаказчикаFillService(IRepository<ПлатежныеРеквизитыЗаказчика> платежныеРеквизитыЗаказчикаRepository)
        {
            _платежныеРеквизитыЗаказчикаRepository = платежныеРеквизитыЗаказчикаRepository;
        }

        public void AddNewFrom(IUnitOfWork uow, System.Collections.Generic.IEnumerable<ПлатежныеРеквизитыValue> платежныеРеквизитыValues, System.Collections.Generic.IEnumerable<Costs.Domain.Контракты.УниверсальныеПлатежныеРеквизитыВКонтракте> универсальные, Costs.Domain.Заказчик заказчик)
        {
            // Filters in memory after GetAll, and compares by Id rather than by reference, so a
            // detached Заказчик instance still matches.
            var oldПрз = _платежныеРеквизитыЗаказчикаRepository.GetAll(uow).Where(x => x.Заказчик.Id == заказчик.Id).ToList();

            // The validity check runs after de-duplication, so an invalid item is dropped and not
            // replaced by another item with the same key.
            foreach (ПлатежныеРеквизитыЗаказчика новПрз in _analyser.ExtractNew(платежныеРеквизитыValues, универсальные, заказчик, oldПрз).Where(x => x.IsValid()))
            {
                // Adds through the caller's unit of work; nothing here commits it.
                _платежныеРеквизитыЗаказчикаRepository.Add(uow, новПрз);
            }
        }
    }
}

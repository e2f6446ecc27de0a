/*
 * Builds Показатели44ФЗ results for one Заказчик and year. It loads the Закупка list from the
 * repository, filtered by that Заказчик's Id and by ГодАктивности, and hands it to the static
 * Показатели44ФЗDomainCalculator. Callers get a summary, a drill-down for one ТипКонтроляПо44фз,
 * or both in one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Caculators;
using Costs.Domain.Validators;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class Показатели44ФЗCalculatorService : IПоказателиCalculatorService
    {
        private readonly IЗакупкаRepository _закупкаRepository;
        private readonly Domain.ReadonlyСправочники.ВидРасходаService _видРасходаService;

        public Показатели44ФЗCalculatorService(IЗакупкаRepository закупкаRepository, Costs.Domain.ReadonlyСправочники.ВидРасходаService видРасходаService)
        {
            _закупкаRepository = закупкаRepository;
            _видРасходаService = видРасходаService;
        }

        /// <summary>
        /// Loads the Закупка list, then reuses the overload that takes that list, so both paths
        /// compute the same way.
        /// </summary>
        public Показатели44ФЗ Get(IUnitOfWork uow, Costs.Domain.Заказчик заказчик, int год)
        {
            var закупки = GetЗакупки(uow, заказчик, год);
            var result = Get(uow, заказчик, год, закупки);
            return result;
        }

        private IList<Закупка> GetЗакупки(IUnitOfWork uow, Domain.Заказчик заказчик, int год)
        {
            // Reads заказчик.Id, so a null заказчик fails here before the repository is queried.
            var filter = new ЗакупкаGetAllFilter { ЗаказчикId = заказчик.Id, ГодАктивности = год };
            var закупки = _закупкаRepository.GetAll(uow, filter);
            return закупки;
        }

        public IList<КонтрольПо44фзЗакупкаDto> GetDrillDown(IUnitOfWork uow, Заказчик заказчик, int год, ТипКонтроляПо44фз типКонтроляПо44фз)
        {
            var закупки = GetЗакупки(uow, заказчик, год);
            var result = Показатели44ФЗDomainCalculator.GetDrillDown(заказчик, год, закупки, типКонтроляПо44фз);
            return result;
        }


        public Показатели44ФЗ Get(IUnitOfWork uow, Заказчик заказчик, int год, IList<Закупка> закупки)
        {
            // The uow is not used here. A caller that already holds the Закупка list can compute
            // without a second repository query.
            var calculator = Показатели44ФЗDomainCalculator.Get(заказчик, год, закупки, _видРасходаService);
            return calculator;
        }

        public Показатели44ФЗFullData GetFullData(IUnitOfWork uow, Заказчик заказчик, int год)
        {
            IList<Закупка> закупки = GetЗакупки(uow, заказчик, год);
            // Queries the repository once and shares that list between the summary and one
            // drill-down per value of ТипКонтроляПо44фз.
            return new Показатели44ФЗFullData
            {
                Показатели44ФЗ = Get(uow, заказчик, год, закупки),
                Details = Enum.GetValues(typeof(ТипКонтроляПо44фз)).Cast<ТипКонтроляПо44фз>()
                    .ToDictionary(x => x, x => Показатели44ФЗDomainCalculator.GetDrillDown(заказчик, год, закупки, x))
            };
        }
    }
}

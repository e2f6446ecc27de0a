/*
 * Decides whether the caller's execution stages match those in the latest version of the contract
 * loaded by registry number. Both sides are ordered by EndDate and compared position by position
 * on SID, ExternalSid, StartDate and EndDate. A count mismatch or any differing pair makes them
 * not актуальны, and the result then carries the stages built from ЕИС. Errors are returned inside
 * the result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Контракты;
using Costs.Eis.Scheme.Fz44;
using Costs.Server.ExternalServices;
using Mirivex.Clr;

namespace Costs.Server.SidFix
{
    /// <summary>
    /// Сервис для проверки сидов этапов исполнения контракта
    /// </summary>
    public class ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService
    {
        private readonly ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService;

        public ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService(ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService)
        {
            this.загрузкаКонтракта44ExternalService = загрузкаКонтракта44ExternalService;
        }

        /// <summary>
        /// Проверить сиды этапов исполнения
        /// </summary>
        public async Task<РезультатПроверкиСидовЭтаповИсполнения> Проверить(string реестровыйНомерКонтракта, IEnumerable<ЭтапИсполненияВКонтракте> этапыИсполнения)
        {
            try
            {
                // Unlike the specification check, the exception is not logged; it is handed back
                // in Exception for the caller to inspect.
                return await ПроверитьСидыЭтаповИсполнений(реестровыйНомерКонтракта, этапыИсполнения);
            }
            catch (Exception e)
            {
                return new РезультатПроверкиСидовЭтаповИсполнения { Exception = e };
            }
        }

        private async Task<РезультатПроверкиСидовЭтаповИсполнения> ПроверитьСидыЭтаповИсполнений(string реестровыйНомерКонтракта,
            IEnumerable<ЭтапИсполненияВКонтракте> этапыИсполнения)
        {
            zfcs_contract2015Type zfcsContract;
            try
            {
                var xml = await загрузкаКонтракта44ExternalService.GetLastVersionOfContract(реестровыйНомерКонтракта);

                zfcsContract = (zfcs_contract2015Type)xml.Deserialize<export>().Items
                    .WithEnumerable()
                    .Single();
            }
            catch (Exception e)
            {
                var message = string.Format("Не удалось загрузить контракт из ЕИС (реестровый номер: {0})", реестровыйНомерКонтракта);
                // The wrapper adds the registry number to the error, and Проверить catches it and
                // puts it in the result.
                throw new AggregateException(message, e);
            }

            // SID becomes null when sidSpecified is false. The query is deferred, so the ToArray
            // below and any later enumeration of АктуальныеЭтапыИсполнения each build new stage
            // objects.
            var этапыИсполненияИзЕИС = zfcsContract.executionPeriod.stages
                .OrderBy(s => s.endDate)
                .Select(s => new ЭтапИсполненияВКонтракте
                {
                    SID = s.sidSpecified ? s.sid : (long?)null,
                    ExternalSid = s.externalSid,
                    StartDate = s.startDate,
                    EndDate = s.endDate
                });

            // OrderBy is stable, so stages with equal EndDate keep their input order. If the
            // caller and ЕИС list two such stages in different orders, the positional comparison
            // reports a mismatch.
            var этапыИсполненияОтсортированные = этапыИсполнения.OrderBy(э => э.EndDate).ToArray();

            return ЭтапыИсполненияКонтрактаАктуальны(этапыИсполненияОтсортированные, этапыИсполненияИзЕИС.ToArray())
                ? new РезультатПроверкиСидовЭтаповИсполнения { Актуальны = true }
                : new РезультатПроверкиСидовЭтаповИсполнения { Актуальны = false, АктуальныеЭтапыИсполнения = этапыИсполненияИзЕИС };
        }

        private bool ЭтапыИсполненияКонтрактаАктуальны(ЭтапИсполненияВКонтракте[] этапыИсполненияКонтракта,
            ЭтапИсполненияВКонтракте[] этапыИсполненияКонтрактаИзЕИС)
        {
            // The length check keeps the loop index in range for both arrays.
            if (этапыИсполненияКонтракта.Length != этапыИсполненияКонтрактаИзЕИС.Length) return false;

            for (var i = 0; i < этапыИсполненияКонтракта.Length; ++i)
                if (ЭтапыНеОдинаковы(этапыИсполненияКонтракта[i], этапыИсполненияКонтрактаИзЕИС[i]))
                    return false;

            return true;
        }

        private bool ЭтапыНеОдинаковы(ЭтапИсполненияВКонтракте этапА, ЭтапИсполненияВКонтракте этапБ)
        {
            // SID is compared as long?, so two missing SIDs count as equal, while a missing SID
            // and 5 do not.
            return этапА.SID != этапБ.SID
                   || этапА.EndDate != этапБ.EndDate 
                   || этапА.StartDate != этапБ.StartDate
                   || этапА.ExternalSid != этапБ.ExternalSid;
        }
    }
}

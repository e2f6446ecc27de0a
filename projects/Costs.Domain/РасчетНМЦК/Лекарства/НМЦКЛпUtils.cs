/*
 * Builds the data for syncing the drugs NMCK page with the contracts registry: a filter that
 * selects the customer's purchases, and an iterator that turns one purchase's contract into
 * registry entries. ParseContractDto first gives each delivered volume its drug where the
 * specification holds only one, then yields one entry per drug for each specification with
 * matching deliveries. The per-drug quantity comes from CalculateQuantity, which turns delivered
 * amounts into packages. The iterator changes the delivered-volume objects it reads, and this
 * happens only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    /// <summary>
    /// What the drugs NMCK page syncs from the contracts: the customer's concluded direct contracts,
    /// one registry entry per drug of a specification that has deliveries.
    /// </summary>
    public static class НМЦКЛпUtils
    {
        public static ЗакупкаGetAllFilter GetSyncContractsFilter(int заказчикId)
        {
            return new ЗакупкаGetAllFilter
            {
                ЗаказчикId = заказчикId,
                ЗаключенКонтракт = true,
                ПрямойДоговорИМалыйОбъемПо223ФЗ = true
            };
        }

        /// <summary>
        /// Yields one entry per drug per specification that has at least one matching delivery.
        /// </summary>
        public static IEnumerable<ContractsRegistryContractDto> ParseContractDto(Закупка закупка)
        {
            // A purchase without a contract yields no entries.
            if (закупка.Контракт == null) yield break;

            // Delivered volumes from every delivery document of every execution record, grouped by
            // the specification GUID they belong to.
            var supplyInfos = закупка.Контракт.ИнформацияОбИсполнении
                .SelectMany(sm => sm.ДокументыОПоставке)
                .SelectMany(sm => sm.ОбъемыПоСпецификациям)
                .GroupBy(gb => gb.GuidСпецификации)
                .ToDictionary(td => td.Key);

            // Duplicate specification GUIDs in the contract make ToDictionary throw.
            var контрактСпецификацииDict = закупка.Контракт.Спецификации.ToDictionary(c => c.GUID);
            // This loop must run before the per-drug filter below. Otherwise, volumes in
            // single-drug specifications that have no drug yet would fail HasЛп and be left out of
            // the quantity.
            foreach (var supply in supplyInfos)
            {
                foreach (var объем in supply.Value)
                {
                    EnsureОбъемПоставленногоТовараHasAssignedЛп(объем, supply.Key, контрактСпецификацииDict);
                }
            }

            foreach (var contractSpecification in закупка.Контракт.Спецификации)
            {
                // Specifications without drugs, or without any delivered volume, produce no entry.
                if (contractSpecification.ЛекарственныеПрепараты.Any() && supplyInfos.ContainsKey(contractSpecification.GUID))
                {
                    foreach (var drug in contractSpecification.ЛекарственныеПрепараты)
                    {
                        var supplies = supplyInfos[contractSpecification.GUID].Where(x => x.HasЛп(drug)).ToList();
                        if (supplies.Any())
                        {
                            // The GUID joins the specification GUID and the drug Id, so two drugs
                            // in one specification get separate entries. Price is the unit price
                            // times both packaging counts, with 1 used when no unit price is set:
                            // a price of 10 with a primary count of 5 and a secondary count of 2
                            // gives 100. WholesaleAddition takes the highest markup among the
                            // matching supplies, and supplies is non-empty here. ModifyDate is the
                            // time of enumeration.
                            yield return new ContractsRegistryContractDto
                            {
                                EedSpecificationGuid = $"{contractSpecification.GUID}_{drug.Id}",
                                SignDate = закупка.Контракт.ДатаЗаключения,
                                ContractNumber = закупка.Контракт.НомерДоговора,
                                Supplier = закупка.Контракт.Поставщики.FirstOrDefault()?.Наименование,
                                Subject = drug.НаименованиеМНН + " (" + drug.ТорговоеНаименование + ")",
                                ModifyDate = DateTimeOffset.Now,
                                Price = (contractSpecification.ЦенаЗаЕдиницу ?? 1) * drug.КолвоУпаковкиПервичное * drug.КолвоУпаковкиВторичное,
                                isDrug = true,
                                Quantity = supplies.Sum(s => CalculateQuantity(s, drug)),
                                DrugForm = $"{drug.ЛекарственнаяФорма} {drug.ПолнаяФормаДозировки}",
                                PrimaryPackagingQuantity = drug.КолвоУпаковкиПервичное,
                                SecondaryPackagingQuantity = drug.КолвоУпаковкиВторичное,
                                ValueAddedTax = РасчетНДСHelper.СтавкаНДСЧислом(contractSpecification.СтавкаНДС),
                                OsnovaniyeZaklucheniyaKontraktaEp = закупка.ОснованиеЗаключенияКонтрактаЕП,
                                ExecutionEndDate = закупка.Контракт.GetОкончаниеДействияПоПоследнемуДокументуОПриемке(),
                                Kbk = string.Join(", ", закупка.GetПланыОплаты().Select(s => s.КБК?.Код).Where(x => !string.IsNullOrEmpty(x))),
                                WholesaleAddition = supplies.OrderByDescending(x => x.СуммарнаяОптоваяНадбавкаВПроцентах).First().СуммарнаяОптоваяНадбавкаВПроцентах
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the drug only when the specification holds exactly one drug.
        /// </summary>
        private static void EnsureОбъемПоставленногоТовараHasAssignedЛп(ОбъемПоставленногоТовара объем, string guidСпец, Dictionary<string, СпецификацияКонтракта> guidСпецификацияКонтрактаDictionary)
        {
            // An unknown specification GUID leaves the volume unchanged.
            var спецификация = guidСпецификацияКонтрактаDictionary.TryGetValue(guidСпец, out var item) ? item : null;

            if (спецификация != null && спецификация.СпецификацияСЛекарственнымПрепаратом()
                                     && спецификация.ЛекарственныеПрепараты.Count == 1)
            {
                var лп = спецификация.ЛекарственныеПрепараты.First();
                // If the volume already has this drug, it is not assigned again.
                if (!объем.HasЛп(лп))
                {
                    объем.AssignЛп(лп);
                }
            }
        }

        /// <summary>
        /// Delivered volume in packages; 1 when it can't be worked out.
        /// </summary>
        private static decimal CalculateQuantity(ОбъемПоставленногоТовара supply, ЛекарственныйПрепарат4Контракт drug)
        {
            // A volume with no stated amount counts as one package.
            if (!supply.ОбъемПоставки.HasValue) return 1;
            // The amount is already given in packages.
            if (supply.КоличествоВУпаковках) return supply.ОбъемПоставки.Value;
            // A zero packaging count would make the division below meaningless, so the fallback of
            // 1 is used.
            if (drug.КолвоУпаковкиВторичное == 0 || drug.КолвоУпаковкиПервичное == 0)
            {
                return 1;
            }
            try
            {
                // Converts units to packages by dividing by both counts. For example, 100 units
                // with a secondary count of 2 and a primary count of 5 gives 10.
                return supply.ОбъемПоставки.Value / (decimal)drug.КолвоУпаковкиВторичное / drug.КолвоУпаковкиПервичное;
            }
            catch (ArithmeticException)
            {
                // Any arithmetic failure, such as overflow, also falls back to 1.
                return 1;
            }
        }
    }
}

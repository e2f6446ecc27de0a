/*
 * Turns a purchase's contract specifications into rows for the НМЦК calculation, one or more rows
 * per specification. For each specification it finds the delivery documents whose volumes match it
 * by Guid, collects text reasons why the row may not fit, and splits deliveries into those dated
 * inside and outside the requested period. Deliveries are grouped by wholesale markup, so each row
 * carries one markup and the summed delivered quantity. CreateNew fills the shared contract, drug
 * and specification fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    public class СпецификацииРасчетаНМЦКConverter
    {
        /// <summary>
        /// Built from the same OkeiService; supplies the drug name and dosage text used in
        /// CreateNew.
        /// </summary>
        private ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;
        private readonly OkeiService _okeiService;

        public СпецификацииРасчетаНМЦКConverter(OkeiService okeiService)
        {
            _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            _okeiService = okeiService;
        }

        /// <summary>
        /// Lazy iterator: nothing runs until it is enumerated. A purchase without a contract yields
        /// no rows.
        /// </summary>
        public IEnumerable<СпецификацияКонтрактаДляНМЦК> ToСпецификацииНМЦК(Costs.Domain.Закупки.Закупка закупка, DateTime? срокИсполненияMin, DateTime? срокИсполненияMax) {
            if (закупка.Контракт == null) yield break;
            var контракт = закупка.Контракт;
            foreach (var спецификацияКонтракта in контракт.Спецификации) {
                var документыОПоставке = контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке)
                    .Where(x => x.ОбъемыПоСпецификациям.Any(xx => xx.СоответствуетСпецификацииПоGuid(спецификацияКонтракта)));
                var лекарство = спецификацияКонтракта.GetЛекарственныйПрепарат();
                // Each matched condition adds a label; the labels are joined with ", " into
                // причинаПочемуНеПодходит, which is empty when none match.
                var проверки = new List<string>();
                if (!контракт.ЗакрытНаСайтеГосЗакупок && !Costs.Domain.Закупки.ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка)) 
                    проверки.Add("На исполнении");
                if (контракт.ИнформацияОбИсполнении != null)
                    if (контракт.ИнформацияОбИсполнении.WithEnumerable().SelectWithMany(y => y.Неустойки).Any())
                        проверки.Add("Есть неустойка");
                if (ЗпПоМедПоказаниям(закупка))
                    проверки.Add("Закупка по мед.показаниям");
                if (ЕпПоРешениюКомиссии(закупка))
                    проверки.Add("Закупка по мед.показаниям");
                if (!документыОПоставке.Any())
                    проверки.Add("Нет поставок");
                var причинаПочемуНеПодходит = string.Join(", ", проверки);
                // A specification with no matching deliveries still yields exactly one row, with
                // the reasons but without markup or quantity set.
                if (!документыОПоставке.Any()) {
                    yield return CreateNew(закупка, контракт, спецификацияКонтракта, лекарство, причинаПочемуНеПодходит);
                    continue;
                }
                // Bounds are inclusive and a null bound is open: with both set, a delivery dated
                // exactly on max is kept, while one a day later goes to the out-of-period group.
                // неподходящие is the exact complement of this filter.
                var подходящиеДокументыОПоставке = документыОПоставке.Where(x => {
                    if (срокИсполненияMin != null && x.Дата < срокИсполненияMin) return false;
                    if (срокИсполненияMax != null && x.Дата > срокИсполненияMax) return false;
                    return true;
                });
                var неподходящиеДокументыОПоставке = документыОПоставке.Where(x => {
                    if (срокИсполненияMin != null && x.Дата < срокИсполненияMin) return true;
                    if (срокИсполненияMax != null && x.Дата > срокИсполненияMax) return true;
                    return false;
                });
                // Groups by the markup of the first volume matching this specification, with null
                // treated as 0. For example, deliveries with markups 10, 10 and null give two
                // rows, keyed 10 and 0, each with its summed delivered quantity. Out-of-period
                // rows are yielded before in-period ones.
                foreach (var g in неподходящиеДокументыОПоставке.GroupBy(d => d.ОбъемыПоСпецификациям.Where(x => x.СоответствуетСпецификацииПоGuid(спецификацияКонтракта)).Select(x => x.СуммарнаяОптоваяНадбавкаВПроцентах ?? 0).FirstOrDefault())) {
                    // Trim drops the leading separator when there were no other reasons: "" joined
                    // with the period text gives ", Дата поставки…", which is trimmed to just the
                    // period text.
                    var неподходящая = CreateNew(закупка, контракт, спецификацияКонтракта, лекарство, string.Join(", ", причинаПочемуНеПодходит, "Дата поставки не попала в период расчета").Trim(' ', ','));
                    неподходящая.ОптоваяНадбавка = g.Key;
                    неподходящая.Количество = g.Sum(x => x.ПоставленоКоличество(спецификацияКонтракта));
                    yield return неподходящая;
                }
                foreach (var j in подходящиеДокументыОПоставке.GroupBy(d => d.ОбъемыПоСпецификациям.Where(x => x.СоответствуетСпецификацииПоGuid(спецификацияКонтракта)).Select(x => x.СуммарнаяОптоваяНадбавкаВПроцентах ?? 0).FirstOrDefault()))
                {
                    var подходящая = CreateNew(закупка, контракт, спецификацияКонтракта, лекарство, причинаПочемуНеПодходит);
                    подходящая.ОптоваяНадбавка = j.Key;
                    подходящая.Количество = j.Sum(x => x.ПоставленоКоличество(спецификацияКонтракта));
                    yield return подходящая;
                }
            }
        }

        /// <summary>
        /// Copies display fields from the drug, specification and contract. A null drug leaves МНН,
        /// ТН, Упаковка and ЛекФорма null, and a missing VAT rate or package quantity becomes 0.
        /// </summary>
        private СпецификацияКонтрактаДляНМЦК CreateNew(Costs.Domain.Закупки.Закупка закупка, Domain.Контракты.Контракт контракт, Domain.Контракты.СпецификацияКонтракта спецификацияКонтракта, ЛекарственныйПрепарат4Контракт лекарство, string причинаПочемуНеПодходит) {
            return new СпецификацияКонтрактаДляНМЦК {
                ПричинаПочемуНеПодходит = причинаПочемуНеПодходит,
                ПрямойДоговор = Costs.Domain.Закупки.ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка),
                ЛекарственныйПрепарат = _единицаИзмеренияЛекарстваHelper.НаименованиеДозировкаЛекФорма(лекарство),
                НаименованиеМНН = лекарство?.НаименованиеМНН,
                ТН = лекарство?.ТорговоеНаименование,
                Дозировка = _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(лекарство),
                Упаковка = лекарство?.GetУпаковкаInfo(),
                ЛекФорма = лекарство?.ЛекарственнаяФорма,
                Поиск_Лекарство = спецификацияКонтракта.GetЛекарственныйПрепарат().With(x => x.НаименованиеМНН.IfNullOrWhiteSpace(x.ТорговоеНаименование) ?? ""),
                Описание = (спецификацияКонтракта.Описание ?? "").Trim(),
                ЕдиницаИзмерения = спецификацияКонтракта.ЕдиницаИзмерения,
                ЦенаЗаЕдиницу = спецификацияКонтракта.ЦенаЗаЕдиницу,
                ОКПД = спецификацияКонтракта.ОКПД,
                IdЗакупки = закупка.Id,
                IdСпецификации = спецификацияКонтракта.Id,
                РеестровыйНомерКонтракта = контракт.РеестровыйНомерКонтракта,
                ДатаРасторженияКонтракта = контракт.GetДатаРасторжения(),
                ДатаЗаключенияКонтракта = контракт.ДатаЗаключения,
                ДатаИсполненияКонтракта = контракт.GetОкончаниеДействияПоПоследнемуДокументуОПриемке(),
                СтавкаНДС = Costs.Domain.Контракты.РасчетНДСHelper.СтавкаНДСЧислом(спецификацияКонтракта.СтавкаНДС) ?? 0,
                КоличествоВУпаковке = спецификацияКонтракта.GetЛекарственныйПрепарат()?.FinalPackagingQuantity ?? 0
            };
        }

        /// <summary>
        /// True only when both the placement type and the placement case match; a null
        /// СпособЗакупки makes the first comparison false.
        /// </summary>
        static bool ЗпПоМедПоказаниям(Domain.Закупки.Закупка закупка) {
            return закупка.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЗнаменательДопПеречень
                   && закупка.СпособЗакупки.СлучайРазмещения == Mirivex.Domain.Standard_1_2.СлучайРазмещения.Ч5СтатьяЕдинственноВозможныйИсточник;
        }

        /// <summary>
        /// Requires the single-supplier placement type together with the given
        /// ОснованиеЗаключенияКонтрактаЕП value; a null СпособЗакупки gives false.
        /// </summary>
        static bool ЕпПоРешениюКомиссии(Domain.Закупки.Закупка закупка)
        {
            return закупка.СпособЗакупки?.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик
                   && закупка.ОснованиеЗаключенияКонтрактаЕП == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.ПоРезультатамЗаключенияКонтрактаИзДанных;
        }
    }
}

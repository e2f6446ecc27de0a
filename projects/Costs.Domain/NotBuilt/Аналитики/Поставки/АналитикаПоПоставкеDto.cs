/*
 * Builds one flat analytics row about the supply of a purchase item, either for a single delivery
 * document, for a whole contract specification, or for a purchase specification that has no
 * contract yet. Each of the three static factories creates an empty instance and calls Init to
 * copy the fields shared by all rows. It then calls FillОкпдИКтру to resolve the item code through
 * the supplied dictionaries, and computes the planned, contracted, delivered and remaining sums
 * and quantities. The two contract-based factories also set the over-delivery and overdue flags.
 * UpdateПросроченнаяПоставка sets the overdue flag by comparing delivery document signing dates
 * with the end dates of the contract's execution stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr;

namespace Costs.Domain.Аналитики.Поставки
{

    /// <summary>
    /// Row holding plan, contract and delivery figures for one specification of a purchase;
    /// instances are produced by the static Create methods rather than filled by callers.
    /// </summary>
    public class АналитикаПоПоставкеDto
    {
        public int ЗакупкаId { get; set; }
        public int СпецификацияId { get; set; }

        public ПоставщикВКонтракте Поставщик { get; set; }

        /// <summary>
        /// Taken from the first supplier of the contract only; stays null when there is no contract
        /// or no suppliers.
        /// </summary>
        public string ИННПоставщика { get; set; }

        public Заказчик Заказчик { get; set; }

        public СпособЗакупки СпособЗакупки { get; set; }
        public Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП { get; set; }

        public string ОкпдИлиКтру { get; set; }
        /// <summary>
        /// Display strings for every level of the OKPD2 hierarchy of the item code, in the order
        /// GetИерархия returns them.
        /// </summary>
        public List<string> ОкпдИлиКтруСОписанием { get; set; }

        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        public ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }

        public СтавкиНДС? СтавкаНДС { get; set; }

        /// <summary>
        /// Path of the subdivision through its hierarchy as produced by
        /// HierarchyHelper.GetFullPath.
        /// </summary>
        public List<string> ПодразделениеПолностью { get; set; }

        public string Подразделение { get; set; }

        public string КатегорияРасходов { get; set; }

        public List<string> КатегорияРасходовПолностью { get; set; }

        public string НомерКонтракта { get; set; }

        public ОтветственноеЛицо ОтветственноеЛицо { get; set; }

        public bool БезБумажногоДоговора { get; set; }

        public string Описание { get; set; }

        public РезультатПроведения? РезультатПроведения { get; set; }


        public decimal ЗапланированоЗакупитьНаСумму { get; set; }

        public decimal? ЗапланированоКоличество { get; set; }

        public DateTime? ДатаПубликации { get; set; }

        public DateTime? ДатаПодписанияДокументаОПоставке { get; set; }

        public decimal ЗаключеноНаСумму { get; set; }

        public decimal? ЗаключеноКоличество { get; set; }

        public DateTime? ДатаЗаключения { get; set; }

        public СтатусПоставщика? СтатусПоставщика { get; set; }


        public decimal ПоставленоНаСумму { get; set; }

        public decimal? ПоставленоКоличество { get; set; }


        public decimal ОсталосьЗаключитьНаСумму { get; set; }

        public decimal? ОсталосьЗаключитьКоличество { get; set; }


        public decimal ОсталосьПоставитьНаСумму { get; set; }

        /// <summary>
        /// Remaining quantity measured against this row's own delivered quantity, which for a
        /// per-document row is only that document's quantity.
        /// </summary>
        public decimal? ОсталосьПоставитьКоличествоПоПоставке { get; set; }

        /// <summary>
        /// Remaining quantity measured against everything delivered under the contract for this
        /// specification.
        /// </summary>
        public decimal? ОсталосьПоставитьКоличествоПоСпецификации { get; set; }


        /// <summary>
        /// True when, after the contract execution period has ended, the delivered sum exceeds the
        /// contracted sum.
        /// </summary>
        public bool Перепоставлено { get; set; }

        /// <summary>
        /// Only ever set to true, never reset; a fresh instance starts false.
        /// </summary>
        public bool ПросроченнаяПоставка { get; set; }

        public bool ЗаключенКонтракт { get; set; }
        
        public decimal ЦенаКонтракта { get; set; }
        
        public decimal? ЦенаЗаЕдиницуПоПлану { get; set; }
        
        public decimal? ЦенаЗаЕдиницуПоКонтракту { get; set; }
        
        public string ВнутреннийНомерКонтракта { get; set; }
        public virtual IList<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }

        public string НомерДокумента { get; set; }
        public DateTime? ДатаДокумента { get; set; }

        public string Примечание { get; set; }

        public DateTime? ДатаПубликацииВЕИС { get; set; }
        public string РеестровыйНомерЗакупки { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public bool НевозможноОпределитьКоличество { get; set; }
        
        public string НКМИ { get; set; }
        public string ЕСКЛП { get; set; }
        public string МНН { get; set; }
        public string ТН { get; set; }

        #region Private

        /// <summary>
        /// Copies purchase and specification fields common to every row kind; fields that come from
        /// the contract keep their defaults when the purchase has none, so rows without a contract
        /// still build.
        /// </summary>
        public void Init(Закупка закупка, Спецификация спецификация)
        {
            Заказчик = закупка.Заказчик;
            ОтветственноеЛицо = закупка.ОтветственноеЛицо;

            ЗаключенКонтракт = закупка.Контракт != null;
            СпособЗакупки = закупка.СпособЗакупки;
            ОснованиеЗаключенияКонтрактаЕП = закупка.ОснованиеЗаключенияКонтрактаЕП;

            ЗакупкаId = закупка.Id;
            СпецификацияId = спецификация.Id;
            Описание = спецификация.Описание;

            ТипОбъектаЗакупки = спецификация.ТипОбъектаЗакупки;
            ЕдиницаИзмерения = спецификация.ЕдиницаИзмерения;

            // Only contract specifications carry a VAT rate; purchase specifications leave
            // СтавкаНДС null.
            if (спецификация is СпецификацияКонтракта sk)
            {
                СтавкаНДС = sk.СтавкаНДС;
            }

            // A missing subdivision gives a null name rather than an empty string.
            Подразделение = спецификация.Подразделение == null ? (string)null : спецификация.Подразделение.ToString();
            ПодразделениеПолностью = HierarchyHelper.GetFullPath(спецификация.Подразделение);

            КатегорияРасходов = спецификация.КатегорияРасходов == null ? (string)null : спецификация.КатегорияРасходов.ToString();
            КатегорияРасходовПолностью = HierarchyHelper.GetFullPath(спецификация.КатегорияРасходов);

            // Publication date and result come from the optional planning and conducting stages
            // and stay null when those stages are absent.
            ДатаПубликации = закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации;
            РезультатПроведения = закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения;

            НевозможноОпределитьКоличество = закупка.НевозможноОпределитьКоличество;

            НКМИ = спецификация.НКМИ;

            // заполним, если контракт есть
            if (закупка.Контракт != null)
            {
                // Both the INN and the supplier come from the first supplier in the list, so for
                // several suppliers the rest are ignored.
                ИННПоставщика = закупка.Контракт.Поставщики.FirstOrDefault()?.ИНН;
                Поставщик = закупка.Контракт.Поставщики.FirstOrDefault();
                НомерКонтракта = закупка.Контракт.НомерДоговора;
                ВнутреннийНомерКонтракта = закупка.Контракт.ВнутреннийНомер;
                БезБумажногоДоговора = закупка.Контракт.БезБумажногоДоговора;
                ДатаЗаключения = закупка.Контракт.ДатаЗаключения;
                СтатусПоставщика = закупка.Контракт.СтатусПоставщика;
                ДатаПубликацииВЕИС = закупка.Контракт.ДатаПубликации;
                РеестровыйНомерЗакупки = закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
                РеестровыйНомерКонтракта = закупка.Контракт.РеестровыйНомер;
                ЦенаКонтракта = закупка.Контракт.ЦенаКонтракта;
            }
        }

        /// <summary>
        /// Overdue check for a single delivery document: finds the contract stage that matches the
        /// execution info through IsSameЭтап and marks the row overdue when the document was signed
        /// after that stage ended. It returns without change when the stage list is empty, no stage
        /// matches, or either date is missing.
        /// </summary>
        private void UpdateПросроченнаяПоставка(Закупка закупка,
            ИнформацияОбИсполнении информацияОбИсполнении,
            ДокументОПоставке документОПоставке)
        {
            if (закупка?.Контракт?.ЭтапыИсполнения?.Count == 0)
                return;

            var этапИсполнения = закупка.Контракт.ЭтапыИсполнения.FirstOrDefault(c =>
                информацияОбИсполнении.IsSameЭтап(c));

            if (этапИсполнения == null)
                return;

            if (документОПоставке.ДатаПодписания.HasValue
                && этапИсполнения.EndDate.HasValue)
            {
                // Only calendar dates are compared, so signing late on the stage end day is not
                // overdue, while signing on the following day is.
                if (документОПоставке.ДатаПодписания.Value.Date > этапИсполнения.EndDate.Value.Date)
                {
                    ПросроченнаяПоставка = true;
                }
            }
        }
        
        /// <summary>
        /// Contract-wide overdue check: walks every execution info and each of its delivery
        /// documents, and stops at the first document signed after the end date of its matched
        /// stage. Infos without a matching stage are skipped.
        /// </summary>
        private void UpdateПросроченнаяПоставка(Закупка закупка)
        {
            if (закупка?.Контракт?.ЭтапыИсполнения?.Count == 0)
                return;
            
            foreach (var информацияОбИсполнении in закупка.Контракт.ИнформацияОбИсполнении)
            {
                var этапИсполнения = закупка.Контракт.ЭтапыИсполнения.FirstOrDefault(c =>
                    информацияОбИсполнении.IsSameЭтап(c));

                if (этапИсполнения == null)
                    continue;
                
                foreach (var документОПоставке in информацияОбИсполнении.ДокументыОПоставке)
                {
                    if (документОПоставке.ДатаПодписания.HasValue
                        && этапИсполнения.EndDate.HasValue)
                    {
                        if (документОПоставке.ДатаПодписания.Value.Date > этапИсполнения.EndDate.Value.Date)
                        {
                            ПросроченнаяПоставка = true;
                            return;
                        }
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Row for one delivery document within a contract specification. Delivered values come
        /// from this document alone, while contracted values come from the whole specification. It
        /// dereferences закупка.Контракт, so the purchase must have a contract.
        /// </summary>
        public static АналитикаПоПоставкеDto CreateПоДокументуОПоставке(Закупка закупка,
            СпецификацияКонтракта спецификацияКонтракта,
            ИнформацияОбИсполнении информацияОбИсполнении,
            ДокументОПоставке документОПоставке,
            IПростойСправочник справочникКтру,
            IПростойСправочник справочникОкпд2)
        {
            var result = new АналитикаПоПоставкеDto();

            result.Init(закупка, спецификацияКонтракта);
            FillОкпдИКтру(спецификацияКонтракта.ИспользуетсяКТРУ,
                спецификацияКонтракта.ИспользуетсяКТРУ ? спецификацияКонтракта.КТРУ : спецификацияКонтракта.ОКПД, result,
                справочникКтру,
                справочникОкпд2);

            // Delivered sum and quantity are those of this document for the given specification,
            // not contract totals.
            result.ПоставленоНаСумму = документОПоставке.ПоставленоНаСумму(спецификацияКонтракта);
            result.ПоставленоКоличество = документОПоставке.ПоставленоКоличество(спецификацияКонтракта);

            result.ДатаДокумента = документОПоставке.Дата;
            result.НомерДокумента = документОПоставке.НомерДокумента;

            result.ДатаПодписанияДокументаОПоставке = документОПоставке.ДатаПодписания;

            // When planning states the quantity cannot be determined, the contracted sum and
            // quantity are reported as zero.
            result.ЗаключеноНаСумму =
                закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                    ? 0m
                    : спецификацияКонтракта.Сумма;

            result.ЗаключеноКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                ? 0m
                : спецификацияКонтракта.Количество;

            result.ЦенаЗаЕдиницуПоКонтракту = спецификацияКонтракта.ЦенаЗаЕдиницу;

            // Plan is set equal to contract, so ОсталосьЗаключитьНаСумму below always comes out as
            // zero for this row kind.
            result.ЗапланированоЗакупитьНаСумму = result.ЗаключеноНаСумму;
            result.ЗапланированоКоличество = result.ЗаключеноКоличество;

            // A terminated contract, or one whose quantity cannot be determined, leaves nothing to
            // deliver, so both remainders are zero.
            if (закупка.Контракт.Расторгнут)
            {
                result.ОсталосьПоставитьНаСумму = 0m;
                result.ОсталосьПоставитьКоличествоПоПоставке = 0m;
            }
            else if (закупка.НевозможноОпределитьКоличество)
            {
                result.ОсталосьПоставитьНаСумму = 0m;
                result.ОсталосьПоставитьКоличествоПоПоставке = 0m;
            }
            else
            {
                // по договоренности остаток рассчитывается по договорной сумме
                result.ОсталосьПоставитьНаСумму = result.ЗаключеноНаСумму - закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);

                // Contracted quantity minus this document's quantity; null if either value is
                // null. Example: contracted 10, this document 3, delivered contract-wide 7 gives 7
                // here and 3 in ОсталосьПоставитьКоличествоПоСпецификации.
                result.ОсталосьПоставитьКоличествоПоПоставке = result.ЗаключеноКоличество is null || result.ПоставленоКоличество is null
                    ? (decimal?)null
                    : result.ЗаключеноКоличество - result.ПоставленоКоличество;
            }

            // Null contracted quantity gives 0 instead of null; otherwise it subtracts the total
            // quantity delivered for the specification under the contract.
            result.ОсталосьПоставитьКоличествоПоСпецификации = result.ЗаключеноКоличество == null ? 0 : result.ЗаключеноКоличество - закупка.Контракт.КоличествоПоставленогоТовара(спецификацияКонтракта);
            // Because planned equals contracted, this is zero whenever the planned quantity is
            // set.
            result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество == null ? 0 : result.ЗапланированоКоличество - (result.ЗаключеноКоличество ?? 0);

            result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму - result.ЗаключеноНаСумму;

            // Over-delivery is judged only once today is past the end of the execution period and
            // the quantity is determinable. Example: contracted 100, delivered 120 gives a
            // remainder of -20, so Перепоставлено is true.
            if (закупка.Контракт.ПериодИсполненияОкончаниеДействия.HasValue)
            {
                if (DateTime.Today.CompareTo(закупка.Контракт.ПериодИсполненияОкончаниеДействия) > 0 &&
                    !закупка.НевозможноОпределитьКоличество)
                {
                    // Here ПоставленоНаСумму is this document's sum only, so the comparison is per
                    // document.
                    decimal остаток = result.ЗаключеноНаСумму - result.ПоставленоНаСумму;
                    result.Перепоставлено = остаток < 0;
                }
            }

            // Only this document's signing date is checked against its own stage.
            result.UpdateПросроченнаяПоставка(закупка, информацияОбИсполнении, документОПоставке);

            // Prefers the unit price from the matching planning specification.
            result.ЦенаЗаЕдиницуПоПлану = GetЦенаЗаЕдиницуПоПлану(закупка, спецификацияКонтракта);
            result.СтраныПроизводителяТовара = спецификацияКонтракта.СтраныПроизводителяТовара;

            result.Примечание = документОПоставке.Примечание;

            return result;
        }

        /// <summary>
        /// Row for a whole contract specification, with delivered figures summed over the contract.
        /// Like the per-document factory, it requires закупка.Контракт to be non-null.
        /// </summary>
        public static АналитикаПоПоставкеDto CreateПоСпецификацииКонтракта(Закупка закупка,
            СпецификацияКонтракта спецификацияКонтракта,
            IПростойСправочник справочникКтру,
            IПростойСправочник справочникОкпд2)
        {
            var result = new АналитикаПоПоставкеDto();

            result.Init(закупка, спецификацияКонтракта);
            FillОкпдИКтру(спецификацияКонтракта.ИспользуетсяКТРУ,
                спецификацияКонтракта.ИспользуетсяКТРУ ? спецификацияКонтракта.КТРУ : спецификацияКонтракта.ОКПД, result,
                справочникКтру,
                справочникОкпд2);

            result.ПоставленоНаСумму = закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);
            result.ПоставленоКоличество = закупка.Контракт.КоличествоПоставленогоТовара(спецификацияКонтракта);
          
            result.ЗаключеноНаСумму =
                закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                    ? 0m
                    : спецификацияКонтракта.Сумма;

            result.ЗаключеноКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                ? 0m
                : спецификацияКонтракта.Количество;

            result.ЦенаЗаЕдиницуПоКонтракту = спецификацияКонтракта.ЦенаЗаЕдиницу;

            result.ЗапланированоЗакупитьНаСумму = result.ЗаключеноНаСумму;
            result.ЗапланированоКоличество = result.ЗаключеноКоличество;

            // Either condition zeroes both delivery remainders, the same outcome as the separate
            // branches of the per-document factory.
            if (закупка.НевозможноОпределитьКоличество || закупка.Контракт.Расторгнут)
            {
                result.ОсталосьПоставитьНаСумму = 0m;
                result.ОсталосьПоставитьКоличествоПоПоставке = 0m;
            }
            else
            {
                // по договоренности остаток рассчитывается по договорной сумме
                result.ОсталосьПоставитьНаСумму = result.ЗаключеноНаСумму - закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);

                result.ОсталосьПоставитьКоличествоПоПоставке = result.ЗаключеноКоличество is null || result.ПоставленоКоличество is null
                    ? (decimal?)null
                    : result.ЗаключеноКоличество - result.ПоставленоКоличество;
            }

            // A null delivered quantity counts as zero. Example: contracted 10, delivered null
            // gives 10, while ОсталосьПоставитьКоличествоПоПоставке above is null.
            result.ОсталосьПоставитьКоличествоПоСпецификации = result.ЗаключеноКоличество == null ? 0 : result.ЗаключеноКоличество - (result.ПоставленоКоличество ?? 0);
            result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество == null ? 0 : result.ЗапланированоКоличество - (result.ЗаключеноКоличество ?? 0);

            result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму - result.ЗаключеноНаСумму;

            if (закупка.Контракт.ПериодИсполненияОкончаниеДействия.HasValue)
            {
                if (DateTime.Today.CompareTo(закупка.Контракт.ПериодИсполненияОкончаниеДействия) > 0 &&
                    !закупка.НевозможноОпределитьКоличество)
                {
                    var остаток = result.ЗаключеноНаСумму - result.ПоставленоНаСумму;
                    result.Перепоставлено = остаток < 0;
                }
            }

            // Scans all delivery documents of the contract, not just one.
            result.UpdateПросроченнаяПоставка(закупка);

            result.ЦенаЗаЕдиницуПоПлану = GetЦенаЗаЕдиницуПоПлану(закупка, спецификацияКонтракта);
            result.СтраныПроизводителяТовара = спецификацияКонтракта.СтраныПроизводителяТовара;

            return result;
        }

        /// <summary>
        /// Row for a purchase specification before any contract. Contracted and delivered figures
        /// are zero, so everything planned is still to be concluded. The contract-specific fields
        /// from Init stay at their defaults when the purchase has no contract.
        /// </summary>
        public static АналитикаПоПоставкеDto CreateПоСпецификацииЗакупки(Закупка закупка,
            СпецификацияЗакупки спецификацияЗакупки,
            IПростойСправочник справочникКтру,
            IПростойСправочник справочникОкпд2)
        {
            var result = new АналитикаПоПоставкеDto();

            result.Init(закупка, спецификацияЗакупки);
            FillОкпдИКтру(спецификацияЗакупки.ИспользуетсяКТРУ,
                спецификацияЗакупки.ИспользуетсяКТРУ ? спецификацияЗакупки.КТРУ : спецификацияЗакупки.ОКПД, result,
                справочникКтру,
                справочникОкпд2);

            result.ПоставленоНаСумму = 0m;
            result.ПоставленоКоличество = 0m;

            result.ЗаключеноНаСумму = 0m;
            result.ЗаключеноКоличество = 0m;
            // No contract price exists yet, so the per-contract unit price is null rather than
            // zero.
            result.ЦенаЗаЕдиницуПоКонтракту = null;

            result.ЗапланированоЗакупитьНаСумму = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                ? 0m
                : спецификацияЗакупки.Сумма;

            result.ЗапланированоКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true
                ? 0m
                : спецификацияЗакупки.Количество;
            // The plan price is taken directly from the purchase specification, without the lookup
            // used for contract rows.
            result.ЦенаЗаЕдиницуПоПлану = спецификацияЗакупки.ЦенаЗаЕдиницу;

            // ОсталосьПоставитьКоличествоПоПоставке is not set and remains null.
            result.ОсталосьПоставитьНаСумму = 0m;
            result.ОсталосьПоставитьКоличествоПоСпецификации = 0m;

            result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму;
            // A null planned quantity gives 0 here.
            result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество.GetValueOrDefault();

            return result;
        }
                
        /// <summary>
        /// Resolves the code in the КТРУ or ОКПД2 dictionary, chosen by the flag, for the display
        /// string. It then builds the OKPD2 hierarchy, each level code being resolved again through
        /// the ОКПД2 dictionary and converted with ToString.
        /// </summary>
        static void FillОкпдИКтру(bool используетсяКТРУ, string кодОкпдИлиКтру, АналитикаПоПоставкеDto result,
            IПростойСправочник справочникКтру, IПростойСправочник справочникОкпд2)
        {
            var элементСправочника = (используетсяКТРУ ? справочникКтру : справочникОкпд2).GetЭлемент(кодОкпдИлиКтру);
            result.ОкпдИлиКтру = элементСправочника.ToString();

            var код = элементСправочника.Код;

            // For a KTRU item the hierarchy is built from its linked OKPD code; if the element is
            // not a КТРУ instance, its own code is used.
            if (используетсяКТРУ && элементСправочника is КТРУ ktru)
            {
                код = ktru.КодОКПД;
            }

            result.ОкпдИлиКтруСОписанием = справочникОкпд2.GetИерархия(код).Select(x => справочникОкпд2.GetЭлемент(x).ToString()).ToList();
        }

        /// <summary>
        /// Finds the planning specification whose SID equals the contract specification's
        /// PurchaseObjectSid. It falls back to the contract unit price when there is no planning
        /// stage, no match, or the matched price is null.
        /// </summary>
        private static decimal? GetЦенаЗаЕдиницуПоПлану(Закупка закупка, СпецификацияКонтракта спецификацияКонтракта)
        {
            var спецификацияЗакупки =
                закупка.ExplicitSpecifiedПланированиеЗакупки?.Спецификации.FirstOrDefault(c =>
                    c.SID == спецификацияКонтракта.PurchaseObjectSid);

            return спецификацияЗакупки?.ЦенаЗаЕдиницу ?? спецификацияКонтракта.ЦенаЗаЕдиницу;
        }
    }

}

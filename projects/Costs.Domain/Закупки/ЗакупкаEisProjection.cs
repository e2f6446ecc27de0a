/*
 * Turns a Закупка into plain field-only projections. The top-level projection copies the
 * customer's register number and ИКЗ. It builds nested projections for the purchase method, the
 * notice (from the explicitly specified planning) and the contract only when those parts are
 * present. Each projection also has a parameterless constructor, so it can be filled field by
 * field. The import-aware constructor adds a result-item guid and warning and error lists on top
 * of the basic copy. The method projection compares by all its fields and, when it has no name,
 * builds a readable description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain.Справочники;

// ReSharper disable once CheckNamespace
namespace Costs.Domain.Закупки
{
    public class ЗакупкаEisProjection
    {
        public int ЗакупкаId;
        public string ЗаказчикRegnum;
        public string ImportResultItemGuid;
        public string ИКЗ;
        public СпособЗакупкиEisProjection СпособЗакупки;
        public ИзвещениеEisProjection Извещение;
        public decimal ПланОплатыСумма;
        /// <summary>
        /// This list starts empty, whereas Warnings and Errors stay null unless the import
        /// constructor sets them.
        /// </summary>
        public IList<string> NotOkContractPerformance223Infos = new List<string>();

        public КонтрактEisProjection Контракт;
        public IList<string> Warnings;
        public IList<string> Errors;
        public bool ПриостановленаЗагрузка;

        public ЗакупкаEisProjection()
        {
        }

        /// <summary>
        /// Runs the basic copy first, then attaches the import details; the lists are stored by
        /// reference.
        /// </summary>
        public ЗакупкаEisProjection(Закупка z, string importResultItemGuid, IList<string> warnings, IList<string> errors) : this(z)
        {
            ImportResultItemGuid = importResultItemGuid;
            Warnings = warnings;
            Errors = errors;
        }
        public ЗакупкаEisProjection(Закупка z)
        {
            ЗакупкаId = z.Id;
            // Заказчик is read without a null check, so the purchase must have one.
            ЗаказчикRegnum = z.Заказчик.РеестровыйНомерВСПЗ;

            if (z.СпособЗакупки != null)
            {
                СпособЗакупки = new СпособЗакупкиEisProjection(z.СпособЗакупки);
            }

            // The notice comes only from the explicitly specified planning; its register number is
            // null when the purchase has no integration info.
            if (z.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                var регНомерЗакупки = z.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки;
                Извещение = new ИзвещениеEisProjection(z.ExplicitSpecifiedПланированиеЗакупки, регНомерЗакупки);
            }

            if (z.Контракт != null)
            {
                Контракт = new КонтрактEisProjection(z);
            }

            // ИКЗ stays null when the purchase has no integration info.
            ИКЗ = z.ИнформацияОбИнтеграцииСООС?.ИКЗ;
        }

        public override string ToString()
        {
            // Missing parts become empty text, so a purchase with neither notice nor contract
            // gives two spaces.
            return Извещение?.НаименованиеОбъектаЗакупки + " " + Извещение?.РеестровыйНомерЗакупки + " " +
                   Контракт?.РеестровыйНомерКонтракта;
        }
    }

    public class ИзвещениеEisProjection
    {
        public string НаименованиеОбъектаЗакупки;
        public decimal Нмцк;
        public string РеестровыйНомерЗакупки;

        public DateTime? ДатаПубликации;
        public decimal СпецификацииСумма;

        public ИзвещениеEisProjection()
        {
        }

        public ИзвещениеEisProjection(ПланированиеЗакупки планированиеЗакупки, string реестровыйНомерЗакупки)
        {
            НаименованиеОбъектаЗакупки = планированиеЗакупки.Название;
            Нмцк = планированиеЗакупки.ОриентировочнаяНМЦК;
            РеестровыйНомерЗакупки = реестровыйНомерЗакупки;
            // The default DateTime stands for no publication date and is mapped to null.
            ДатаПубликации = (планированиеЗакупки.ДатаПубликации == default(DateTime)) ? (DateTime?)null : планированиеЗакупки.ДатаПубликации;
            СпецификацииСумма = планированиеЗакупки.GetСпецификацииСумма();
        }
    }

    public class КонтрактEisProjection
    {
        public DateTime ДатаЗаключения;
        public string РеестровыйНомерКонтракта;
        public string НомерКонтракта;
        public string ПоставщикИнн;
        public DateTime? КонецПервогоЭтапаИсполнения;
        public decimal ПланОплатыСумма;
        public decimal? СуммаОбеспеченияИсполнения;
        public string ОснованиеЗаключенияКонтракта;
        public decimal СпецификацииСумма;
        public decimal ЦенаКонтракта;

        public КонтрактEisProjection()
        {
        }

        public КонтрактEisProjection(Закупка закупка)
        {
            var контракт = закупка.Контракт;
            ДатаЗаключения = контракт.ДатаЗаключения;
            РеестровыйНомерКонтракта = контракт.РеестровыйНомерКонтракта;
            НомерКонтракта = контракт.НомерДоговора;
            // Takes the ИНН of the supplier with the lowest Id, or null when there are no
            // suppliers.
            ПоставщикИнн = контракт.Поставщики.OrderBy(x => x.Id).FirstOrDefault()?.ИНН;
            КонецПервогоЭтапаИсполнения = контракт.GetКонецПервогоЭтапаИсполнения();
            ПланОплатыСумма = контракт.GetПланОплатыСумма();
            СуммаОбеспеченияИсполнения = контракт.СуммаОбеспеченияКонтракта;
            ОснованиеЗаключенияКонтракта = контракт.ОснованиеЗаключения;
            СпецификацииСумма = контракт.GetСуммаПоСпецификациям();
            ЦенаКонтракта = контракт.ЦенаКонтракта;
            // A zero price falls back to the specification total; for example, price 0 with
            // specifications summing to 1500 gives 1500.
            if (ЦенаКонтракта == 0)
            {
                ЦенаКонтракта = СпецификацииСумма;
            }
            КонецПервогоЭтапаИсполнения = контракт.GetКонецПервогоЭтапаИсполнения();
        }
    }

    public class СпособЗакупкиEisProjection
    {
        public string Наименование { get; set; }

        public Mirivex.Domain.Standard_1_2.Закон Закон { get; set; }

        public Mirivex.Domain.Standard_1_2.ТипРазмещения ТипРазмещения { get; set; }

        public Mirivex.Domain.Standard_1_2.ПодтипРазмещения ПодтипРазмещения { get; set; }

        public Mirivex.Domain.Standard_1_2.СлучайРазмещения СлучайРазмещения { get; set; }

        public bool ВЭлектроннойФорме { get; set; }

        public bool ПоСтатье111 { get; set; }

        public bool Standard { get; set; }

        public СпособЗакупкиEisProjection()
        {
        }

        public override bool Equals(object obj)
        {
            var other = (СпособЗакупкиEisProjection) obj;
            return Наименование == other.Наименование
                   && Закон == other.Закон
                   && ТипРазмещения == other.ТипРазмещения
                   && ПодтипРазмещения == other.ПодтипРазмещения
                   && СлучайРазмещения == other.СлучайРазмещения
                   && ВЭлектроннойФорме == other.ВЭлектроннойФорме
                   && ПоСтатье111 == other.ПоСтатье111
                   && Standard == other.Standard;
        }

        /// <summary>
        /// Hashes only ТипРазмещения; objects equal under Equals share that field and therefore
        /// share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int) ТипРазмещения;
        }

        public СпособЗакупкиEisProjection(СпособЗакупки способЗакупки)
        {
            Наименование = способЗакупки.Наименование;
            Закон = способЗакупки.Закон;
            ТипРазмещения = способЗакупки.ТипРазмещения;
            ПодтипРазмещения = способЗакупки.ПодтипРазмещения;
            СлучайРазмещения = способЗакупки.СлучайРазмещения;
            ВЭлектроннойФорме = способЗакупки.ВЭлектроннойФорме;
            ПоСтатье111 = способЗакупки.ПоСтатье111;
            // Standard mirrors the method's Перманентный flag.
            Standard = способЗакупки.Перманентный;
        }

        /// <summary>
        /// A non-blank name wins. Otherwise an unspecified law gives a fixed placeholder, and any
        /// other case is assembled from enum descriptions.
        /// </summary>
        public string GetDescription()
        {
            if (!string.IsNullOrWhiteSpace(Наименование))
            {
                return Наименование;
            }

            if (Закон == Mirivex.Domain.Standard_1_2.Закон.НеУказан)
            {
                return "Не указано";
            }

            var sb = new System.Text.StringBuilder();
            sb.Append(Закон.GetDescription());
            sb.Append(" ");
            sb.Append(ТипРазмещения.GetDescription());

            // Subtype and case are appended only when specified; with no subtype and a case set,
            // the text is law, space, type, then ". " and the case.
            if (ПодтипРазмещения != Mirivex.Domain.Standard_1_2.ПодтипРазмещения.НеУказан)
            {
                sb.Append(" ");
                sb.Append(ПодтипРазмещения.GetDescription());
            }
            if (СлучайРазмещения != Mirivex.Domain.Standard_1_2.СлучайРазмещения.НеУказан)
            {
                sb.Append(". ");
                sb.Append(СлучайРазмещения.GetDescription());
            }
            // The flags add fixed suffixes in this order: article 111, electronic, standard.
            if (ПоСтатье111)
            {
                sb.Append(" по ст. 111");
            }

            if (ВЭлектроннойФорме)
            {
                sb.Append(" электронный");
            }

            if (Standard)
            {
                sb.Append(" стандартный");
            }
            return sb.ToString();
        }
    }
}

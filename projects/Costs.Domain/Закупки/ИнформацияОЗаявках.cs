/*
 * Links a procurement record to the external registry (ЕИС) and models the bids received in a
 * procedure. ИнформацияОбИнтеграцииСООС stores registry numbers, flags and import timestamps, with
 * two alias properties that read and write the same backing values under other names. The static
 * helper derives a plan-schedule type or year from a year or a registry number string. Bids are
 * described either by a single bid with one participant and a sum, or by an anonymous group with a
 * count, a country and category flags. ИнформацияОЗаявках pairs one of those with a СтатусЗаявки,
 * derives country, admission, participant text, bid count and sum from whichever is set, and
 * Validate allows at most one of them and requires one for admitted statuses.
 */
using System;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Newtonsoft.Json;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Информация об интеграции с СООС
    /// </summary>
    public class ИнформацияОбИнтеграцииСООС : VersionedEntityImpl
    {
        public ИнформацияОбИнтеграцииСООС()
        {
            // Defaults to true, so a new record sends the external position number unless the flag
            // is switched off.
            ОтправлятьВнешнийНомерПозиции = true;
        }

        /// <summary>
        /// Реестровый номер
        /// </summary>
        [CanBeNull]
        public virtual string РеестровыйНомер { get; set; }

        /// <summary>
        /// Реестровый номер закупки (the name the mapping and the EIS readers use for РеестровыйНомер)
        /// </summary>
        public virtual string РеестровыйНомерЗакупки { get => РеестровыйНомер; set => РеестровыйНомер = value; }

        /// <summary>
        /// Флаг отправки внешнего номера позиции. По умолчанию true.
        /// </summary>
        public virtual bool ОтправлятьВнешнийНомерПозиции { get; set; }

        /// <summary>
        /// Приостановить загрузку
        /// </summary>
        public virtual bool ПриостановитьЗагрузку { get; set; }

        /// <summary>
        /// Время попытки отправки в ЕИС
        /// </summary>
        [CanBeNull]
        public virtual DateTime? ВремяПопыткиОтправкиВЕис { get; set; }

        /// <summary>
        /// Время последнего сохранения объекта при импорте из ЕИС (UTC)
        /// </summary>
        [CanBeNull, NonDumped]
        public virtual DateTime? ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }

        /// <summary>
        /// Номер позиции в плане-графике
        /// </summary>
        [CanBeNull]
        public virtual string НомерПозицииВПланГрафике { get; set; }

        /// <summary>
        /// Реестровый номер позиции плана-графика (the name the mapping and the EIS readers use for НомерПозицииВПланГрафике)
        /// </summary>
        public virtual string РеестровыйНомерППГ { get => НомерПозицииВПланГрафике; set => НомерПозицииВПланГрафике = value; }

        /// <summary>
        /// Номер закупки в плане-графике
        /// </summary>
        [CanBeNull]
        public virtual int? НомерЗакупкиВРамкахППГ { get; set; }

        /// <summary>
        /// Реестровый номер плана-графика, указанный явно
        /// </summary>
        [CanBeNull]
        public virtual string РеестровыйНомерПланаГрафикаЯвный { get; set; }

        /// <summary>
        /// Идентификационный код закупки
        /// </summary>
        [CanBeNull]
        public virtual string ИКЗ { get; set; }

        /// <summary>
        /// Номер плана закупок
        /// </summary>
        [CanBeNull]
        public virtual string НомерПланаЗакупок { get; set; }

        /// <summary>
        /// Номер закупки в рамках плана закупок
        /// </summary>
        [CanBeNull]
        public virtual long? НомерЗакупкиВРамкахППЗ { get; set; }

        /// <summary>
        /// Внешний идентификатор контракта
        /// </summary>
        [CanBeNull]
        public virtual string EisContractGuid { get; set; }

        /// <summary>
        /// Тип плана-графика
        /// </summary>
        [NotNull]
        public virtual ТипПланаГрафика ТипПланаГрафика { get; set; } = ТипПланаГрафика.С2020года;

        /// <summary>
        /// Информация о процессе импорта из ЕИС
        /// </summary>
        public virtual ImportFromEisInfo ЗагрузкаInfo { get; set; }

        /// <summary>
        /// [JsonIgnore] keeps this string out of Newtonsoft.Json serialization of the entity.
        /// </summary>
        [JsonIgnore]
        public virtual string ЗагрузкаInfoJson { get; set; }

        /// <summary>
        /// Drops the first character and the last six of НомерПозицииВПланГрафике and returns what
        /// lies between; e.g. a 10-character value gives Substring(1, 3), its 2nd to 4th
        /// characters. Null, empty or shorter values give an empty string, not null.
        /// </summary>
        [CanBeNull]
        public virtual string GuessРеестровыйНомерПланаГрафикаДо2016()
        {
            // Length 8 is the smallest that leaves something: Substring(1, 8 - 7) returns the
            // single character at index 1.
            if (!НомерПозицииВПланГрафике.IsNullOrEmpty() && НомерПозицииВПланГрафике.Length >= 8)
                return НомерПозицииВПланГрафике.Substring(1, НомерПозицииВПланГрафике.Length - 7);

            return "";
        }
    }

    public static class ИнформацияОбИнтеграцииСООСHelper
    {
        public static bool ТребуетсяНомерПланаГрафикаДо2017(this СпособЗакупки способЗакупки)
        {
            // True only when the argument equals, by СпособЗакупки's own equality, the one
            // combination built here from Закон.ФЗ_44, ТипРазмещения.ЗапросПредложений and
            // СлучайРазмещения.ЛекарстваПоМедицинскимПоказаниям with the trailing flags false and
            // true.
            return способЗакупки == new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросПредложений, СлучайРазмещения.ЛекарстваПоМедицинскимПоказаниям, false, true);
        }

        public static int? GuessГодПланаГрафика(string реестровыйНомерПозицииПГ)
        {
            // The lookbehind lets the four digits start only at the very beginning or right after
            // a leading "П44", so both "П4420190001" and "20190001" give 2019, while digits later
            // in the string are never matched. Null is treated as an empty string and yields null.
            var match = Regex.Match(реестровыйНомерПозицииПГ ?? "", "(?<=^П44|^)(\\d{4})");
            if (match.Success)
                return int.Parse(match.Value);

            return null;
        }

        /// <summary>
        /// Определяет тип плана графика на основании значения отчетного года
        /// </summary>
        public static ТипПланаГрафика ОпределитьТипПГ(int year)
        {
            // Boundaries: 2016 and earlier give До2017года, 2017 to 2019 give С2017года, 2020 and
            // later give С2020года.
            if (year < 2017)
                return ТипПланаГрафика.До2017года;

            if (year < 2020)
                return ТипПланаГрафика.С2017года;

            return ТипПланаГрафика.С2020года;
        }
    }

    /// <summary>
    /// Информация о группе заявок
    /// </summary>
    public class ИнформацияОГруппеЗаявок : ValueObjectImpl, IValidable
    {
        /// <summary>
        /// Страна поставщика из группы
        /// </summary>
        public Справочники.ГосударствоПоставщика СтранаПоставщика { get; set; }

        /// <summary>
        /// Признак учреждение УИС
        /// </summary>
        public bool УчреждениеУИС { get; set; }

        /// <summary>
        /// Признак организация инвалидов
        /// </summary>
        public bool ОрганизацияИнвалидов { get; set; }

        /// <summary>
        /// Количество заявок в группе
        /// </summary>
        public int Количество { get; set; }

        public ИнформацияОГруппеЗаявок()
        {
            // Country defaults to Другое, so a group with the disability or УИС flag but no
            // country chosen draws the country warnings in ИнформацияОЗаявках.Validate and is
            // described there as "Поставщик".
            СтранаПоставщика = Справочники.ГосударствоПоставщика.Другое;
        }

        public ИнформацияОГруппеЗаявок(int количество)
            : this()
        {
            СтранаПоставщика = Справочники.ГосударствоПоставщика.Другое;
            // The count is stored unchecked; zero or below only draws a warning in
            // ИнформацияОЗаявках.Validate.
            Количество = количество;
        }

        public ValidationResult Validate()
        {
            // Always valid on its own; the count, country and flag checks on a group live in
            // ИнформацияОЗаявках.Validate.
            return ValidationResult.Ok;
        }

        public override string ToString()
        {
            return $"Группа заявок: {Количество}";
        }
    }

    /// <summary>
    /// Информация о единичной заявке
    /// </summary>
    public class ИнформацияОЕдиничнойЗаявке : ValueObjectImpl, IValidable
    {
        /// <summary>
        /// Участник
        /// </summary>
        public Справочники.Поставщик Участник { get; set; }

        /// <summary>
        /// Цена/сумма которую предложил участник
        /// </summary>
        public decimal? Сумма { get; set; }

        /// <summary>
        /// Номер заявки
        /// </summary>
        public string НомерЗаявки { get; set; }

        /// <summary>
        /// Рейтинг
        /// </summary>
        public int appRating;

        public ИнформацияОЕдиничнойЗаявке()
        {
        }

        public ИнформацияОЕдиничнойЗаявке(Справочники.Поставщик поставщик)
            : this()
        {
            // Only the participant is set; Сумма and НомерЗаявки stay null and appRating 0.
            Участник = поставщик;
        }

        public ValidationResult Validate()
        {
            // Always valid on its own; the missing-participant warning is raised by
            // ИнформацияОЗаявках.Validate, and only for admitted statuses.
            return ValidationResult.Ok;
        }

        public override string ToString()
        {
            // Interpolation uses the participant's own ToString; with no participant the text ends
            // after the colon.
            return $"Единичная заявка: {Участник}";
        }
    }

    /// <summary>
    /// Информация о заявках
    /// </summary>
    [Description("Информация о заявках")]
    public class ИнформацияОЗаявках : VersionedEntityImpl, IValidable, ICopyFactory<ИнформацияОЗаявках>,
        Costs.Domain.Interfaces.IЗаявкаДляПостановлений
    {
        /// <summary>
        /// Backing fields behind the ИнформацияОЕдиничнойЗаявке, Статус and ИнформацияОГруппеЗаявок
        /// properties; the constructors write them directly.
        /// </summary>
        private ИнформацияОЕдиничнойЗаявке информацияОЕдиничнойЗаявке;
        private СтатусЗаявки статус;
        private ИнформацияОГруппеЗаявок информацияОГруппеЗаявок;

        public ИнформацияОЗаявках()
        {
        }

        /// <summary>
        /// Each of the two constructors fills only one kind of bid description, so an instance
        /// built through them never has both, the case Validate reports as an error.
        /// </summary>
        public ИнформацияОЗаявках([CanBeNull] ИнформацияОЕдиничнойЗаявке информацияОЕдиничнойЗаявке,
            [NotNull] СтатусЗаявки статус)
        {
            this.информацияОЕдиничнойЗаявке = информацияОЕдиничнойЗаявке;
            this.статус = статус;
        }

        public ИнформацияОЗаявках([CanBeNull] ИнформацияОГруппеЗаявок информацияОГруппеЗаявок,
            [NotNull] СтатусЗаявки статус)
        {
            this.информацияОГруппеЗаявок = информацияОГруппеЗаявок;
            this.статус = статус;
        }
        /// <summary>
        /// Примечание (произвольный текст)
        /// </summary>
        [CanBeNull]
        public virtual string Примечание { get; set; }

        /// <summary>
        /// Происхождение предлагаемых товаров, услуг
        /// </summary>
        [CanBeNull]
        public virtual ПроисхождениеТРУ? ПроисхождениеТоваровУслуг { get; set; }

        /// <summary>
        /// Стоимость товаров, происходящих с Таможенной территории союза
        /// </summary>
        [CanBeNull]
        public virtual СтоимостьТоваров СтоимостьТоваровТС { get; set; }

        /// <summary>
        /// Страна поставщика
        /// </summary>
        [NotNull]
        public virtual Справочники.ГосударствоПоставщика СтранаПоставщика =>
            (ИнформацияОЕдиничнойЗаявке != null && ИнформацияОЕдиничнойЗаявке.Участник != null)
            ? ИнформацияОЕдиничнойЗаявке.Участник.Страна
            : (ИнформацияОГруппеЗаявок?.СтранаПоставщика ?? Справочники.ГосударствоПоставщика.РоссийскаяФедерация);

        /// <summary>
        /// Из иностранных государств
        /// </summary>
        public virtual bool ИзИностранныхГосударств => ПроисхождениеТоваровУслуг == ПроисхождениеТРУ.ИностранногоПроисхождения;

        /// <summary>
        /// Недопущена
        /// </summary>
        public virtual bool Недопущена
        {
            get
            {
                // Five refusal statuses count as not admitted; a status outside both this list and
                // the one in Допущена is neither admitted nor refused.
                return Статус == СтатусЗаявки.НеДопущена
                       || Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияЗакону
                       || Статус == СтатусЗаявки.НеДопущенаПоПричинеНевнесененияДенежныхСредств
                       || Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияДокументации
                       || Статус == СтатусЗаявки.НеДопущенаПоПричинеНесоответствияДокументацииПоСМПиСОНО;
            }
        }

        /// <summary>
        /// Допущена (сразу или после доработки)
        /// </summary>
        public virtual bool Допущена
        {
            // A winning bid counts as admitted as well, so ПризнанаПобедившей makes both Допущена
            // true and Недопущена false.
            get { return Статус == СтатусЗаявки.Допущена || Статус == СтатусЗаявки.ПризнанаПобедившей; }
        }

        /// <summary>
        /// Collects all messages in one pass without stopping early: errors for a missing bid
        /// description on an admitted bid and for both descriptions set, warnings for a missing
        /// participant, a non-positive group count, non-Russian disability or УИС groups, and a
        /// winning disability organisation.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            var res = new ValidationResult();

            // Admitted and winning bids must say who bid; refusals and other statuses may carry no
            // bid description at all.
            if (Статус == СтатусЗаявки.Допущена || Статус == СтатусЗаявки.ПризнанаПобедившей)
            {
                if (ИнформацияОГруппеЗаявок == null && ИнформацияОЕдиничнойЗаявке == null)
                {
                    res.AddError(
                        "Не указана информация ни о заявке участника ни о группе заявок");
                }
            }

            // Independent of status: setting both kinds is an error even for a refused bid.
            if (ИнформацияОГруппеЗаявок != null && ИнформацияОЕдиничнойЗаявке != null)
            {
                res.AddError(
                    "Указана информация о заявке участника и о группе заявок");
            }

            if (ИнформацияОЕдиничнойЗаявке != null)
            {
                if (Статус == СтатусЗаявки.ПризнанаПобедившей || Статус == СтатусЗаявки.Допущена)
                {
                    // A single bid without a participant is only a warning, and only for admitted
                    // or winning status.
                    if (ИнформацияОЕдиничнойЗаявке.Участник == null)
                    {
                        res.AddWarning("Участник не указан");
                    }
                }
            }

            // Zero or negative counts warn but do not fail; e.g. Количество = 0 warns here while
            // КоличествоЗаявок still reports 0.
            if (ИнформацияОГруппеЗаявок != null && ИнформацияОГруппеЗаявок.Количество <= 0)
            {
                res.AddWarning("Количество заявок должно быть положительным");
            }

            if (ИнформацияОГруппеЗаявок != null)
            {
                // Compared with РоссийскаяФедерация exactly, so the group's default country Другое
                // also triggers this warning.
                if (ИнформацияОГруппеЗаявок.ОрганизацияИнвалидов && ИнформацияОГруппеЗаявок.СтранаПоставщика !=
                    Справочники.ГосударствоПоставщика.РоссийскаяФедерация)
                {
                    res.AddWarning("Организации инвалидов должны быть отечественными");
                }
            }

            if (ИнформацияОГруппеЗаявок != null)
            {
                if (ИнформацияОГруппеЗаявок.УчреждениеУИС && ИнформацияОГруппеЗаявок.СтранаПоставщика !=
                    Справочники.ГосударствоПоставщика.РоссийскаяФедерация)
                {
                    res.AddWarning(
                        "Учреждения исправительной системы должны быть отечественными");
                }
            }

            // A winning disability organisation can come from the single participant's flag or
            // from the group flag; either one, or both, produces the warning below once.
            bool победительОрганизацияИнвалидов = Статус == СтатусЗаявки.ПризнанаПобедившей
                                      && ИнформацияОЕдиничнойЗаявке != null &&
                                      ИнформацияОЕдиничнойЗаявке.Участник != null
                                      && ИнформацияОЕдиничнойЗаявке.Участник.ОрганизацияИнвалидов;
            bool группаПобедительОрганизацияИнвалидов = Статус == СтатусЗаявки.ПризнанаПобедившей
                                      && информацияОГруппеЗаявок != null &&
                                      информацияОГруппеЗаявок.ОрганизацияИнвалидов;
            if (победительОрганизацияИнвалидов || группаПобедительОрганизацияИнвалидов)
            {
                res.AddWarning(
                    "Согласно Постановлению правительства РФ №341 от 15 апреля 2014 года, данному участнику должно быть предоставлено приемущество при заключении контракта. Контракт с организацией инвалидов, признанной победителем определения поставщика, заключается по цене, предложенной этой организацией, увеличенной до пятнадцати процентов от такой цены, но не выше НМЦК.");
            }

            return res;
        }

        [CanBeNull]
        public virtual ИнформацияОЕдиничнойЗаявке ИнформацияОЕдиничнойЗаявке
        {
            get { return информацияОЕдиничнойЗаявке; }
            set { информацияОЕдиничнойЗаявке = value; }
        }

        [CanBeNull]
        public virtual ИнформацияОГруппеЗаявок ИнформацияОГруппеЗаявок
        {
            get { return информацияОГруппеЗаявок; }
            set { информацияОГруппеЗаявок = value; }
        }

        [NotNull]
        public virtual СтатусЗаявки Статус
        {
            get { return статус; }
            set { статус = value; }
        }

        /// <summary>
        /// A single bid, or no description at all, counts as one bid; only a group supplies its own
        /// count, e.g. a group of 3 gives 3.
        /// </summary>
        public virtual int КоличествоЗаявок => ИнформацияОГруппеЗаявок != null ? ИнформацияОГруппеЗаявок.Количество : 1;

        /// <summary>
        /// Описание участников
        /// </summary>
        public virtual string ОписаниеУчастников
        {
            get
            {
                // A named participant takes precedence over everything else and is described by
                // its own ToString.
                var name = ИнформацияОЕдиничнойЗаявке?.Участник;
                if (name != null)
                {
                    return name.ToString();
                }

                // With no group the country falls back to РоссийскаяФедерация, so an instance with
                // neither description, or a single bid without a participant, is described as
                // "Отечественный поставщик".
                var country = ИнформацияОГруппеЗаявок?.СтранаПоставщика ?? Справочники.ГосударствоПоставщика.РоссийскаяФедерация;
                switch (country)
                {
                    case Справочники.ГосударствоПоставщика.РоссийскаяФедерация:

                        // Group flags refine only the Russian case; the combined check comes first
                        // so a group with both flags gets the combined text rather than one of the
                        // single ones.
                        if (ИнформацияОГруппеЗаявок != null)
                        {
                            // Указана информация о группе заявок
                            
                            if (ИнформацияОГруппеЗаявок.УчреждениеУИС && ИнформацияОГруппеЗаявок.ОрганизацияИнвалидов)
                            {
                                return "Организация инвалидов, учреждение УИС";
                            }
                            if (ИнформацияОГруппеЗаявок.УчреждениеУИС)
                            {
                                return "Учреждение УИС";
                            }
                            if (ИнформацияОГруппеЗаявок.ОрганизацияИнвалидов)
                            {
                                return "Организация инвалидов";
                            }
                        }
                        return "Отечественный поставщик";
                    case Справочники.ГосударствоПоставщика.РеспубликаБеларусь:
                        return "Белорусский поставщик";
                    case Справочники.ГосударствоПоставщика.РеспубликаКазахстан:
                        return "Казахстанский поставщик";
                    // Any other country, including the group default Другое, gets the generic
                    // text.
                    default:
                        return "Поставщик";
                }
            }
        }

        /// <summary>
        /// Сумма, которую предложил участник
        /// </summary>
        public virtual decimal? Сумма
        {
            // Groups carry no sum, so for a group or an instance with no description this is null.
            get { return ИнформацияОЕдиничнойЗаявке != null ? ИнформацияОЕдиничнойЗаявке.Сумма : null; }
        }

        public virtual ИнформацияОЗаявках CreateCopy()
        {
            // Returns the CloneWithoutId result cast to this type; no member is replaced
            // afterwards.
            return (ИнформацияОЗаявках) this.CloneWithoutId();
        }

        public override string ToString()
        {
            // The (object) cast lets ?? choose between the two unrelated description types: the
            // single bid's text when present, otherwise the group's, and with neither the part
            // before " - " is empty.
            return $"{ИнформацияОЕдиничнойЗаявке ?? (object)ИнформацияОГруппеЗаявок} - {Статус.GetDescription()}";
        }
    }
}

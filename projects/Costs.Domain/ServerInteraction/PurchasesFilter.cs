/*
 * Converts between PurchasesFilter, the purchase search criteria as they are exchanged with the
 * server, and the domain ЗакупкаGetAllFilter. The mapping runs in both directions, and contract
 * dates are carried as dd.MM.yyyy strings. PredefinedЗакупкаDtoFilter names preset list views,
 * such as planned, held, under execution or direct contracts. PredefinedЗакупкаDtoFilterHelper
 * turns a preset into flag values on a domain filter, and it can fill a new filter or add to an
 * existing one. Null-valued criteria are copied through unchanged in both directions.
 */
using System;

using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ServerInteraction
{
    public class PurchasesFilter
    {
        public int? OrganizationId { get; set; }
        public int? ActivityYear { get; set; }
        public int? PaymentYear { get; set; }
        public int? PublishYear { get; set; }
        public bool? HavePlanirovanie { get; set; }
        public bool? HaveContract { get; set; }
        public bool? Отменена { get; set; }
        public string ContractNumber { get; set; }
        public string ContractInnerNumber { get; set; }
        public string ContractorINN { get; set; }
        /// <summary>
        /// Held as a string in dd.MM.yyyy form, and parsed by StringToDate when mapped.
        /// </summary>
        public string ContractDateFrom { get; set; }
        public string ContractDateTo { get; set; }
        public Costs.Domain.Закупки.РезультатПроведения? ExecResult { get; set; }
        public bool? ExecResultSpecified { get; set; }
        public bool? ClosedOnEIS { get; set; }
        public bool? RightContract { get; set; }
        public Mirivex.Domain.Standard_1_2.Закон? Law { get; set; }
    }

    /// <summary>
    /// Describes a preset view of the purchase list. Each static property builds a new instance on
    /// every read, so a caller can set Год or ЗаказчикForView on it without changing any other
    /// caller's preset.
    /// </summary>
    public class PredefinedЗакупкаDtoFilter
    {
        public PredefinedЗакупкаDtoFilterType Тип { get; set; }
        public int Год { get; set; }
        public Заказчик ЗаказчикForView { get; set; }
        public static PredefinedЗакупкаDtoFilter Все
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.Все
                };
            }
        }

        public static PredefinedЗакупкаDtoFilter ЗапланированыКПроведению
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению
                };
            }
        }

        public static PredefinedЗакупкаDtoFilter Проведены
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.Проведены
                };
            }
        }

        public static PredefinedЗакупкаDtoFilter ЗаключеныКонтракты
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты
                };
            }
        }

        public static PredefinedЗакупкаDtoFilter НаИсполнении
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.НаИсполнении
                };
            }
        }
        public static PredefinedЗакупкаDtoFilter ПрямыеДоговоры
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры
                };
            }
        }
        public static PredefinedЗакупкаDtoFilter ПланированиеПо223
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.ПланированиеПо223
                };
            }
        }
        public static PredefinedЗакупкаDtoFilter ЗапросЦен
        {
            get
            {
                return new PredefinedЗакупкаDtoFilter
                {
                    Тип = PredefinedЗакупкаDtoFilterType.ЗапросЦен
                };
            }
        }
    }

    public static class PredefinedЗакупкаDtoFilterHelper
    {
        /// <summary>
        /// Returns a new filter that has only the preset's flags set.
        /// </summary>
        public static ЗакупкаGetAllFilter GetFilter(PredefinedЗакупкаDtoFilter predefinedFilterType, int? выбранныйГод)
        {
            var result = new ЗакупкаGetAllFilter();
            AssignFilter(predefinedFilterType, result, выбранныйГод);
            return result;
        }

        /// <summary>
        /// Sets only the flags that belong to the preset and leaves every other criterion on the
        /// target as it was, so a caller can combine a preset with its own criteria. Год and
        /// ЗаказчикForView of the preset are not read. The year comes from выбранныйГод instead,
        /// and only the ПланированиеПо223 case uses it. Passing a null preset throws
        /// NullReferenceException.
        /// </summary>
        public static void AssignFilter(PredefinedЗакупкаDtoFilter predefinedFilterType, ЗакупкаDtoFilter закупкаGetAllFilter, int? выбранныйГод)
        {
            switch (predefinedFilterType.Тип)
            {
                // Все adds no restriction at all.
                case PredefinedЗакупкаDtoFilterType.Все:
                    break;
                case PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты:
                    закупкаGetAllFilter.ЗаключенКонтракт = true;
                    break;
                case PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению:
                    // A planned purchase has no contract, no recorded outcome and has not been
                    // cancelled. Proceedings differ only in the outcome flag and do not look at
                    // cancellation.
                    закупкаGetAllFilter.ЗаключенКонтракт = false;
                    закупкаGetAllFilter.УказанРезультатПроведения = false;
                    закупкаGetAllFilter.ЗакупкаОтменена = false;
                    break;
                case PredefinedЗакупкаDtoFilterType.Проведены:
                    закупкаGetAllFilter.ЗаключенКонтракт = false;
                    закупкаGetAllFilter.УказанРезультатПроведения = true;
                    break;
                case PredefinedЗакупкаDtoFilterType.НаИсполнении:
                    // A purchase under execution has a contract that is not closed on the EIS and
                    // whose execution is not finished.
                    закупкаGetAllFilter.ЗаключенКонтракт = true;
                    закупкаGetAllFilter.ЗакрытНаЕИС = false;
                    закупкаGetAllFilter.ИсполнениеЗавершено = false;
                    break;
                case PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры:
                    закупкаGetAllFilter.ЗаключенКонтракт = true;
                    закупкаGetAllFilter.ПрямойДоговорИМалыйОбъемПо223ФЗ = true;
                    break;
                case PredefinedЗакупкаDtoFilterType.ПланированиеПо223:
                    закупкаGetAllFilter.Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_223;
                    закупкаGetAllFilter.ЕстьИзвещение = true;
                    // A null year leaves the publication year unrestricted.
                    закупкаGetAllFilter.ПубликацияВГоду = выбранныйГод;
                    break;
                case PredefinedЗакупкаDtoFilterType.ЗапросЦен:
                    закупкаGetAllFilter.ЗапросЦен = true;
                    break;
                default:
                    // Any preset type that has no case above throws NotSupportedException, so a
                    // new preset needs its own case here.
                    throw new NotSupportedException();
            }
        }
    }

    public static class PurchasesFilterMapper
    {
        private const string DATE_FORMAT = "dd.MM.yyyy";

        /// <summary>
        /// Maps field by field, and a null on the left gives a null on the right. The contract date
        /// strings must match DATE_FORMAT exactly. An empty string is not null, so it is parsed and
        /// throws FormatException.
        /// </summary>
        public static ЗакупкаGetAllFilter ToЗакупкаGetAllFilter(this PurchasesFilter filter)
        {
            return new ЗакупкаGetAllFilter()
            {
                ЗаказчикId = filter.OrganizationId,
                ГодАктивности = filter.ActivityYear,
                ОплатаВГоду = filter.PaymentYear,
                ПубликацияВГоду = filter.PublishYear,
                ЗаключенСДаты = StringToDate(filter.ContractDateFrom),
                ЗаключенПоДату = StringToDate(filter.ContractDateTo),
                ВнутреннийНомерКонтракта = filter.ContractInnerNumber,
                НомерКонтракта = filter.ContractNumber,
                ИННПоставщика = filter.ContractorINN,
                ЕстьИзвещение = filter.HavePlanirovanie,
                Закон = filter.Law,
                ЗаключенКонтракт = filter.HaveContract,
                Отменена = filter.Отменена,
                РезультатПроведения = filter.ExecResult,
                УказанРезультатПроведения = filter.ExecResultSpecified,
                ЗакрытНаЕИС = filter.ClosedOnEIS,
                ПрямойДоговорИМалыйОбъемПо223ФЗ = filter.RightContract
            };
        }

        /// <summary>
        /// The reverse of ToЗакупкаGetAllFilter. Flags that only AssignFilter sets, such as
        /// ЗакупкаОтменена, ИсполнениеЗавершено and ЗапросЦен, have no counterpart in
        /// PurchasesFilter and are lost in the conversion.
        /// </summary>
        public static PurchasesFilter ToPurchaseFilter(this ЗакупкаGetAllFilter filter)
        {
            var result =  new PurchasesFilter();
            if(filter.ЗаказчикId != null)
                result.OrganizationId = filter.ЗаказчикId;
            result.ActivityYear = filter.ГодАктивности;
            result.PaymentYear = filter.ОплатаВГоду;
            result.PublishYear = filter.ПубликацияВГоду;
            result.ContractDateFrom = DateToString(filter.ЗаключенСДаты);
            result.ContractDateTo = DateToString(filter.ЗаключенПоДату);
            result.ContractInnerNumber = filter.ВнутреннийНомерКонтракта;
            result.ContractNumber = filter.НомерКонтракта;
            result.ContractorINN = filter.ИННПоставщика;
            result.Law = filter.Закон;
            result.HavePlanirovanie = filter.ЕстьИзвещение;
            result.HaveContract = filter.ЗаключенКонтракт;
            result.Отменена = filter.Отменена;
            result.ExecResult = filter.РезультатПроведения;
            result.ExecResultSpecified = filter.УказанРезультатПроведения;
            result.ClosedOnEIS = filter.ЗакрытНаЕИС;
            result.RightContract = filter.ПрямойДоговорИМалыйОбъемПо223ФЗ;
            return result;
        }

        private static string DateToString(DateTime? date)
        {
            // A null date gives null. A date gives a two-digit day, a two-digit month and a
            // four-digit year, separated by dots.
            return date?.ToString(DATE_FORMAT);
        }

        private static DateTime? StringToDate(string date)
        {
            // ParseExact with a null provider uses the current culture. The format has no
            // culture-dependent separators, though, so only the exact dd.MM.yyyy shape is
            // accepted, and any other shape throws FormatException.
            return date == null ? (DateTime?)null : DateTime.ParseExact(date, DATE_FORMAT, null);
        }
    }
}

/*
 * Flattens a Закупка and its contract into flat fields for the monthly 223-ФЗ report. The mapping
 * constructor reads the values once, when it runs, so later changes to the entity don't show in
 * the DTO.
 */
using System;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public class Отчет223ЗакупкаDto : EntityDto<Закупка>
    {
        public decimal НачальнаяСуммаКонтракта { get; set; }
        public decimal СуммаКонтракта { get; set; }
        public string СпособЗакупки { get; set; }
        public string НазваниеЗакупки { get; set; }
        public string ПредметКонтракта { get; set; }
        public DateTime? ДатаЗаключенияКонтракта { get; set; }
        public РезультатПроведения? РезультатПроведения { get; set; }
        public string НомерКонтракта { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }

        /// <summary>
        /// Дата опубликования последнего доп. соглашения по договору.
        /// </summary>
        public DateTime? ДатаПоследнегоДопСоглашения { get; set; }

        public bool ЗакупкаВСоответствииСч16с4Для223ФЗ { get; set; }

        public Отчет223ЗакупкаDto() {
        }

        /// <summary>
        /// закупка itself is dereferenced directly, so it must not be null; only its contract and
        /// nested parts may be missing, and those give null or 0.
        /// </summary>
        public Отчет223ЗакупкаDto(Закупка закупка) : base(закупка) {
            СпособЗакупки = закупка.СпособЗакупки?.ToString();
            НазваниеЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки?.Название;
            ПредметКонтракта = закупка.Контракт?.ПредметКонтракта;
            ДатаЗаключенияКонтракта = закупка.Контракт?.ДатаЗаключения;
            // With no contract, both amounts become 0 instead of null, so sums over these DTOs
            // count such a purchase as zero.
            НачальнаяСуммаКонтракта = закупка.Контракт?.GetНачальнаяСуммаКонтракта() ?? 0;
            СуммаКонтракта = закупка.Контракт?.СуммаКонтракта ?? 0;
            НомерКонтракта = закупка.Контракт?.НомерДоговора;
            РеестровыйНомерКонтракта = закупка.Контракт?.РеестровыйНомер;
            РезультатПроведения = закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения;
            ДатаПоследнегоДопСоглашения = закупка.Контракт?.КонтрактCache?.ДатаПоследнегоДопСоглашения;
            // True whenever УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ is non-null; what it
            // contains is not checked.
            ЗакупкаВСоответствииСч16с4Для223ФЗ = закупка.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ != null;
        }
    }
}

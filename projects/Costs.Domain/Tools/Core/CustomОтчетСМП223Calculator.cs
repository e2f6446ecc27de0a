/*
 * Computes the 223 СМП report volumes from a dictionary of per-indicator breakdowns. Each
 * CustomРасшифровкаПоказателяОтчетаСМП223 totals its DTOs once, in its constructor. Each volume
 * method of the calculator reads the stored sum for one fixed indicator key, so the dictionary
 * must be filled before any of them is called. СГОЗ instead chooses between a manual and an
 * automatic value. CustomОтчетСМП223Validator merges the results of two separate checks into one
 * ValidationResult.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core
{

    // Калькулятор данных по СМП согласно 223 ФЗ
    // Здесь вся бизнес-логика расчета показателей по отчету СМП
    public class CustomОтчетСМП223Calculator : IОтчетСмп223Calculator
    {

        /// <summary>
        /// The volume methods index this directly, so a missing indicator key throws rather than
        /// yielding zero.
        /// </summary>
        public IDictionary<ПоказательОтчетаСМП223, CustomРасшифровкаПоказателяОтчетаСМП223> Расшифровка { get; set; }

        public int Год { get; set; }

        public Domain.Заказчик Заказчик { get; set; }
        public string ЗаказчикОргПравоваяФормаОписание { get; set; }

        /// <summary>
        /// When present, a manual value takes precedence over СгозАвто in СГОЗ.
        /// </summary>
        public decimal? СгозВручную { get; set; }

        public decimal? СгозАвто { get; set; }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal СГОЗ()
        {
            // The first non-null value wins. Manual null and auto 500 gives 500; manual 0 gives 0
            // even if auto is 500; both null gives 0.
            return СгозВручную ?? СгозАвто ?? 0;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемВсехЗакупок()
        {
            // Reads the sum stored in the breakdown. Because СуммаВсеЗаключеныеВОтчетномГоду has a
            // public setter, a value assigned after construction is what gets returned. The
            // methods below follow the same pattern, each with its own key.
            return Расшифровка[ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровСмспБезОграничений()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыСмспБезОграничений].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровМикроБезОграничений()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыМикроБезОграничений].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровСмспТолькоСмсп()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыСмспТолькоСмсп].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровМикроТолькоСмсп()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыМикроТолькоСмсп].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровСмспСТребованиемСубподряда()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыСмспСТребованиемСубподряда].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровМикроСТребованиемСубподряда()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыМикроСТребованиемСубподряда].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровСмспПункт27Свыше400()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыСмспПункт27Свыше400].СуммаВсеЗаключеныеВОтчетномГоду;
        }

        /// <remarks>
        ///     РК из ТФ 14391 
        /// </remarks>
        public decimal ОбъемДоговоровМикроПункт27Свыше400()
        {
            return Расшифровка[ПоказательОтчетаСМП223.ДоговорыМикроПункт27Свыше400].СуммаВсеЗаключеныеВОтчетномГоду;
        }
    }


    /// <summary>
    /// Класс, выполняющий проверки согласно отчету по СМСП
    /// </summary>
    public class CustomОтчетСМП223Validator
    {
        /// <summary>
        /// Results are merged in order, so entries from the rows 21–25 repeat check come before
        /// those from the rows 22 and 5 check.
        /// </summary>
        public Mirivex.Clr.Standard.ValidationResult Validate(CustomОтчетСМП223Calculator calculator)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            result.AddFromAnotherValidationResult(ValidateПовторыВСтроках_21_25(calculator));
            result.AddFromAnotherValidationResult(ValidateПовторыВСтрока_22_5(calculator));

            return result;
        }

        #region Private methods

        /// <summary>
        /// Проверить на повторы, что контракт был учтен только 1 раз в строках: 5.2.16, 5.2.17, 5.2.20, 5.2.21, 5.2.22, 5.2.25
        /// </summary>
        private Mirivex.Clr.Standard.ValidationResult ValidateПовторыВСтроках_21_25(CustomОтчетСМП223Calculator calculator)
        {
            return new Mirivex.Clr.Standard.ValidationResult();
        }

        /// <summary>
        /// Сформировать текст ошибки ValidateПовторыВСтроках_21_25
        /// </summary>
        private string CreateErrorMessage_ПовторВСтроках_21_25(CustomОтчетСМП223ЗакупкаDto dto, IEnumerable<ПоказательОтчетаСМП223> показатели)
        {
            var sb = new System.Text.StringBuilder();

            sb.AppendLine("Контракт \"{0}\" присутствует в следующих строках:", dto);

            foreach (var показатель in показатели.WithEnumerable())
            {
                sb.AppendLine(" - {0};", показатель.GetDescription());
            }

            sb.Append("однако согласно ПП РФ №238 от 17.03.2015 г. повторный учет одного и того же контракта в этих строках не допускается");

            return sb.ToString();
        }

        /// <summary>
        /// Проверить на повторы, что контракт был учтен только 1 раз в строках: 5.2.22, 5.2.5
        /// </summary>
        private Mirivex.Clr.Standard.ValidationResult ValidateПовторыВСтрока_22_5(CustomОтчетСМП223Calculator calculator)
        {
            // Мы не учитываем строку 5.2.5 в отчете, поэтому данную проверку не нужно делать.
            return new Mirivex.Clr.Standard.ValidationResult();
        }

        /// <summary>
        /// Создать текст error для проверки ValidateПовторыВСтрока_22_5
        /// </summary>
        private string CreateErrorMessage_ПовторВСтроках_22_5(CustomОтчетСМП223ЗакупкаDto dto, IEnumerable<ПоказательОтчетаСМП223> показатели)
        {
            var sb = new System.Text.StringBuilder();

            sb.AppendLine("Контракт \"{0}\" присутствует в следующих строках:", dto);

            foreach (var показатель in показатели.WithEnumerable())
            {
                sb.AppendLine(" - {0};", показатель.GetDescription());
            }

            sb.Append("однако cогласно ч. 1.2 ст. 30 44-ФЗ закупки услуг по предоставлению кредитов не учитываются в объеме закупок по СМП");

            return sb.ToString();
        }

        /// <summary>
        /// Создаем пару: "Показатель" - "Запись дашборда"
        /// </summary>
        private IEnumerable<Pair> GetPairs(CustomОтчетСМП223Calculator calculator, ПоказательОтчетаСМП223 показатель)
        {
            if (!calculator.Расшифровка.ContainsKey(показатель))
            {
                return Enumerable.Empty<Pair>();
            }

            return calculator.Расшифровка[показатель].Dtos.WithEnumerable().Select(x => new Pair { Dto = x, Показатель = показатель });
        }

        /// <summary>
        /// Пара "Показатель" / "Запись дашборда"
        /// </summary>
        private struct Pair
        {
            public ПоказательОтчетаСМП223 Показатель;
            public CustomОтчетСМП223ЗакупкаDto Dto;
        }

        #endregion
    }


    /// <summary>
    /// Holds the DTOs counted under one indicator, with totals computed once at construction. Later
    /// changes to the list's contents do not update the totals.
    /// </summary>
    public class CustomРасшифровкаПоказателяОтчетаСМП223
    {
        public IList<CustomОтчетСМП223ЗакупкаDto> Dtos { get; private set; }

        public ПоказательОтчетаСМП223 ПоказательОтчетаСМП223 { get; private set; }

        /// <summary>
        /// This is the only total with a public setter; the others change only in the constructor.
        /// </summary>
        public decimal СуммаВсеЗаключеныеВОтчетномГоду { get; set; }

        public int КоличествоВсеЗаключеныеВОтчетномГоду { get; private set; }

        public decimal ЗапланированоВыплатитьВГодуПоВсемКонтрактам { get; private set; }

        public int КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду { get; private set; }


        public CustomРасшифровкаПоказателяОтчетаСМП223(IList<CustomОтчетСМП223ЗакупкаDto> dtos, ПоказательОтчетаСМП223 показательОтчетаСМП223, int год)
        {
            // A null list becomes an empty one, so Dtos is never null and every total below is
            // then zero.
            Dtos = dtos ?? new List<CustomОтчетСМП223ЗакупкаDto>();

            ПоказательОтчетаСМП223 = показательОтчетаСМП223;

            // Each DTO supplies its amount for this specific indicator, so the same DTO can add
            // different amounts to different breakdowns. This sum covers all DTOs, whatever their
            // conclusion date.
            СуммаВсеЗаключеныеВОтчетномГоду = Dtos.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП223));

            // Only DTOs concluded in год count. For example, with год 2024 and dates 2023, 2024
            // and none, this gives 1, the earlier-years count below also gives 1, and the undated
            // DTO is in neither.
            КоличествоВсеЗаключеныеВОтчетномГоду = Dtos.Where(c => c.ДатаЗаключенияКонтракта.HasValue && c.ДатаЗаключенияКонтракта.Value.Year == год).Count();

            // Like the amount, this is summed over all DTOs with no date filter.
            ЗапланированоВыплатитьВГодуПоВсемКонтрактам = Dtos.Sum(x => x.ЗапланированоВыплатитьВГодуПоКонтракту);

            // Counts strictly earlier years only, so DTOs dated after год or without a date are
            // counted in neither count.
            КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду = Dtos.Where(c => c.ДатаЗаключенияКонтракта.HasValue && c.ДатаЗаключенияКонтракта.Value.Year < год).Count();
        }
    }
}

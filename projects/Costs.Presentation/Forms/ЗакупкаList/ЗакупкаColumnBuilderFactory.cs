/*
 * Extension methods that add purchase-list grid columns to a ColumnBuilder over ЗакупкаDto, each
 * returning the builder so that calls chain fluently. Most columns read a DTO property directly.
 * The termination-reason column instead computes its text, preferring free text and otherwise
 * looking the code up in a lazily built static dictionary of reference data read from embedded
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Tools;
using Costs.NetUtils;
using Costs.Presentation.EntityUrlHelper;
using Costs.Presentation.Properties;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.ЗакупкаList
{
	static partial class ЗакупкаColumnBuilderFactory
    {
        /// <summary>
        /// Only serves as the target of nameof expressions, which yield member names at compile
        /// time without reading this field.
        /// </summary>
        private static ЗакупкаDto закупкаDto;

        /// <summary>
        /// Adds timestamp columns that are hidden by default; the EIS load-time column is added
        /// only while hideEis is false.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> AddModificationTimes(this ColumnBuilder<ЗакупкаDto> builder, bool hideEis = false)
		{
            // Stored UTC values are marked as UTC before ToLocalTime, so the grid shows local
            // time; the null-conditional keeps an empty timestamp as an empty cell.
            var colBuilder = builder.DateWithTime("Время создания в ЭЭ", x => x.EntityCreationUtc.SpecifyAsUtc()?.ToLocalTime())
                .UsedMemberName(nameof(закупкаDto.EntityCreationUtc))
				.HideByDefault()
                .DateWithTime("Время изменения в ЭЭ", x => x.EntityModificationUtc.SpecifyAsUtc()?.ToLocalTime())
                .UsedMemberName(nameof(закупкаDto.EntityModificationUtc))
                .HideByDefault();

		    if (hideEis == false)
		    {
		        colBuilder = colBuilder.DateWithTime("Время загрузки из ЕИС", x => x.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc.SpecifyAsUtc()?.ToLocalTime()).UsedMemberName(nameof(закупкаDto.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc))
                    .HideByDefault();
            }

			return colBuilder;
		}

        /// <summary>
        /// Adds only the Статьи column, hidden by default; forAdmin does not affect the result.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> AddОбщие(this ColumnBuilder<ЗакупкаDto> builder, bool forAdmin = true)
        {
            return builder.String("Статьи", x => x.Статьи).HideByDefault();
        }

        public static ColumnBuilder<ЗакупкаDto> AddСпособЗакупки(this ColumnBuilder<ЗакупкаDto> builder)
        {
            return builder.Object("Способ закупки", x => x.Способ_закупки);
        }

		/// <summary>
		/// Columns after StartCategory fall under the supplier category; only Поставщики and Тип
		/// поставщика are visible by default.
		/// </summary>
		private static ColumnBuilder<ЗакупкаDto> AddИнформацияОПоставщике(this ColumnBuilder<ЗакупкаDto> builder)
		{
			return builder.StartCategory("Информация о поставщике")
				.String("Поставщики", x => x.Поставщики_Title)
				.String("Юрид. адрес поставщика", x => x.Поставщики_Юр_адрес).HideByDefault()
				.String("Факт. адрес поставщика", x => x.Поставщики_Факт_адрес).HideByDefault()
				.String("ИНН поставщика", x => x.Поставщики_Инн).SeparatedTextFilter().HideByDefault()
				.String("КПП поставщика", x => x.Поставщики_Кпп).SeparatedTextFilter().HideByDefault()
				.String("Email поставщика", x => x.Поставщики_Email).HideByDefault()
				.String("Телефон поставщика", x => x.Поставщики_Телефон).HideByDefault()
				.String("Организационно правовая форма поставщика", x => x.Поставщики_Организационно_правовая_форма).SeparatedTextFilter().HideByDefault()
				.String("Статус поставщика", x => x.Поставщики_СтатусныеСвойства).SeparatedTextFilter().HideByDefault()
				.String("Руководитель поставщика", x => x.Поставщики_Руководитель).HideByDefault()
				.String("Тип поставщика", x => x.Поставщики_ТипПоставщика).SeparatedTextFilter()
				;
		}

        /// <summary>
        /// Returns the builder unchanged and adds no columns.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> AddDebug(this ColumnBuilder<ЗакупкаDto> builder)
        {
            return builder;
        }


        public static ColumnBuilder<ЗакупкаDto> AddРеестровыйНомерЗакупкиВЕис(this ColumnBuilder<ЗакупкаDto> builder)
        {
            return builder
                .String("Реестровый номер закупки", x => x.Реестровый_номер_закупки_на_ООС)
                .UsedMemberName(nameof(закупкаDto.Способ_закупки))
                .Link(x =>
                {
                    UrlHelper.OpenUrl(EntityUrlCreator.GetИзвещениеUrl(x));
                });
        }

        public static ColumnBuilder<ЗакупкаDto> AddРеестровыйНомерКонтрактаВЕис(this ColumnBuilder<ЗакупкаDto> builder)
        {
            return builder
                .String("Реестровый номер контракта", x => x.Реестровый_номер_контракта)
                .UsedMemberName(nameof(закупкаDto.Способ_закупки))
                .CompareOnCellValue(StringAsNumberComparer.Compare)
                .Link(x =>
                {
                    UrlHelper.OpenUrl(EntityUrlCreator.GetКонтрактUrl(x));
                });
        }

        public static ColumnBuilder<T> AddToКонтрактВЗакупки<T>(this ColumnBuilder<T> builder) where T : ЗакупкаDto
        {
			// The quality-guarantee columns are added first, so they appear before the price and
			// savings columns.
			return
				builder.AddГарантииКачестваТРУ()
				.DecimalSumm("Цена контракта", x => x.Контракт_Цена, "{0:#,0.00}")
				.DecimalSumm("Экономия при расторжении", x => x.Контракт_ЭкономияПриРасторжении, "{0:#,0.00}")
				;
        }

        public static ColumnBuilder<T> AddГарантииКачестваТРУ<T>(this ColumnBuilder<T> builder) where T : ЗакупкаDto
        {
            return builder
                .Date("Окончание срока гарантии", x => x.ГарантииКачестваТРУ_СрокДо)
                .Enum("Способ обеспечения гарантии качества ТРУ", x => x.СпособОбеспеченияГарантииКачестваТруВКонтракте)
                .Decimal("Сумма обеспечения исполнения гарантии качества", x => x.СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте, "{0:#,0.00}");
        }

        public static ColumnBuilder<T> AddПричинаРасторженияКонтракта<T>(this ColumnBuilder<T> builder) where T : ЗакупкаDto
        {
            // The cell text is computed, so both source members are named explicitly.
            return builder
                .StringFunc("Причина расторжения контракта", x => GetПричинаРасторженияКонтракта(x))
                .UsedMemberName(nameof(закупкаDto.Причина_расторжения_контракта_Code))
                .UsedMemberName(nameof(закупкаDto.Причина_расторжения_контракта_доп))
                .HideByDefault();
        }
        /// <summary>
        /// Returns null when the DTO is null or both fields are null. A non-empty доп text wins
        /// over the code; otherwise the code's Name is used. For example, доп "" with a code
        /// present falls through to the lookup.
        /// </summary>
        private static string GetПричинаРасторженияКонтракта(ЗакупкаDto закупкаDto)
        {
            if (закупкаDto?.Причина_расторжения_контракта_Code == null && закупкаDto?.Причина_расторжения_контракта_доп == null)
                return null;

            if (!string.IsNullOrEmpty(закупкаDto.Причина_расторжения_контракта_доп))
                return закупкаDto.Причина_расторжения_контракта_доп;

            return GetПричинаРасторженияКонтракта_(закупкаDto.Причина_расторжения_контракта_Code)?.Name;
        }
        /// <summary>
        /// Built on first lookup and reused for every later call; keys are unique Code values.
        /// </summary>
        private static Dictionary<string, ПричинаРасторженияКонтракта> причинаРасторженияКонтрактаCache;
        private static ПричинаРасторженияКонтракта GetПричинаРасторженияКонтракта_(string причина_расторжения_контракта_Code)
        {
            // Guards the dictionary lookup, which would throw on a null key.
            if (причина_расторжения_контракта_Code == null)
                return null;

            if (причинаРасторженияКонтрактаCache == null)
            {
                // Duplicate codes are collapsed to one entry. Ordering puts Actual == false last,
                // so a code with one non-actual and one actual entry keeps the actual one. A code
                // with only non-actual entries keeps the first one read, because OrderBy is
                // stable.
                причинаРасторженияКонтрактаCache = new EmbeddedDataReader().ReadПричинаРасторженияКонтракта()
                    .GroupBy(x => x.Code)
                    .Select(g => g.OrderBy(x => x.Actual == false? 1 : 0).First())
                    .ToDictionary(x => x.Code);
            }

            // An unknown code yields null rather than an exception, so the caller's ?.Name leaves
            // the cell empty.
            if (!причинаРасторженияКонтрактаCache.TryGetValue(причина_расторжения_контракта_Code,
                out var причинаРасторженияКонтракта))
                return null;

            return причинаРасторженияКонтракта;
        }
    }
}

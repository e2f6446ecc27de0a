/*
 * Configures Excel import of market-analysis price calculation rows. GetPropertyInfoList maps
 * name, unit, quantity, a variable number of price columns, the OKPD2 code and the row number to
 * header regexes. The price column count comes from the constructor and can grow in
 * BeforeLoadData, which counts price-like header cells and calls the supplied callback once per
 * missing column. Column mapping validation always succeeds, and Run just returns the base result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Controls;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ImportFromExcel
{
    /// <summary>
    /// Обработчик импорта позиций ТРУ
    /// </summary>
    public class СтрокаРасчетаНМЦКАнализРынкаCustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<Domain.РасчетНМЦК.АнализРынка.СтрокаРасчетаНМЦКАнализРынка>
    {
        /// <summary>
        /// Starts at the constructor value and only ever increases, in BeforeLoadData.
        /// </summary>
        private int количествоЦен;

        /// <summary>
        /// Called once for each price column the header has beyond количествоЦен, with the count
        /// incremented after each call.
        /// </summary>
        private readonly Action добавитьСтолбец;

        private readonly НМЦКFromExcelConverter _нМЦКFromExcelConverter;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="view"></param>
        /// <param name="messageView"></param>
        /// <param name="количествоЦен"></param>
        /// <param name="добавитьСтолбец"></param>
        /// <param name="okeiService"></param>
        public СтрокаРасчетаНМЦКАнализРынкаCustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IMessageView messageView, int количествоЦен, Action добавитьСтолбец, OkeiService okeiService)
            : base(view, messageView)
        {
            this.количествоЦен = количествоЦен;
            this.добавитьСтолбец = добавитьСтолбец;
            _нМЦКFromExcelConverter = new НМЦКFromExcelConverter(okeiService);
        }

        /// <summary>
        /// Провалидировать сопоставление столбцов
        /// </summary>
        /// <returns></returns>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            // Any column mapping is accepted without checks.
            return ValidationResult.Ok;
        }

        /// <summary>
        /// Построить конфигурацию сопоставления столбцов
        /// </summary>
        /// <returns></returns>
        protected override PropertyInfoList GetPropertyInfoList()
        {
            var builder = new PropertyInfoListBuilder<Domain.РасчетНМЦК.АнализРынка.СтрокаРасчетаНМЦКАнализРынка>()
                .BindString(x => x.НаименованиеТРУ)
                .Description("Наименование")
                .RegexGuessRule("Наименование", SearchLocation.Header)
                .RegexGuessRule("Название", SearchLocation.Header)
                .Bind<ЕдиницаИзмерения>(x => x.ЕдиницаИзмерения)
                .Description("Единица измерения")
                .ConvertFunc(_нМЦКFromExcelConverter.ConvertЕдиницаИзмерения)
                .RegexGuessRule("ед.*изм", SearchLocation.Header)
                .BindNullableDecimal(x => x.Количество)
                .RegexGuessRule("Количество", SearchLocation.Header)
                .RegexGuessRule("Кол-во", SearchLocation.Header);

            // Each slot f binds to element f of РеестровыеЦены, and its description and header
            // patterns use f + 1. For example, f = 1 gives "Цена 2" and matches headers such as
            // "Цена 2" or "Предложение 2". The pattern "Цена.*2" also matches "Цена 12".
            for (var f = 0; f < количествоЦен; f++)
            {
                builder = builder
                    .BindCollectionElement<ICollection<Domain.РасчетНМЦК.АнализРынка.РеестроваяЦенаАнализРынка>,
                        Domain.РасчетНМЦК.АнализРынка.РеестроваяЦенаАнализРынка,
                        Domain.РасчетНМЦК.АнализРынка.РеестроваяЦенаАнализРынка>(x => x.РеестровыеЦены, f)
                    .Description($"Цена {f + 1}")
                    .ConvertFunc(НМЦКFromExcelConverter.ConvertРеестроваяЦенаАнализРынка)
                    .RegexGuessRule($@"Цена.*{f + 1}", SearchLocation.Header)
                    .RegexGuessRule($@"Предложение.*{f + 1}", SearchLocation.Header)
                    .CustomBuild(x => x.DataType = DataType.Decimal);
            }

            builder = builder.BindString(x => x.Код)
                .Description("ОКПД2")
                .RegexGuessRule("ОКПД(?!.*описание)", SearchLocation.Header)
                .BindNullableInt32(x => x.ПорядковыйНомер)
                .Description("№")
                .RegexGuessRule("№", SearchLocation.Header);

            return builder.InfoList;
        }

        /// <summary>
        /// Запустить
        /// </summary>
        /// <returns></returns>
        public override IList<Domain.РасчетНМЦК.АнализРынка.СтрокаРасчетаНМЦКАнализРынка> Run()
        {
            var run = base.Run();
            return run;
        }

        /// <summary>
        /// Действие перед загрузкой
        /// </summary>
        /// <param name="rangeData"></param>
        protected override void BeforeLoadData(RangeData rangeData)
        {
            // With no rows there is no header to count, and the column count is left unchanged.
            if (!rangeData.Any()) return;
            // Only the first row is treated as the header.
            var row = rangeData[0];
            //сопаставление столбцов
            var r = new Regex(@"Цена.*\d*");
            var f = 0;
            foreach (var cell in row)
            {
                if (cell == null) continue;
                if (r.IsMatch(cell.ToString()))
                {
                    f++;
                }
            }
            // The count only grows. For example, with количествоЦен = 2 and f = 3, the callback
            // runs once and the count becomes 3. GetPropertyInfoList reads the field on each call,
            // so bindings built afterwards use the new count.
            while (количествоЦен < f)
            {
                добавитьСтолбец();
                количествоЦен++;
            }
        }
    }
}

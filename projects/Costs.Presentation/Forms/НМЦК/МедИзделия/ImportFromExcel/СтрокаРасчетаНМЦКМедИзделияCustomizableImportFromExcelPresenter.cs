/*
 * Sets up the Excel import of medical-device price calculation rows by mapping each row property
 * to a spreadsheet column, with header regexes that guess the matching column and converters for
 * unit, VAT rate and price cells. The number of price columns it binds comes from количествоЦен.
 * BeforeLoadData can raise that count by looking at the first record of the range, calling the
 * supplied callback once for each extra price column. Column mapping is not validated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Controls;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ImportFromExcel
{
    public class СтрокаРасчетаНМЦКМедИзделияCustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКМедИзделия>
    {
        /// <summary>
        /// Number of РеестровыеЦены elements bound in GetPropertyInfoList; BeforeLoadData only ever
        /// raises it.
        /// </summary>
        private int количествоЦен;
        /// <summary>
        /// Callback invoked once for each price column BeforeLoadData adds, in step with
        /// incrementing количествоЦен.
        /// </summary>
        private Action добавитьСтолбец;
        НМЦКFromExcelConverter _nMCKFromExcelConverter;

        public СтрокаРасчетаНМЦКМедИзделияCustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IMessageView messageView, int количествоЦен, Action добавитьСтолбец, OkeiService okeiService)
        : base(view, messageView)
        {
            this.количествоЦен = количествоЦен;
            this.добавитьСтолбец = добавитьСтолбец;

            _nMCKFromExcelConverter = new НМЦКFromExcelConverter(okeiService);
        }

        /// <summary>
        /// Every column mapping passes, including one that leaves properties unmapped.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }

        protected override PropertyInfoList GetPropertyInfoList()
        {
            // Each RegexGuessRule matches header text to guess the source column; several rules on
            // one property accept alternative header wordings.
            var builder = new PropertyInfoListBuilder<СтрокаРасчетаНМЦКМедИзделия>()
                .BindString(x => x.НаименованиеТРУ)
                .Description("Наименование")
                .RegexGuessRule("Наименование", SearchLocation.Header)
                .RegexGuessRule("Название", SearchLocation.Header)
                .Bind<ЕдиницаИзмерения>(x => x.ЕдиницаИзмерения)
                .Description("Единица измерения")
                .ConvertFunc(_nMCKFromExcelConverter.ConvertЕдиницаИзмерения)
                .RegexGuessRule("ед.*изм", SearchLocation.Header)
                .BindNullableDecimal(x => x.Количество)
                .RegexGuessRule("Количество", SearchLocation.Header)
                .RegexGuessRule("Кол-во", SearchLocation.Header)
                .Bind<СтавкиНДС>(x => x.Ндс)
                .Description("Ставка НДС")
                .ConvertFunc(НМЦКFromExcelConverter.ConvertНдс)
                .RegexGuessRule("НДС", SearchLocation.Header)
                .RegexGuessRule("Ставка НДС", SearchLocation.Header);
            
            // One binding per price index. With количествоЦен = 3, elements 0..2 are bound and
            // headers such as "Цена 2" or "Предложение 2" are guessed for index 1.
            for (int i = 0; i < количествоЦен; i++)
            {
                builder = builder
                .BindCollectionElement(x => x.РеестровыеЦены, i)
                .Description($@"Цена {i + 1}")
                .ConvertFunc(НМЦКFromExcelConverter.ConvertРеестроваяЦенаМедИзделия)
                .RegexGuessRule($@"Цена.*{i + 1}", SearchLocation.Header)
                .RegexGuessRule($@"Предложение.*{i + 1}", SearchLocation.Header)
                .CustomBuild(x => { x.DataType = DataType.Decimal; });
            }

           // The negative lookahead rejects headers where "описание" follows ОКПД, so a
           // description column is not guessed as the code column.
           builder = builder
                .BindString(x => x.Код)
                .Description("ОКПД2")
                .RegexGuessRule("ОКПД(?!.*описание)", SearchLocation.Header)
                .BindNullableInt32(x => x.ПорядковыйНомер)
                .Description("№")
                .RegexGuessRule("№", SearchLocation.Header);

            return builder.InfoList;
        }

        public override IList<СтрокаРасчетаНМЦКМедИзделия> Run()
        {
            return base.Run();
        }

        protected override void BeforeLoadData(RangeData rangeData)
        {
            // An empty range leaves the price column count unchanged.
            if (!rangeData.Any())
            {
                return;
            }

            var firstRecord = rangeData[0];

            var regPriceCount = 0;
            // The trailing ".*\d*" can match nothing, so any cell containing "Цена"
            // (case-sensitive) counts, including one with no number.
            var regExp = new Regex(@"Цена.*\d*");

            foreach (var value in firstRecord)
            {
                if (value == null)
                {
                    continue;
                }

                if (regExp.IsMatch(value.ToString()))
                {
                    regPriceCount++;
                }
            }

            // Only grows. With 3 price columns and 5 matching header cells, the callback runs
            // twice and the count ends at 5; with fewer matches nothing happens.
            while (количествоЦен < regPriceCount)
            {
                добавитьСтолбец();
                количествоЦен++;
            }
        }
    }
}

/*
 * Sets up the import of drug price calculation rows from an Excel sheet. The constructor adds a
 * template-download button. GetPropertyInfoList maps each row property to a column, with regex
 * rules that guess the column from its header text. BeforeLoadData adds price columns to the
 * caller's table when the sheet has more price headers than expected. The price count is shared
 * state: BeforeLoadData can raise it, and GetPropertyInfoList reads it to decide how many extra
 * price columns to bind.
 */
using Costs.Controls;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.ReadonlyСправочники;
using Costs.Statistic;
using static Costs.Statistic.Статистика.СкачатьШаблон;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public class НМЦКДляЛекарствRowCustomizableImportFromExcelPresenter : CustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКДляЛекарств>
    {
        /// <summary>
        /// Callback supplied by the caller that adds one price column on its side; BeforeLoadData
        /// calls it once for each missing price column.
        /// </summary>
        private Action добавитьСтолбец;
        /// <summary>
        /// Number of price columns currently expected. The first three map to Цена1–Цена3 and the
        /// rest map to ДопЦены, so this value sets how many columns GetPropertyInfoList builds.
        /// </summary>
        private int количествоЦен;

        /// <summary>
        /// Used for the unit-of-measure column, whose conversion needs the injected OkeiService;
        /// the price conversions are called statically.
        /// </summary>
        private НМЦКFromExcelConverter _нМЦКFromExcelConverter;

        public НМЦКДляЛекарствRowCustomizableImportFromExcelPresenter(ICustomizableImportFromExcelView view, IMessageView messageView,
            int количествоЦен, Action добавитьСтолбец, OkeiService okeiService) : base(view, messageView)
        {
            this.количествоЦен = количествоЦен;
            this.добавитьСтолбец = добавитьСтолбец;
            _нМЦКFromExcelConverter = new НМЦКFromExcelConverter(okeiService);

            // Turning on the button and subscribing here means every presenter instance offers the
            // template download.
            view.DownloadExampleVisible = true;
            view.DownloadExampleClick += View_DownloadExampleClick;
        }

        private void View_DownloadExampleClick(object sender, EventArgs e)
        {
            try
            {
                using (var saveFileDialog = new SaveFileDialog() { DefaultExt = "xlsx", Filter = "xlsx|*.xlsx", FileName = "НМЦК ЛП (шаблон).xlsx" })
                {
                    FilePresenter filePresenter = new FilePresenter(saveFileDialog);

                    // The template is looked up in the Отчеты folder next to the running assembly,
                    // not in the working directory.
                    string sourceFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Отчеты\\НМЦК ЛП (Шаблон).xlsx");

                    if (!File.Exists(sourceFile))
                    {
                        messageView.Warning("Файл с примером не найден. Возможно он был случайно удален");
                        return;
                    }

                    // The template is opened read-only and the stream is closed once FilePresenter
                    // has written it to the chosen location.
                    using (FileStream fileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                        filePresenter.СохранитьПотокКак(fileStream);

                    // The statistics event is logged only after the copy returns; if it throws,
                    // the catch below runs and no event is logged.
                    Statistics.Event(new СкачатьШаблонЗагрузкиНМЦК());
                }
            }
            catch
            {
                messageView.Warning("Не удалось сохранить файл");
            }
        }

        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            // No check is made on the column mapping, so any assignment of columns, including an
            // incomplete one, is accepted.
            return ValidationResult.Ok;
        }

        protected override PropertyInfoList GetPropertyInfoList()
        {
            var propInfoBuilder = new PropertyInfoListBuilder<СтрокаРасчетаНМЦКДляЛекарств>()
                .BindString(x => x.НаименованиеТРУ).Description("Название (МНН)")
                .RegexGuessRule("Наименование")
                .RegexGuessRule("Название")

                .BindString(x => x.ЛекарственныйПрепарат.ЛекарственнаяФорма).Description("Лекарственная форма")
                .RegexGuessRule("Форма")
                .RegexGuessRule("Лек*")

                .BindString(x => x.ЛекарственныйПрепарат.ПолнаяФормаДозировки).Description("Дозировка")
                .RegexGuessRule("Дозировка")
                .RegexGuessRule("Доз*")

                .Bind<ЕдиницаИзмерения>(x => x.ЕдиницаИзмерения).Description("Единица измерения")
                .ConvertFunc(_нМЦКFromExcelConverter.ConvertЕдиницаИзмерения)
                .RegexGuessRule("ед.*изм")

                .BindNullableDecimal(x => x.Количество)
                .RegexGuessRule("Количество")
                .RegexGuessRule("Кол-во")

                .Bind<ЦенаЛекарства>(x => x.Цена1).Description("Цена 1")
                .ConvertFunc((o, s, f) => НМЦКFromExcelConverter.ConvertРеестроваяЦенаСНомеромКП(o, s, f, 1))
                .RegexGuessRule("Цена.*1")
                .RegexGuessRule("Предложение.*1")
                .CustomBuild(x => x.DataType = DataType.Decimal)

                .Bind<ЦенаЛекарства>(x => x.Цена2).Description("Цена 2")
                .ConvertFunc((o, s, f) => НМЦКFromExcelConverter.ConvertРеестроваяЦенаСНомеромКП(o, s, f, 2))
                .RegexGuessRule("Цена.*2")
                .RegexGuessRule("Предложение.*2")
                .CustomBuild(x => x.DataType = DataType.Decimal)

                .Bind<ЦенаЛекарства>(x => x.Цена3).Description("Цена 3")
                .ConvertFunc((o, s, f) => НМЦКFromExcelConverter.ConvertРеестроваяЦенаСНомеромКП(o, s, f, 3))
                .RegexGuessRule("Цена.*3")
                .RegexGuessRule("Предложение.*3")
                .CustomBuild(x => x.DataType = DataType.Decimal);

            // Prices past the third go into the ДопЦены list at index i - 3. For example, with
            // количествоЦен = 5, Цена 4 binds to ДопЦены[0] and Цена 5 to ДопЦены[1]. With three
            // or fewer prices the loop is skipped, but Цена1–Цена3 are still bound.
            for (int i = 3; i < количествоЦен; i++)
            {
                // The loop variable is copied into a local so each conversion lambda and header
                // pattern keeps its own number; a lambda capturing i directly would see its final
                // value.
                int indexelement = i + 1;
                propInfoBuilder = propInfoBuilder
                    .BindCollectionElement<List<ЦенаЛекарства>, ЦенаЛекарства, ЦенаЛекарства>(x => x.ДопЦены, i - 3)
                    .Description($"Цена {indexelement}")
                    .ConvertFunc((o, s, f) => НМЦКFromExcelConverter.ConvertРеестроваяЦенаСНомеромКП(o, s, f, indexelement))
                    .RegexGuessRule($"Цена.*{indexelement}")
                    .RegexGuessRule($"Предложение.*{indexelement}")
                    .CustomBuild(x => x.DataType = DataType.Decimal);
            }

            propInfoBuilder = propInfoBuilder
                .Bind<СредневзвешеннаяЦена>(x => x.СредневзвешеннаяЦена).Description("Средневзвешенная цена")
                .ConvertFunc(НМЦКFromExcelConverter.ConvertСредневзвешеннаяЦена)
                .RegexGuessRule("Средневзвешенная цена")

                .BindString(x => x.Код).Description("Код ЕСКЛП")
                .RegexGuessRule("ОКПД(?!.*описание)|ЕСКЛП")

                .Bind<ПредельнаяЦенаДляНМЦК>(x => x.ПредельнаяЦена).Description("Предельная цена")
                .ConvertFunc(НМЦКFromExcelConverter.ConvertПредельнаяЦена)
                .RegexGuessRule("Предельная цена")

                .BindNullableDecimal(x => x.НДС).Description("НДС")
                .RegexGuessRule("НДС")

                .BindNullableDecimal(x => x.ОптоваяНадбавка).Description("Оптовая надбавка")
                .RegexGuessRule("Оптовая надбавка")

                .BindNullableInt32(x => x.Order).Description("№")
                .RegexGuessRule("№");

            return propInfoBuilder.InfoList;
        }

        protected override void BeforeLoadData(RangeData rangeData)
        {
            // An empty range has no header row, so nothing is counted.
            if (!rangeData.Any())
                return;

            // The first record is treated as the header row.
            Record headers = rangeData[0];
            // Because \d* can match nothing, this matches any header that contains "Цена" with a
            // capital Ц, numbered or not. Lowercase headers such as "Средневзвешенная цена" do not
            // match.
            Regex cenaRegex = new Regex("Цена.*\\d*");
            int countCena = 0;

            foreach (var item in headers)
            {
                if (item != null && cenaRegex.IsMatch(item.ToString()))
                    countCena++;
            }

            // The count only grows. For example, with 3 expected and 6 matching headers, the
            // callback runs three times and количествоЦен becomes 6. A sheet with fewer price
            // headers leaves it unchanged.
            while (количествоЦен < countCena)
            {
                добавитьСтолбец();
                количествоЦен++;
            }
        }
    }
}

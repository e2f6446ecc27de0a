/*
 * Imports specification positions from an Excel sheet into ExcelСпецификацияПозицииНацРежим
 * records. GetPropertyInfoList tells the base importer which columns to guess from header text or
 * cell data, and how to convert them. ConvertToОкпд2ИлиКтруПпз turns a cell into either a КТРУ or
 * an ОКПД2 code. After a file loads, OnFileLoaded pre-selects the rows whose code converted.
 * Column-mapping validation always passes.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public class СпецификацияПозицииНацРежимCustomizableImportFromExcelPresenter
        : CustomizableImportFromExcelPresenter<ExcelСпецификацияПозицииНацРежим>
    {
        readonly Lazy<ЕдиницаИзмеренияSearchCache> едИзмSearchCache;

        public СпецификацияПозицииНацРежимCustomizableImportFromExcelPresenter(
            ICustomizableImportFromExcelView view,
            Costs.Controls.IMessageView messageView,
            OkeiService okeiService)
                : base(view, messageView)
        {
            // The unit-of-measure cache, built from okeiService, is created only when Value is
            // first read.
            this.едИзмSearchCache = new Lazy<ЕдиницаИзмеренияSearchCache>(() => new ЕдиницаИзмеренияSearchCache(okeiService));
        }

        protected override PropertyInfoList GetPropertyInfoList()
        {
            return new PropertyInfoListBuilder<ExcelСпецификацияПозицииНацРежим>()
                .Bind(x => x.Окпд2ИлиКтру)
                    .Description("ОКПД2 или КТРУ")
                    .ConvertFunc(ConvertToОкпд2ИлиКтруПпз)
                    .RegexGuessRule("ОКПД", SearchLocation.Header)
                    .RegexGuessRule("КТРУ", SearchLocation.Header)
                    .RegexGuessRule(@"\d{2}.\d{2}.\d{2}.\d{3}\s*[-–]\s*\d*", SearchLocation.Data)
                    .RegexGuessRule(@"\d{2}.\d{2}.\d{2}.\d{3}", SearchLocation.Data)
                .BindString(x => x.Описание).Description("Наименование")
                    .RegexGuessRule("^название", SearchLocation.Header)
                    .RegexGuessRule("наименование", SearchLocation.Header)
                .BindEmpty()
                    .RegexGuessRule(@"^№", SearchLocation.Header)
                .InfoList;
        }

        protected override void OnFileLoaded(string fileName, RangeData rangeData)
        {
            base.OnFileLoaded(fileName, rangeData);
            // Only rows whose code converted are pre-selected. Rows with a null record or a failed
            // conversion keep their prior selection.
            view.Select<ExcelСпецификацияПозицииНацРежим>(x =>
            {
                if (x.Record?.Окпд2ИлиКтру != null)
                {
                    x.Selected = true;
                }
            });
        }

        /// <summary>
        /// Returning Ok means no column-mapping check can stop the import.
        /// </summary>
        protected override ValidationResult ValidateСопоставлениеСтолбцов()
        {
            return ValidationResult.Ok;
        }
        
        /// <summary>
        /// The cell text is trimmed, then tested as КТРУ before ОКПД2, so text that is valid as
        /// both is stored as КТРУ. Success keeps the trimmed code but passes the raw cell value as
        /// the source. Text matching neither fails with a message.
        /// </summary>
        private ConvertResult ConvertToОкпд2ИлиКтруПпз(object obj)
        {
            var сInputString = ConvertHelper.ObjectToString(obj).Trim();

            if (Окпд2илиКтруFormat.IsValidКТРУ(сInputString))
                return ConvertResult.Success(
                    new Окпд2ИлиКтру { UseКТРУ = true, КТРУ = сInputString },
                    obj);

            if (Окпд2илиКтруFormat.GetОкпдLevel(сInputString).HasValue)
            {
                return ConvertResult.Success(
                    new Окпд2ИлиКтру { UseКТРУ = false, ОКПД2 = сInputString },
                    obj);
            }

            return ConvertResult.Fail(obj, "Не удалось привести ни к КТРУ ни к ОКПД2");
        }


    }

    public class ExcelСпецификацияПозицииНацРежим
    {
        public decimal? ЦенаЗаЕдиницу { get; set; }
        public Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения ЕдиницаИзмерения { get; set;}
        public string Описание { get; set; }
        public decimal? ОбъемПоставкиВТекущемГоду { get; set; }
        public Окпд2ИлиКтру Окпд2ИлиКтру { get; set; }
        public decimal? Сумма { get; set; }
    }

    /// <summary>
    /// The converter fills only the field named by UseКТРУ and leaves the other null.
    /// </summary>
    public class Окпд2ИлиКтру
    {
        public string ОКПД2 { get; set; }
        public string КТРУ { get; set; }
        public bool UseКТРУ { get; set; }
    }
}

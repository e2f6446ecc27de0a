/*
 * Wraps one КТРУ classifier row and precomputes every display string when it is constructed. These
 * strings include the code and description with and without link markup, and the characteristics
 * listed as numbered text. Long descriptions and characteristic lists are capped at 200 characters
 * and followed by a "Показать больше" link. The row also holds the unit name resolved through
 * OKEI, the template flag as "Да"/"Нет", and the start date. Links use "<href=...>" markup whose
 * target is the КТРУ or ОКПД code, and matches of the search text are marked bold.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public class КТРУUiWrapper : КТРУViewBase.КлассификаторRow
    {
        /// <summary>
        /// Placed between characteristics in ВсеXарактеристикиString.
        /// </summary>
        private const string РазделительХарактеристик = "\n\r";
        private const string РазделительЗначений = "; ";
        /// <summary>
        /// Shared cap for both the description teaser and the characteristics teaser.
        /// </summary>
        private const int МаксимальнаяДлинаОписания = 200;
        private ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

        public string КлассификаторБезСсылки { get; private set; }

        public string КлассификаторСоСсылкойНаКод { get; private set; }

        public string ЕдиницаИзмеренияString { get; private set; }

        public string ЯвляетсяШаблоном { get; private set; }

        public string ДатаНачалаДействия { get; private set; }

        public string LinkToOkpd2 { get; private set; }

        /// <summary>
        /// Необработанное     
        /// </summary>
        public string ПодробноеОписание { get; private set; }

        public string ЗатравочкаПодробногоОписания { get; private set; }

        /// <summary>
        /// Необработанное  
        /// </summary>
        public string ВсеXарактеристикиString { get; private set; }

        /// <summary>
        /// Необработанное  
        /// </summary>
        public string РазумноеКоличествоХарактеристикString { get; private set; }

        public string ЗатравочкаДляХарактеристик { get; private set; }

        public КТРУ Ктру { get; private set; }

        /// <summary>
        /// Top-level row: the id is the КТРУ code and there is no parent id.
        /// </summary>
        public КТРУUiWrapper(КТРУ ктру, string searchText, OkeiService okeiService) : base(ктру.Код, null, ктру, searchText)
        {
            Init(ктру, searchText, okeiService);
        }
        
        public КТРУUiWrapper(string id, string parentId, IЭлементСправочника ктру, string searchText, OkeiService okeiService) : base(id, parentId, ктру, searchText)
        {
            // Init expects a КТРУ; if the element is some other type, Init receives null and
            // leaves the КТРУ-specific values empty.
            var ktruObject = ктру as КТРУ;
            Init(ktruObject, searchText, okeiService);
        }

        private void Init(КТРУ ктру, string searchText, OkeiService okeiService)
        {
            Ктру = ктру;
            _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            // Null parts concatenate as empty text, so a null ктру gives " - ".
            КлассификаторБезСсылки = ктру?.Код + " - " + ктру?.Описание;
            // If ктру is null, the ?. chain makes the description part null, which leaves only the
            // link markup around an empty code.
            КлассификаторСоСсылкойНаКод = "<href=" + ктру?.Код + ">" + ктру?.Код + "</href> - " + ктру?.Описание.ВыделитьЖирным(searchText);
            ВсеXарактеристикиString = GetХарактеристикиString(ктру?.Характеристики);
            РазумноеКоличествоХарактеристикString = ВсеXарактеристикиString.TrimLength(МаксимальнаяДлинаОписания);
            ПодробноеОписание = ктру?.ПодробноеОписание;
            ЗатравочкаПодробногоОписания = ктру?.ПодробноеОписание;       
            // The teaser starts as the raw description and is highlighted only when both the
            // search text and the description are non-empty.
            if (!string.IsNullOrEmpty(searchText) && !string.IsNullOrEmpty(ПодробноеОписание))
            {
                ЗатравочкаПодробногоОписания = ПодробноеОписание.ВыделитьЖирным(searchText);
            }

            // The length is checked after highlighting, so the bold markup counts toward the
            // 200-character cap. A non-null teaser implies that ктру is non-null, so ктру.Код is
            // safe to read here.
            if (ЗатравочкаПодробногоОписания?.Length > МаксимальнаяДлинаОписания)
            {
                ЗатравочкаПодробногоОписания = ЗатравочкаПодробногоОписания.TrimLength(МаксимальнаяДлинаОписания) + " <href=" + ктру.Код + ">Показать больше</href>";
            }

            ЕдиницаИзмеренияString = GetЕдиницаИзмеренияString(ктру?.ЕдиницаИзмерения, okeiService);
            ЯвляетсяШаблоном = GetЯвляетсяШаблоном(ктру?.ЯвляетсяШаблоном);
            ДатаНачалаДействия = GetДатаНачалаДействия(ктру?.ДатаНачалаДействия);
            // The ОКПД link is produced only when the ОКПД code is non-empty; otherwise it is an
            // empty string.
            LinkToOkpd2 = string.IsNullOrEmpty(ктру?.КодОКПД) ? "" : "<href=" + ктру.КодОКПД + ">" + ктру.КодОКПД + "</href>";
            // With no characteristics text, the teaser is "Нет" and the template and cap handling
            // below are skipped.
            if (string.IsNullOrWhiteSpace(ВсеXарактеристикиString))
            {
                ЗатравочкаДляХарактеристик = "Нет";
                return;
            }

            // Template rows show an "Уточнить" link instead of characteristic text; this is the
            // link that leads to the refinement tab.
            if (ктру?.ЯвляетсяШаблоном == true)
            {
                ЗатравочкаДляХарактеристик = "<href=" + ктру.Код + ">Уточнить</href>";
            }
            else
            {
                ЗатравочкаДляХарактеристик = РазумноеКоличествоХарактеристикString.ВыделитьЖирным(searchText);
                // The unhighlighted strings are compared, so only real truncation adds the
                // "Показать больше" link, not the bold markup.
                if (ВсеXарактеристикиString != РазумноеКоличествоХарактеристикString)
                {
                    ЗатравочкаДляХарактеристик += " <href=" + ктру.Код + ">Показать больше</href>";
                }
            }
        }

        private string GetЯвляетсяШаблоном(bool? являетсяШаблоном)
        {
            // A null flag maps to null, false to "Нет" and true to "Да".
            return !являетсяШаблоном.HasValue ? null : !являетсяШаблоном.Value ? "Нет" : "Да";
        }

        private string GetДатаНачалаДействия(System.DateTime? датаНачалаДействия)
        {
            // The day and month are written as two zero-padded digits, separated by dots, before a
            // four-digit year.
            return !датаНачалаДействия.HasValue ? null : датаНачалаДействия.Value.ToString("dd.MM.yyyy");
        }

        private string GetЕдиницаИзмеренияString([CanBeNull]ЕдиницаИзмерения единицаИзмерения, OkeiService okeiService)
        {
            if (единицаИзмерения == null)
            {
                return null;
            }

            // The OKEI code is padded to three digits, so 6 becomes "006". If no OKEI entry is
            // found, the unit's own name is used.
            var okeiItem = okeiService.GetЭлемент(string.Format("{0:000}", единицаИзмерения.КодОКЕИ));
            return okeiItem != null ? okeiItem.Наименование : единицаИзмерения.Наименование;
        }

        private string GetХарактеристикиString(IList<ХарактеристикаКТРУЭлементСправочника> характеристики)
        {
            if (характеристики == null)
            {
                return "";
            }

            // Mandatory characteristics come first, then they are ordered by Вид as an integer (a
            // null Вид counts as 0), then by description or name. Numbering follows this sorted
            // order.
            return string.Join(РазделительХарактеристик,
                характеристики
                    .OrderBy(h => h.ОбязательнаКПрименению ? 0 : 1)
                    .ThenBy(h => (int)h.Вид.GetValueOrDefault())
                    .ThenBy(h => h.Описание ?? h.Наименование)
                    .Select((x, i) => GetХарактеристикаString(x, i)));
        }

        private string GetХарактеристикаString(ХарактеристикаКТРУЭлементСправочника характеристика, int zeroBasedIndex)
        {
            if (характеристика == null)
            {
                return "";
            }

            // A result looks like "1. Name:" followed by the sorted values joined by "; ", with no
            // space after the colon; each name starts with an upper-case letter.
            return $"{zeroBasedIndex + 1}. {(характеристика.Описание ?? характеристика.Наименование).UpperFirstChar()}:" +
                   string.Join(РазделительЗначений,
                       Maybe.WithEnumerable(характеристика.Значения)
                           .OrderBy(z => z.МинимальноеЗначение ?? z.КонкретноеЗначение)
                           .ThenBy(z => z.ТекстовоеОписание)
                           .Select(GetЗначениеХарактеристикиString));
        }

        private string GetЗначениеХарактеристикиString(ЗначениеХарактеристикиКТРУЭлементСправочника значениеХарактеристики)
        {
            if (значениеХарактеристики == null)
            {
                return "";
            }

            var resultString = значениеХарактеристики.ЗначениеБезЕдиницИзмерения();
            if (значениеХарактеристики.ЕдиницаИзмерения != null)
            {
                // The unit's abbreviation is appended in lower case after a space.
                resultString += $" {_единицаИзмеренияЛекарстваHelper.GetСокращение(значениеХарактеристики.ЕдиницаИзмерения).ToLower()}";
            }

            return resultString;
        }

        /// <summary>
        /// Non-КТРУ elements get empty text. Template entries show the code as a link on its own
        /// line followed by the description. Other entries show "code - description", and in both
        /// cases search matches are marked bold.
        /// </summary>
        protected override string GetКлассификаторHtmlText()
        {
            if (!(Элемент is КТРУ))
            {
                return "";
            }
            return (((Элемент as КТРУ).ЯвляетсяШаблоном ? "<href=" + Элемент.Код + ">" + Элемент.Код + "</href>" + System.Environment.NewLine + Элемент.Описание : (Элемент.Код + " - " + Элемент.Описание)).ВыделитьЖирным(searchText));
        }
    }
}

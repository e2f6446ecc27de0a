using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    /// <summary>
    /// Пользовательское примечание для выбранного результата проверки ограничения.
    /// </summary>
    public class NationalDecreeRestrictionsSelectionNote
    {
        /// <summary>
        /// Предупреждение для пользователя.
        /// </summary>
        public string Warning { get; set; }

        /// <summary>
        /// Заголовок блока правовых оснований.
        /// </summary>
        public string LegalBasisHeader { get; set; }

        /// <summary>
        /// Возвращает пользовательское примечание для найденного порядкового номера.
        /// </summary>
        public static NationalDecreeRestrictionsSelectionNote ForOrdinalNumber(string ordinalNumber)
        {
            // Only position "361" has a note, and the comparison is exact and case-sensitive, so a
            // padded value or one with a suffix gets null.
            if (ordinalNumber != "361")
            {
                // Null means there is no note; callers store it as is in RestrictionSelectionNote,
                // so the result for every other position carries no note.
                return null;
            }

            // A new object is built on each call, so a caller can change Documents without
            // touching other results.
            return new NationalDecreeRestrictionsSelectionNote
            {
                Warning = "Внимание! Код ОКПД2 32.50.50.190 отсутствует в поз. 361",
                LegalBasisHeader = "Правовые основания для позиции 361:",
                Documents = new List<NationalDecreeRestrictionsSelectionNoteDocument>
                {
                    new NationalDecreeRestrictionsSelectionNoteDocument
                    {
                        // Each document renders as Text as a hyperlink to Url followed by
                        // TrailingText; the separator and final period already live in
                        // TrailingText, so the entries are joined without extra punctuation.
                        Text = "Постановление",
                        Url = "https://kad.arbitr.ru/Card/54fa4e9d-0446-44ad-a97b-adef6f441495",
                        TrailingText = " Арбитражного суда Западно-Сибирского округа от 22.07.2026 по делу № А75-17366/2025; "
                    },
                    new NationalDecreeRestrictionsSelectionNoteDocument
                    {
                        Text = "письмо",
                        Url = "https://zakupki44fz.ru/download/pismo-minfina-rf-o-zashhitnyh-merah-pri-zakupkah-po-katalogu-tovarov-ne-sovpadayushhih-s-perechnyami-k-pp-rf-1875/",
                        TrailingText = " Минфина от 26.06.2025 № 24-01-06/62311."
                    }
                }
            };
        }

        /// <summary>
        /// Ссылки на документы для правового обоснования.
        /// </summary>
        public List<NationalDecreeRestrictionsSelectionNoteDocument> Documents { get; set; } = new List<NationalDecreeRestrictionsSelectionNoteDocument>();
    }

    /// <summary>
    /// Ссылка на документ в пользовательском примечании.
    /// </summary>
    public class NationalDecreeRestrictionsSelectionNoteDocument
    {
        /// <summary>
        /// Текст гиперссылки.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Адрес документа.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Текст после гиперссылки.
        /// </summary>
        public string TrailingText { get; set; }
    }
}

/*
 * Gathers comments of type "П2014" or "П2013" that match the OKPD2 hierarchy and, when NKMI codes
 * are given, those codes too. It then reads their yearly percentages and builds one Included
 * comment from the 2023 figures. GetComment and CombineYearsToTextArr are virtual hooks:
 * subclasses change how one entry is written and how entries are joined, while selection, ordering
 * and deduplication stay here. The optional year from the constructor only limits which figures
 * may be shown.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor
{
    public class П2014CommentsProcessor : ICustomCommentsProcessor
    {
        /// <summary>
        /// П2014 or П2013
        /// </summary>
        public П2014CommentsProcessor()
        {
        }

        /// <summary>
        /// П2014 or П2013
        /// </summary>
        /// <param name="year"></param>
        public П2014CommentsProcessor(int year)
        {
            this.year = year;
        }


        /// <summary>
        /// Null means no year filter. Any year other than 2023 leaves the 2023 list empty, so Match
        /// then returns an empty list.
        /// </summary>
        int? year;


        protected virtual string GetComment(П2014CommentsData x, Func<П2014CommentsData, decimal?> percentSelector)
        {
            // For example, Year2023 = 15 and Name "A" give "15% - A".
            return $"{percentSelector(x)}% - {x.Name}";
        }


        protected virtual List<string> CombineYearsToTextArr(List<string> year2023)
        {
            List<string> arr = new List<string>();

            if (year2023.Count > 0)
            {
                // For example, entries "15% - A" and "20% - B" give "с 2023: 15% - A; 20% - B".
                // With no entries the array stays empty.
                arr.Add("с 2023: " + String.Join("; ", year2023));
            }

            return arr;
        }


        public List<MatchedComment> Match(
            List<DecreeCommentData> comments,
            DecreeRevisionInfoData rev,
            SourceCode okpdCode,
            IReadOnlyList<SourceCode>? nkmiCodes,
            IReadOnlyList<MatchedCode> matchedCodes,
            bool isKtru)
        {
            // Собираем кастомные комментарии из данных из таблиц DecreeComment2013 - финальный вариант
            var customCommentsFinal = comments
                .Where(x => x.CustomType == "П2014" || x.CustomType == "П2013")
                .ToList();

            if (customCommentsFinal.Count == 0)
            {
                return new List<MatchedComment>(0);
            }

            // Собираем иерархию кодов ОКПД от листьевого до корневого
            var codeHierarchy = ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(
                rev.Okpd2DictionaryType, okpdCode.Code);

            // Делаем совпадения
            var customComments = customCommentsFinal
                .Where(x => ПостановлениеCheckerCommonLogic.MatchCommentCode(codeHierarchy, x) != null &&
                            (nkmiCodes == null ||
                            x.NkmiCodes == null || x.NkmiCodes.Count == 0 ||
                            x.NkmiCodes.FirstOrDefault(y => nkmiCodes.Any(z => z.Code == y)) != null))
                .ToList();

            // A comment is kept when MatchCommentCode finds it in the hierarchy and one of these
            // holds: no NKMI codes were passed, the comment lists none, or one of its NKMI codes
            // equals a passed code.
            if (customComments.Count == 0)
            {
                return new List<MatchedComment>(0);
            }


            // Забираем данные
            var customCommentsData = customComments
                .Select(x => x.DeserializeCustomData<П2014CommentsData>())
                .ToList();


            // Entries without a 2023 value are skipped. The rest are sorted by ascending
            // percentage, formatted by GetComment, and deduplicated on the formatted text, so
            // identical lines from different comments appear once.
            var year2023 = (year == null || year == 2023) ?
                customCommentsData
                .Where(x => x.Year2023 != null)
                .OrderBy(x => x.Year2023)
                .Select(x => GetComment(x, f => f.Year2023))
                .Distinct()
                .ToList() : new List<string>(0);


            var arr = CombineYearsToTextArr(year2023);


            // An empty array means no 2023 data survived, so no comment is produced.
            if (arr.Count == 0)
            {
                return new List<MatchedComment>(0);
            }

            return new List<MatchedComment>()
                {
                    // Забираем текст комментария
                    new MatchedComment()
                    {
                        // Code is null, so the comment is not tied to any code. Lines from the
                        // array are joined with CRLF for Text and with <br> for TextHtml.
                        Comment = new DecreeComment()
                        {
                            Type = DecreeCodeCommentType.Included,
                            Code = null,
                            Text = String.Join("\r\n", arr),
                            TextHtml = String.Join("<br>", arr),
                        },
                        SourceCode = okpdCode
                    },
                };
        }
    }
}

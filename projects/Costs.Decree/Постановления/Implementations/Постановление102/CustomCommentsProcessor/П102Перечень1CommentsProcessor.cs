/*
 * Selects comments whose custom type is "П102_Перечень1" and reads each comment's list of
 * code/text items. It then walks the OKPD2 code hierarchy of the source code. At the first level
 * where any item lists that code, it produces one Included comment that joins the matching texts.
 * Each selected comment yields at most one match. A comment with no hit at any level is dropped.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor
{
    public class П102Перечень1CommentsProcessor : ICustomCommentsProcessor
    {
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
                .Where(x => x.CustomType == "П102_Перечень1")
                .ToList();

            // An empty list, not null, is returned when no comment carries this custom type.
            if (customCommentsFinal.Count == 0)
            {
                return new List<MatchedComment>(0);
            }

            // Делаем совпадения
            return customCommentsFinal
                .Select(x => Match(x, rev, okpdCode, nkmiCodes))
                .Where(x => x != null)
                .ToList();
        }

        /// <summary>
        /// Делаем совпадения
        /// </summary>
        /// <param name="commentData"></param>
        /// <param name="rev"></param>
        /// <param name="okpdCode"></param>
        /// <param name="nkmiCodes"></param>
        /// <returns></returns>
        private MatchedComment? Match(DecreeCommentData commentData, DecreeRevisionInfoData rev, SourceCode okpdCode, IReadOnlyList<SourceCode>? nkmiCodes)
        {
            var customCommentsData = commentData.DeserializeCustomData<List<П102Перечень1CommentsDataItem>>();

            // The hierarchy is rebuilt for each comment. The loop returns at the first code in
            // this sequence that any item lists, so codes earlier in the sequence win over later
            // ones.
            var codeHierarchy = ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(rev.Okpd2DictionaryType, okpdCode.Code);

            foreach (var code in codeHierarchy)
            {
                // Distinct merges repeated texts. For example, two items listing code X with text
                // "A" and one listing X with "B" give ["A", "B"].
                var notIncludedText = customCommentsData
                    .Where(x => x.Codes.Any(y => code == y.Code))
                    .Select(x => x.Text)
                    .Distinct()
                    .ToList();

                if (notIncludedText.Count != 0)
                {
                    // Code is the hierarchy level that matched, which may differ from the source
                    // code. Text is joined with ";". In the HTML form each text goes on its own
                    // line, prefixed by three non-breaking spaces and a dash.
                    return new MatchedComment()
                    {
                        Comment = new DecreeComment()
                        {
                            Type = DecreeCodeCommentType.Included,
                            Code = new DecreeCode()
                            {
                                Code = code
                            },
                            CustomType = "П102_Перечень1",
                            Text = string.Join(";", notIncludedText),
                            TextHtml = string.Join("<br>", notIncludedText.Select(str => $"&nbsp;&nbsp;&nbsp;- {str}")),
                        },
                        SourceCode = okpdCode
                    };
                }
            }

            // A null here is removed by the Where in the public Match.
            return null;
        }
    }
}

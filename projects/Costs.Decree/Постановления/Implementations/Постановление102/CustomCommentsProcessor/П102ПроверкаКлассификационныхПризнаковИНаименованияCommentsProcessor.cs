/*
 * Selects comments whose custom type equals CustomType. Each one becomes a Custom comment on the
 * source OKPD2 code, with HTML and plain text copied from its data. Whether a comment is emitted
 * depends only on isKtru and on how the codes were matched, not on the comment's own codes. All
 * selected comments therefore share the same outcome: either every one is emitted or none is.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor
{
    public class П102ПроверкаКлассификационныхПризнаковИНаименованияCommentsProcessor : ICustomCommentsProcessor
    {
        /// <summary>
        /// CustomType = "П102_ПроверкаКлассификационныхПризнаковИНаименования"
        /// </summary>
        public static string CustomType = "П102_ПроверкаКлассификационныхПризнаковИНаименования";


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
                .Where(x => x.CustomType == CustomType)
                .ToList();

            if (customCommentsFinal.Count == 0)
            {
                return new List<MatchedComment>(0);
            }

            // Делаем совпадения
            return customCommentsFinal
                .Select(x => Match(x, okpdCode, matchedCodes, isKtru))
                .Where(x => x != null)
                .ToList();
        }

        /// <summary>
        /// Делаем совпадения
        /// </summary>
        /// <param name="commentData"></param>
        /// <param name="okpdCode"></param>
        /// <param name="matchedCodes"></param>
        /// <param name="isKtru"></param>
        /// <returns></returns>
        private MatchedComment? Match(
            DecreeCommentData commentData,
            SourceCode okpdCode,
            IReadOnlyList<MatchedCode> matchedCodes,
            bool isKtru)
        {
            // The data is read before the checks below, so it is parsed even for comments that are
            // then dropped.
            var comment = commentData.DeserializeCustomData<П102ПроверкаКлассификационныхПризнаковИНаименованияCommentsDataItem>();

            // For KTRU, any match made by both OKPD and NKMI suppresses the comment. Otherwise a
            // KTRU comment is always emitted by the next condition.
            if (isKtru)
            {
                if (matchedCodes.Any(x => x.MatchedBy == CodeMatchedBy.ByOkpdAndNkmi))
                {
                    return null;
                }
            }

            // When isKtru is false, at least one match must be ByOkpd. For example, if every match
            // is ByOkpdAndNkmi, the result is null.
            if (isKtru || matchedCodes.Any(x => x.MatchedBy == CodeMatchedBy.ByOkpd))
            {
                // Забираем текст комментария
                var comToAdd = new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Type = DecreeCodeCommentType.Custom,
                        Code = new DecreeCode()
                        {
                            Code = okpdCode.Code
                        },
                        CustomType = CustomType,
                        TextHtml = comment.CommentHtml,
                        Text = comment.CommentText,
                    },
                    SourceCode = okpdCode
                };

                // The comment is bound to the source OKPD code itself, not to any hierarchy level.
                return comToAdd;
            }

            return null;
        }
    }
}

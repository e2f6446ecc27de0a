/*
 * Picks the decree comments of one custom type that apply to a parent OKPD code and turns each
 * into an HTML matched comment. The public Match filters by type and code binding, then the
 * private overload deserializes each comment's custom payload into the data item and wraps its
 * HTML text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления.Implementations.Приказ126нПеречень2
{
    public class Приказ126нПеречень2CommentsProcessor
    {
        /// <summary>
        /// Пользовательский тип комментария
        /// </summary>
        public static string CustomType = "Постановление126нПриложение2CustomComments";

        public List<MatchedComment> Match(string parentOkpd,
            List<DecreeCommentData> comments)
        {
            // A null comment list or empty parent code yields an empty list rather than null.
            if (comments == null || string.IsNullOrEmpty(parentOkpd))
                return new List<MatchedComment>();

            var defaultComments = comments
                .Where(x => x.CustomType == CustomType) // только комментарии с кастомами
                .Where(x => x.Codes == null || x.Codes.Any(c => c.Code == parentOkpd)) // если привязка по коду (указан код родителя), то сравниваем код
                .ToList();

            if (defaultComments.Count == 0)
                return new List<MatchedComment>();

            return defaultComments.Select(x => Match(x))
                .Where(x => x != null)
                .ToList();
        }

        private MatchedComment Match(DecreeCommentData commentData)
        {
            var dataItem = commentData.DeserializeCustomData<Приказ126нПеречень2CommentsDataItem>();
            return new MatchedComment
            {
                Comment = new DecreeComment
                {
                    Type = DecreeCodeCommentType.Custom,
                    CustomType = CustomType,
                    TextHtml = dataItem.CommentHtml,
                }
            };
        }
    }

    public class Приказ126нПеречень2CommentsDataItem
    {
        /// <summary>
        /// Текст комментария в формате ХТМЛ
        /// </summary>
        public string CommentHtml { get; set; }
    }
}

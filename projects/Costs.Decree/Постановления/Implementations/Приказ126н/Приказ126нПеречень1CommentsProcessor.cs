/*
 * Filters comments of type "Постановление126нПриложение1CustomComments" to those tied to the given
 * parent OKPD code, or tied to no codes at all. Each filtered comment becomes a Custom comment
 * carrying only HTML text. Unlike the processors above, it takes the parent code directly instead
 * of a code hierarchy and match data.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Implementations.Приказ126н
{
    /// <summary>
    /// Custom data for this comment type: only the HTML text is stored.
    /// </summary>
    public class Приказ126нПеречень1CommentsDataItem
    {
        public string CommentHtml { get; set; }
    }


    public class Приказ126нПеречень1CommentsProcessor
    {
        /// <summary>
        /// CustomType = "Постановление126нПриложение1CustomComments"
        /// </summary>
        public static string CustomType = "Постановление126нПриложение1CustomComments";

        public List<MatchedComment> Match(
            string parentOkpd,
            List<DecreeCommentData> comments)
        {
            // Null comments or an empty parent code give an empty list, not null.
            if (comments is null || string.IsNullOrEmpty(parentOkpd))
            {
                return new List<MatchedComment>();
            }

            // Собираем комментарии из данных из таблиц DecreeComment2013 - финальный вариант
            var commentsFinal = comments
                .Where(x => x.CustomType == CustomType)
                .Where(x => x.Codes == null || x.Codes.Any(c => c.Code == parentOkpd))
                .ToList();

            // Null Codes makes a comment apply to any parent code. An empty Codes list matches
            // nothing, because Any is false.
            if (commentsFinal.Count == 0)
            {
                return new List<MatchedComment>();
            }

            // Делаем совпадения
            return commentsFinal
                .Select(x => Match(x))
                .Where(x => x != null)
                .ToList();
        }
        

        /// <summary>
        /// Формирует комментарий из данных
        /// </summary>
        private MatchedComment? Match(DecreeCommentData commentData)
        {
            // The resulting comment has no Code, SourceCode or plain Text; only TextHtml is
            // filled.
            var comment = commentData.DeserializeCustomData<Приказ126нПеречень1CommentsDataItem>();

            // Забираем текст комментария
            var comToAdd = new MatchedComment()
            {
                Comment = new DecreeComment()
                {
                    Type = DecreeCodeCommentType.Custom,
                    CustomType = CustomType,
                    TextHtml = comment.CommentHtml,
                }
            };

            return comToAdd;
        }
    }
}

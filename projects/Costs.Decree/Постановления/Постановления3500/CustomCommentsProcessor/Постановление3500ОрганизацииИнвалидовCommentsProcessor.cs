/*
 * Turns decree comments tagged with the Постановление3500CustomComments custom type into matched
 * custom comments, taking each one's HTML text from its deserialized data.
 */
namespace Costs.Decree.Постановления.Постановления3500.CustomCommentsProcessor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Models;

    public class Постановление3500ОрганизацииИнвалидовCommentsProcessor
    {
        public static string CustomType = "Постановление3500CustomComments";

        public List<MatchedComment> Match(List<DecreeCommentData> comments, DecreeKtruCheckResult checkResult)
        {
            // Only comments whose CustomType equals this processor's static value are handled, and
            // all others are skipped.
            var myComments = comments.Where(x => x.CustomType == CustomType).ToList();

            if (myComments.Count == 0)
            {
                return new List<MatchedComment>(0);
            }

            // Each selected comment yields one matched comment in input order, so two tagged
            // inputs give two outputs.
            return myComments.Select(x => Match(x)).Where(x => x != null).ToList();
        }

        private MatchedComment Match(DecreeCommentData commentData)
        {
            // The result carries only CommentHtml, as TextHtml, and is typed Custom with this
            // processor's custom type.
            var data = commentData.DeserializeCustomData<Постановление3500ОрганизацииИнвалидовCommentsDataItem>();

            var comment = new MatchedComment
            {
                Comment = new DecreeComment
                {
                    Type = DecreeCodeCommentType.Custom,
                    CustomType = CustomType,
                    TextHtml = data.CommentHtml
                }
            };

            return comment;
        }
    }
}

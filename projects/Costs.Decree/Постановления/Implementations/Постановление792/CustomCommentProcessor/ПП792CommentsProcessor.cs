/*
 * Supplies decree 792's comment rule: whatever comments, revision or matched codes arrive, it
 * answers with one fixed comment bound to the given ОКПД 2 code. That comment is typed Included
 * with CustomType "ПП792", and its plain and HTML texts hold the same sentence.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.Implementations.Постановление792.CustomCommentProcessor
{
    // Правило для 792 постановления, в котором требуется возвращать только основной комментарий
    internal class ПП792CommentsProcessor : ICustomCommentsProcessor
    {
        /// <summary>
        /// Only okpdCode is read. A null okpdCode throws NullReferenceException when its Code is
        /// copied into the comment.
        /// </summary>
        public List<MatchedComment> Match(List<DecreeCommentData> comment, DecreeRevisionInfoData rev, SourceCode okpdCode, IReadOnlyList<SourceCode> nkmiCodes, IReadOnlyList<MatchedCode> matchedCodes, bool isKtru)
        {
            return GetCommonComment(okpdCode);
        }

        private List<MatchedComment> GetCommonComment(SourceCode okpdCode)
        {
            var comment1 = new MatchedComment
            {
                Comment = new DecreeComment
                {
                    Type = DecreeCodeCommentType.Included,
                    Code = new DecreeCode
                    {
                        Code = okpdCode.Code,
                    },
                    CustomType = "ПП792",
                    Text = "При определении товаров, подлежащих обязательной маркировке средствами идентификации необходимо руководствоваться одновременно кодом ОКПД 2 и кодом ТН ВЭД ЕАЭС, за исключением случаев, указанных в примечании к соответствующим товарным позициям",
                    TextHtml = "При определении товаров, подлежащих обязательной маркировке средствами идентификации необходимо руководствоваться одновременно кодом ОКПД 2 и кодом ТН ВЭД ЕАЭС, за исключением случаев, указанных в примечании к соответствующим товарным позициям"
                },
                SourceCode = okpdCode
            };

            // A new list is built on every call, so a caller can change it without affecting later
            // results.
            return new List<MatchedComment>{comment1};
        }
    }
}

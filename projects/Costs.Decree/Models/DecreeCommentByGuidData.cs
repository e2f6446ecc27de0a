/*
 * A revision comment addressed by Guid. Its text is stored either as one string or as an array of
 * pieces, and it can be read as plain or HTML text.
 */
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public class DecreeCommentByGuidData
    {
        public System.Guid Guid { get; set; }
        public DecreeCodeCommentType Type { get; set; }
        public DecreeCodeCommentDisplayStyleType DisplayStyle { get; set; }
        public DecreeCodeCommentDisplayPlacingType Placing { get; set; }
        public string TextPlain { get; set; }
        public IReadOnlyList<string> TextArr { get; set; }
        public string TextHtmlPlain { get; set; }
        public IReadOnlyList<string> TextHtmlArr { get; set; }

        /// <summary>
        /// TextPlain wins; otherwise the pieces are joined with no separator. Returns null when
        /// both are null.
        /// </summary>
        public string GetText()
        {
            return TextPlain != null ? TextPlain : TextArr == null ? null : string.Join("", TextArr);
        }

        public string GetTextHtml()
        {
            // Priority order is HTML string, then HTML pieces, then plain pieces. For example,
            // TextArr ["a","b"] with no HTML gives "a<br>b". GetText is reached only when both
            // arrays are null, which yields TextPlain.
            return TextHtmlPlain ??
                   (TextHtmlArr == null
                       ? (TextArr == null ? GetText() : string.Join("<br>", TextArr))
                       : string.Join("", TextHtmlArr));
        }
    }
}

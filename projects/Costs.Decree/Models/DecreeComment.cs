/*
 * A comment resolved for one decree code and an optional NKMI code. It carries plain and HTML
 * text, display settings and untyped custom data. DecreeCommentData.Map fills it.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Costs.Decree.Models
{
    public class DecreeComment
    {
        /// <summary>
        /// Map does not set this, so every mapped comment gets its own new Guid. Map also leaves
        /// the tooltip texts null.
        /// </summary>
        public Guid CommentGuid { get; set; } = Guid.NewGuid();
        public DecreeCode Code { get; set; }
        public string NkmiCode { get; set; }
        public DecreeCodeCommentType Type { get; set; }
        public string CustomType { get; set; }
        public JToken CustomData { get; set; }
        public DecreeCodeCommentDisplayStyleType DisplayStyle { get; set; }
        public DecreeCodeCommentDisplayPlacingType Placing { get; set; }
        public string Text { get; set; }
        public string TextHtml { get; set; }
        public string TooltipText { get; set; }
        public string TooltipTextHtml { get; set; }
    }
}

/*
 * Stored comment definition tied to a list of decree codes and NKMI codes. It resolves its text
 * the same way DecreeCommentByGuidData does, and Map turns it into a DecreeComment for one code.
 * Custom data stays a raw JToken until DeserializeCustomData converts it and caches the result.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Costs.Decree.Models
{
    [DebuggerDisplay("{Text}")]
    public class DecreeCommentData : IDecreeCommentData
    {
        /// <summary>
        /// Holds the last DeserializeCustomData result; it is not serialized because it is private.
        /// </summary>
        private object customDataDeserialized { get; set; }
        public IReadOnlyList<DecreeCode> Codes { get; set; } = new List<DecreeCode>(0);
        public IReadOnlyList<string> NkmiCodes { get; set; } = new List<string>(0);
        public string Name { get; set; }
        public string Description { get; set; }
        public DecreeCodeCommentType Type { get; set; }
        public string CustomType { get; set; }
        public JToken CustomData { get; set; }
        public DecreeCodeCommentDisplayStyleType DisplayStyle { get; set; }
        public DecreeCodeCommentDisplayPlacingType Placing { get; set; }
        public string TextPlain { get; set; }
        public IReadOnlyList<string> TextArr { get; set; }
        /// <summary>
        /// Computed on each read and excluded from JSON, so only TextPlain and TextArr are
        /// persisted.
        /// </summary>
        [JsonIgnore] public string Text => TextPlain != null ? TextPlain : TextArr == null ? null : string.Join("", TextArr);
        public string TextHtmlPlain { get; set; }
        public IReadOnlyList<string> TextHtmlArr { get; set; }

        /// <summary>
        /// Falls back to plain pieces joined with "&lt;br&gt;", and only then to Text; also
        /// computed and not serialized.
        /// </summary>
        [JsonIgnore]
        public string TextHtml => TextHtmlPlain ??
                                  (TextHtmlArr == null
                                      ? (TextArr == null ? Text : string.Join("<br>", TextArr))
                                      : string.Join("", TextHtmlArr));

        /// <summary>
        /// Index form of Map: nkmiCodeId of -1 means no NKMI code. Any other value, and codeId,
        /// must be valid indexes into NkmiCodes and Codes.
        /// </summary>
        public DecreeComment Map(int codeId, int nkmiCodeId)
        {
            return Map(Codes[codeId], nkmiCodeId == -1
                ? null
                : NkmiCodes[nkmiCodeId]);
        }

        /// <summary>
        /// Text and TextHtml are evaluated now, while CustomData is shared by reference with the
        /// new comment.
        /// </summary>
        public DecreeComment Map(DecreeCode code, string nkmiCode)
        {
            return new DecreeComment
            {
                Code = code,
                NkmiCode = nkmiCode,
                Text = Text,
                CustomType = CustomType,
                CustomData = CustomData,
                DisplayStyle = DisplayStyle,
                Placing = Placing,
                TextHtml = TextHtml,
                Type = Type
            };
        }

        /// <summary>
        /// The cache holds one type at a time. Calls for A, then B, then A deserialize three times.
        /// A null result is recomputed on every call. CustomData must be set.
        /// </summary>
        public T DeserializeCustomData<T>()
            where T : class
        {
            if (customDataDeserialized == null || !(customDataDeserialized is T))
            {
                customDataDeserialized = CustomData.ToObject<T>();
            }

            return customDataDeserialized as T;
        }
    }
}

/*
 * Stored decree revision. It holds its validity window, the codes it includes, its comments in two
 * forms, message texts and raw custom data. Map keeps only the identity, the dates and the texts
 * for DecreeRevisionInfo; codes and comments are read from this type directly. DecreeInfoData.Map
 * also reads Comments and To to pick the latest revision.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Costs.Decree.Models
{
    public class DecreeRevisionInfoData
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Okpd2DictionaryType Okpd2DictionaryType { get; set; }
        /// <summary>
        /// Each entry is mapped separately through DecreeCodeData.Map.
        /// </summary>
        public IReadOnlyList<DecreeCodeData> IncludedCodes { get; set; } = new List<DecreeCodeData>(0);
        public TextValues Text { get; set; }
        public DecreeAdditionalComments AdditionalComments { get; set; }
        /// <summary>
        /// Comments addressed by Guid, matching the CommentsGuids held on codes.
        /// </summary>
        public IReadOnlyList<DecreeCommentByGuidData> CommentsByGuids { get; set; } = Array.Empty<DecreeCommentByGuidData>();
        /// <summary>
        /// This list becomes DecreeInfo's latest-revision comments when this revision is chosen.
        /// </summary>
        public IReadOnlyList<DecreeCommentData> Comments { get; set; } = new List<DecreeCommentData>(0);

        /// <summary>
        /// Excluded from JSON, so it is never loaded from or written to serialized data, and it
        /// keeps its empty default unless code assigns it.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyList<DecreeCommentData> AllComments { get; set; } = new List<DecreeCommentData>();
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
        public bool IgnoreChildSignOnFilteringClassifiers { get; set; }

        /// <summary>
        /// Left as raw JSON; Map does not carry it.
        /// </summary>
        public JToken CustomData { get; set; }

        /// <summary>
        /// Groups the revision's message strings so that one null object disables them all.
        /// </summary>
        public class TextValues
        {
            public string CustomNoNewFeaturesText { get; set; }
            public string CustomNoNewFeaturesHtml { get; set; }
            public string UnderDecreeByOkpd2Text { get; set; }
            public string UnderDecreeByNkmiText { get; set; }
            public string UnderDecreeByOkpd2AndNkmiText { get; set; }
            public string MatchedOnlyOkpdText { get; set; }
            public string MatchedOnlyNkmiText { get; set; }
            public string MatchedAnyText { get; set; }
        }

        /// <summary>
        /// Each text uses ?. so a null Text gives null strings instead of throwing. IncludedCodes,
        /// comments, AdditionalComments, CustomData and the classifier flag are not carried over.
        /// </summary>
        public DecreeRevisionInfo Map()
        {
            return new DecreeRevisionInfo
            {
                Description = Description,
                From = From,
                Guid = Guid,
                Name = Name,
                Okpd2DictionaryType = Okpd2DictionaryType,
                To = To,
                CustomNoNewFeaturesHtml = Text?.CustomNoNewFeaturesHtml,
                CustomNoNewFeaturesText = Text?.CustomNoNewFeaturesText,
                UnderDecreeByNkmiText = Text?.UnderDecreeByNkmiText,
                UnderDecreeByOkpd2AndNkmiText = Text?.UnderDecreeByOkpd2AndNkmiText,
                UnderDecreeByOkpd2Text = Text?.UnderDecreeByOkpd2Text,
                MatchedOnlyNkmiText = Text?.MatchedOnlyNkmiText,
                MatchedOnlyOkpdText = Text?.MatchedOnlyOkpdText,
                MatchedAnyText = Text?.MatchedAnyText,
            };
        }
    }
}

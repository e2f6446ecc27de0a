/*
 * Flattened revision view produced by DecreeRevisionInfoData.Map. The message texts are lifted
 * from the nested TextValues, so they are all null when the source had no Text.
 */
using System;

namespace Costs.Decree.Models
{
    public class DecreeRevisionInfo
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Okpd2DictionaryType Okpd2DictionaryType { get; set; }
        /// <summary>
        /// Either bound may be null, meaning the revision is open on that side.
        /// </summary>
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
        public string CustomNoNewFeaturesText { get; set; }
        public string CustomNoNewFeaturesHtml { get; set; }
        public string UnderDecreeByOkpd2Text { get; set; }
        public string UnderDecreeByNkmiText { get; set; }
        public string UnderDecreeByOkpd2AndNkmiText { get; set; }
        public string MatchedOnlyOkpdText { get; set; }
        public string MatchedOnlyNkmiText { get; set; }
        public string MatchedAnyText { get; set; }
    }
}

/*
 * Plain data holders for a note. Pp719Note10 joins its table rows with one shared legal text
 * block. Each row carries OKPD2 codes, a product name, the current requirement, transitional
 * provisions and notes. None of these classes has any logic.
 */
using System.Collections.Generic;

namespace Costs.Decree
{
    public sealed class Pp719Note10Row
    {
        /// <summary>
        /// One row can list several codes.
        /// </summary>
        public IReadOnlyList<string> Okpd2Codes { get; set; }

        public string ProductName { get; set; }

        public string CurrentRequirement { get; set; }

        public string TransitionalProvisions { get; set; }

        public string Notes { get; set; }
    }

    public sealed class Pp719Note10CommonLegalText
    {
        public string NoteLabel { get; set; }

        public string ApplicabilityCaption { get; set; }

        /// <summary>
        /// Holds the groups the note applies to; its caption is kept separately.
        /// </summary>
        public IReadOnlyList<string> ApplicabilityGroups { get; set; }

        public string SourceCaption { get; set; }

        public string RequirementsCaption { get; set; }

        public string Text { get; set; }
    }

    public sealed class Pp719Note10
    {
        public IReadOnlyList<Pp719Note10Row> Rows { get; set; }

        public Pp719Note10CommonLegalText CommonLegalText { get; set; }
    }
}

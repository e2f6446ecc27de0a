/*
 * Custom data for one Перечень1 entry: a text that applies to each listed code.
 */
using Costs.Decree.Models;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models
{
    public class П102Перечень1CommentsDataItem
    {
        public List<DecreeCodeData> Codes { get; set; }

        public string Text { get; set; }
    }
}

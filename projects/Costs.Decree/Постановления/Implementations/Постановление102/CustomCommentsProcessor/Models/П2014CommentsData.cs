/*
 * Custom data for a П2014 or П2013 comment: a name and an optional percentage for each year.
 */
namespace Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor.Models
{
    public class П2014CommentsData
    {
        public string? Name { get; set; }


        public decimal? Year2021 { get; set; }
        public decimal? Year2022 { get; set; }
        public decimal? Year2023 { get; set; }
    }
}

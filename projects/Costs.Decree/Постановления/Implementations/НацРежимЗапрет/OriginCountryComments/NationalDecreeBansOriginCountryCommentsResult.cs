/*
 * Carries the origin-country comment text from the check, split into three nullable country-group
 * sections.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments
{
    public class NationalDecreeBansOriginCountryCommentsResult
    {
        public string? ForRussiaSection { get; set; }
        public string? ForEaesExceptRussiaSection { get; set; }
        public string? ForOtherCountriesSection { get; set; }
    }
}

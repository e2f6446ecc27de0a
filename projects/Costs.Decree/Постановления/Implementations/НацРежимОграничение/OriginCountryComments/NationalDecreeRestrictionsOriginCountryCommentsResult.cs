/*
 * Five optional section texts for origin-country comments. The check treats two instances as the
 * same block only when all five strings are equal, including nulls.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments
{
    public class NationalDecreeRestrictionsOriginCountryCommentsResult
    {
        public string ForRussiaWithRegistrySection { get; set; }

        public string ForRussiaWithoutRegistrySection { get; set; }

        public string ForEaesExceptRussiaSection { get; set; }

        public string ForOtherCountriesSection { get; set; }

        public string ForAllCountriesSection { get; set; }
    }
}

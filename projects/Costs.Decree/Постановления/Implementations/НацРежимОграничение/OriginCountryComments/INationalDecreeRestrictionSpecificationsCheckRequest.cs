/*
 * Read-only contract for a check request: whether all specifications are selected, plus a comment
 * string.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments
{
    public interface INationalDecreeRestrictionSpecificationsCheckRequest
    {
        bool AllSpecificationSelected { get; }
        string SpecificationComment { get; }
    }
}

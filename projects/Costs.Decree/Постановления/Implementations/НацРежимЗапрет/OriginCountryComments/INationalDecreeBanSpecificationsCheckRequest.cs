/*
 * Request shape for a ban specifications check: a flag saying whether all specifications are
 * selected, and an accompanying comment.
 */
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;

namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments
{
    public interface INationalDecreeBanSpecificationsCheckRequest
    {
        bool AllSpecificationSelected { get; }
        string SpecificationComment { get; }
    }
}

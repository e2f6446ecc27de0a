/*
 * Carries one contract's RegNum together with a single Guid string.
 */
namespace Costs.ClientApi
{
    public class Contract223Ids
    {
        public string RegNum { get; set; }
        public string Guid { get; set; }
    }
}

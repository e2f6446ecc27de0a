/*
 * Value type, so assignments copy it: a RegNum with an integer Version.
 */
namespace Costs.ClientApi
{
    public struct PurchasePlan223RegNumAndVersion
    {
        public string RegNum { get; set; }
        public int Version { get; set; }
    }
}

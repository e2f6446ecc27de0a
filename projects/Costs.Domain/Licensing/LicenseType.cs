/*
 * Main license kind, stored by name in the key's XML; no member equals zero.
 */
namespace Costs.Licensing
{
    public enum LicenseType
    {
        Trial = 1,
        Standard = 2
    }
}

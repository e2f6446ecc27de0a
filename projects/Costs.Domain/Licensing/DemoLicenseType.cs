/*
 * License sub-kind; Unknown is assigned when the key's XML omits it.
 */
namespace Costs.Licensing
{
    public enum DemoLicenseType
    {
        Unknown = 0,
        Demo = 1,
        Paid = 2,
        Internal = 3
    }
}

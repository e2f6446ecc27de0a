/*
 * Scope stored in the key's zakon attribute; All differs from an absent value, which reads as
 * null.
 */
namespace Costs.Licensing
{
    public enum LicenseZakon
    {
        All = 0,
        FZ44 = 1,
        FZ223 = 2
    }
}

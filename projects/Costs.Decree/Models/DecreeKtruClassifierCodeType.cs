/*
 * Classifier code kinds. Unknown comes first, so it is the default value.
 */
namespace Costs.Decree.Models
{
    public enum DecreeKtruClassifierCodeType
    {
        Unknown,
        Nkmi,
        Okpd2,
    }
}

/*
 * Calculation kinds stored as a byte. None is 255, apart from values 0–4.
 */
namespace Costs.CompatibilityOkpd2.Models
{
    public enum CalculationType : byte
    {
        NmckAnalyze = 0,
        NmckMed = 1,
        NmckDrugs = 2,
        NmckPvc = 3,
        NmckGuard = 4,
        None = 255
    }
}

/*
 * Assembly-internal contract whose Generate returns a string.
 */
namespace Costs.Presentation.ПланГрафикExport
{
    interface IПпгExternalNumberGenerator
    {
        string Generate();
    }
}

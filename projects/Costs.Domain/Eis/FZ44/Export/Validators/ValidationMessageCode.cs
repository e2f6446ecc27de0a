/*
 * Enumeration of validation message codes; zero means not specified.
 */
namespace Costs.Eis.FZ44.Export.Validators
{
    public enum ValidationMessageCode
    {
        NotSpecified = 0,
    }
}

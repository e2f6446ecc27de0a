/*
 * Lists the contexts in which validation runs, with Unknown as default.
 */
namespace Costs.Domain
{
    public enum ValidationPurpose
    {
        Unknown = 0,
        ExportToEis = 1,
        FormValidation = 2,
    }
}

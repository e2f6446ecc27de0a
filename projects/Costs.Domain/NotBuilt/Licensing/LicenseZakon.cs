/*
 * Lists license scopes All, FZ44 and FZ223; All is the zero default.
 */
namespace Costs.Licensing;

public enum LicenseZakon
{
    All,
    FZ44,
    FZ223,
}

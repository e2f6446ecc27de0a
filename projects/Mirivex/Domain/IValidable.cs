using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    /// <summary>
    /// Object that checks its own state and reports errors and warnings.
    /// </summary>
    public interface IValidable
    {
        ValidationResult Validate();
    }
}

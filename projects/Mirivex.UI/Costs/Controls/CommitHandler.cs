/*
 * Delegate that takes a model plus ignoreWarnings and dryRun flags and returns a ValidationResult;
 * each handler decides what the flags mean.
 */
using Mirivex.Clr.Standard;

namespace Costs.Controls
{
    public delegate ValidationResult CommitHandler<T>(T model, bool ignoreWarnings, bool dryRun);
}

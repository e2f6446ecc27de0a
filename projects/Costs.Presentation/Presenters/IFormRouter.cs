/*
 * Declares an attempt to open a form for the given entity arguments.
 */
using JetBrains.Annotations;

namespace Costs.Presentation.Presenters
{
    public interface IFormRouter
    {
        bool TryOpen([NotNull] EntityOpenArgs entityOpenArgs);
    }
}

/*
 * Three input kinds for a preference control value: none, integer or string.
 */
using Costs.Domain;

namespace Costs.Presentation.View.Controls
{
    public enum ПреференцияControlValueInput
    {
        None,
        Integer,
        String
    }
}

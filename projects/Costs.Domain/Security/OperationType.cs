/*
 * Values are implicit from 0 to 5, with Reader at 4 and ПланЗакупокEditor at 5, so reordering
 * changes stored numbers.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.Security
{
    public enum OperationType
    {
        ЗакупкаEditor,
        ЛимитEditor,
        СправочникиEditor,
        ПланГрафикEditor,
        Reader,
        ПланЗакупокEditor
    }
}

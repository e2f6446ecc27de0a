/*
 * Editor view contract for one position, adding SetНомер to show its number.
 */
using Mirivex.UICommon;


namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    public interface IПозицияПланаЗакупок223EditView : IEditorView, IПозицияПланаЗакупок223MappingView
    {
        void SetНомер(int номер);
    }
}

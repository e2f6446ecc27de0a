using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    /// <summary>
    /// Specification editor of a 223 plan position; the mapping view supplies the bound fields.
    /// </summary>
    public interface IСпецификацияПозицииПланаЗакупок223EditView : IEditorView, IСпецификацияПозицииПланаЗакупок223MappingView
    {
    }
}

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Выбор источника финансирования из дерева справочника (ИсточникФинансированияDataSource fills it).
    /// </summary>
    public class ИсточникФинансированияLookupControl : Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.ИсточникФинансирования>
    {
    }
}

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Выбор категории расходов из дерева справочника (the edit views' designers set CanSelectParents).
    /// </summary>
    public class КатегорияРасходовLookupControl : Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.Справочники.КатегорияРасходов>
    {
    }
}

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Tree lookup of expenditure categories (the categories reference book is a tree).
    /// </summary>
    public class КатегорияРасходовLookupControl : Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.Справочники.КатегорияРасходов>
    {
    }
}

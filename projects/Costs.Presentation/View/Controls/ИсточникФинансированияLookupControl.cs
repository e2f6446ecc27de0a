namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Tree lookup of financing sources.
    /// </summary>
    public class ИсточникФинансированияLookupControl : Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.ИсточникФинансирования>
    {
    }
}

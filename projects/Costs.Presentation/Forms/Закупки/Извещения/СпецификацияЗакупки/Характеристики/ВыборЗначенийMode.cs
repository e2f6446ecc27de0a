// ReSharper disable once CheckNamespace
namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    /// <summary>
    /// Picks how values are chosen: a combo box or a grid.
    /// </summary>
    public enum ВыборЗначенийMode
    {
        ComboBox,
        GridView
    }
}

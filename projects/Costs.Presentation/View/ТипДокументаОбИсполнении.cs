/*
 * Two execution document kinds, used as the nullable SelectedТипИсполнения of the entry view.
 */
namespace Costs.Presentation.View
{
    public enum ТипДокументаОбИсполнении
    {
        Поставка,
        Оплата,
    }
}

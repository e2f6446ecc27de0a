/*
 * A plain enum with three values, numbered 0 to 2 in declaration order.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты
{
    public enum ВидИзмененияЭтапов
    {
        Добавление,
        Изменение,
        Удаление
    }
}

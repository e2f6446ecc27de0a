/*
 * What follows a failed purchase: nothing, a new position, or the current one.
 */
namespace Costs.Domain.ПГ
{
    public enum ДействиеНесостоявшейсяЗакупки
    {
        Неприменимо,
        ВНовойПозиции,
        ВТекущейПозиции,
    }
}

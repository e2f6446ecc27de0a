/*
 * Declares a single method that returns an ИКЗ result; its Заказчик argument defaults to null.
 */
namespace Costs.Domain.ИКЗInfo
{
    public interface IСодержитИКЗ
    {
        РезультатФормированияИКЗ ИКЗ(Заказчик заказчик = null);
    }
}

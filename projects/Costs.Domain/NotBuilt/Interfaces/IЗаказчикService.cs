/*
 * Adds an Exist check that returns a bool to the generic Заказчик entity operations.
 */
namespace Costs.Domain.Interfaces
{
    public interface IЗаказчикService : IEntityService<Заказчик>
    {
        bool Exist();
    }
}

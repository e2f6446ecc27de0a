/*
 * Adds a GetAll filtered by Заказчик and an optional nullable год to the generic ЛимитРасходов
 * entity access.
 */
using Costs.Domain;
using Costs.Domain.Лимиты;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IЛимитРасходовService : IEntityService<ЛимитРасходов>
        , IEntityDictionaryService<ЛимитРасходов>
    {
        IList<ЛимитРасходов> GetAll(Заказчик заказчик, int? год);
    }
}

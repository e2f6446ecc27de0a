/*
 * Returns АналитикаПоОплатамRecordDto rows for a Заказчик, which may be null, and an optional
 * year.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using JetBrains.Annotations;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IАналитикаПоОплатамRemoteService
    {
        IList<АналитикаПоОплатамRecordDto> GetAll([CanBeNull] Заказчик заказчик, int? год);
    }
}

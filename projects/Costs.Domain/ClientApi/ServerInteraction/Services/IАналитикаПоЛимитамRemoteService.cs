/*
 * Returns АналитикаЭкономияRecordDto rows for a Заказчик, which may be null, and an optional year.
 */
using System.Collections.Generic;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.Domain;
using JetBrains.Annotations;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IАналитикаПоЛимитамRemoteService
    {
        IList<АналитикаЭкономияRecordDto> GetAll([CanBeNull] Заказчик заказчик, int? год);
    }
}

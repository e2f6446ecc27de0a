/*
 * Registers working places, updates the last connection time by GUID, and counts places,
 * optionally from a given date.
 */
using System;
using Costs.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IWorkingPlaceRemoteService
    {
        void RegisterNewPlace(WorkingPlace wp);
        void UpdateLastConnectionDateTime(Guid guid);
        int GetWorkingPlacesCount(DateTime? fromDate = null);
    }
}

/*
 * An event that carries one NmckDrugsStoreModel in a settable property, which is null until
 * assigned.
 */
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Presentation.Controls.Models;
using Mirivex.Domain;

namespace Costs.Presentation.Events
{
    public class СоздатьЗакупкуИзНмцкЛп : IEvent
    {
        public NmckDrugsStoreModel Model { get; set; }
    }
}

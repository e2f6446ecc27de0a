/*
 * An event that carries one NmckStoreModel in a settable property, which is null until assigned.
 */
using Costs.Presentation.Controls.Models;
using Mirivex.Domain;

namespace Costs.Presentation.Events
{
    public class СоздатьЗакупкуИзНмцкАР : IEvent
    {
        public NmckStoreModel Model { get; set; }
    }
}

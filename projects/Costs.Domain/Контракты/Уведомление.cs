/*
 * The base notification: a key date and a NotificationType. ToString returns the type's
 * description through GetDescription.
 */
using System;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Контракты
{
    public class Уведомление
    {
        public DateTime KeyDate { get; set; }
        public NotificationType NotificationType { get; set; }

        public override string ToString()
        {
            return this.NotificationType.GetDescription();
        }
    }
}

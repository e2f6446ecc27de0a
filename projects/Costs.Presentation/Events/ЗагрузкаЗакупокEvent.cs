/*
 * An event with a single public integer field, ЗаказчикId, which is zero until assigned.
 */
using System;
using Mirivex.Domain;

namespace Costs.Presentation.Events
{
    public class ЗагрузкаЗакупокEvent : IEvent
    {
        public Int32 ЗаказчикId;
    }
}

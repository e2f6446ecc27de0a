/*
 * An event that carries a list of integer ids; the list starts empty, so callers can add to it
 * directly.
 */
using System;
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Presentation.Events
{
    public class КонтрактChangedEvent : IEvent
    {
        public List<Int32> КонтрактIds = new List<Int32>();
    }
}

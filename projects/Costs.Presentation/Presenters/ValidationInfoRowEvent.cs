/*
 * Serializable bus event that carries one ValidationInfoRow in its settable Row property.
 */
using System;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters
{   [Serializable]
    public class ValidationInfoRowEvent  : IBusEvent
    {
        public ValidationInfoRow Row { get; set; }
    }
}

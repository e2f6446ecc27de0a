/*
 * Versioned entity describing a drug NMCK calculation: a name plus its collection of calculation
 * rows.
 */
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public interface IРасчетНМЦКДляЛекарства : IEntity, IVersionedEntity
    {
        string Название { get; set; }

        ICollection<СтрокаРасчетаНМЦКДляЛекарств> Строки { get; set; }
    }
}

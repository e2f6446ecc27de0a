/*
 * A contract specification: a regular specification plus the list of countries producing its
 * goods.
 */
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IСпецификацияКонтрактаДляПостановлений:IСпецификацияДляПостановлений
    {
        List<IСтранаПроизводителяТовараДляПостановлений> СтраныПроизводителяТовара { get; }
    }
}

/*
 * Merges a list of XDocument items into an existing Закупка.
 */
using Costs.Domain.Закупки;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    public interface IИсполнения223Merger
    {
        void Merge(Закупка закупка, List<XDocument> current);
    }
}

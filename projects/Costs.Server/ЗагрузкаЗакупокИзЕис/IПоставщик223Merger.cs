/*
 * Merges one contract XDocument into an existing Закупка.
 */
using Costs.Domain.Закупки;
using System.Xml.Linq;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    public interface IПоставщик223Merger
    {
        void Merge(Закупка закупка, XDocument контракт);
    }
}

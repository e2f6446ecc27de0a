/*
 * Declares creating a notice XmlDocument from ОтправкаЗакупкиInfo purchase data.
 */
using System.Xml;
using Costs.Domain.Закупки;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения
{
    public interface IИзвещениеXmlGenerator
    {
        XmlDocument Create(ОтправкаЗакупкиInfo закупка);
    }
}

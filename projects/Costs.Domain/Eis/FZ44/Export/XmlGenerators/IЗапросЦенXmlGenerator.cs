/*
 * Declares building an XmlDocument from ОтправкаЗапросаЦенInfo request data.
 */
using System.Xml;
using Costs.Domain.Закупки;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public interface IЗапросЦенXmlGenerator
    {
        XmlDocument Generate(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo);
    }
}

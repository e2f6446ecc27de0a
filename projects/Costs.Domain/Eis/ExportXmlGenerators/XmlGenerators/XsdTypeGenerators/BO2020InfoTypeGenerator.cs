using System;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// BO2020InfoType (ЭИС "Тип: «Информация о бюджетном обязательстве»")
    /// </summary>
    internal static class BO2020InfoTypeGenerator
    {
        /// <summary>
        /// Writes the budget obligation date and number in the order of the scheme class. Without
        /// a number nothing is written, since the element is meaningless without it.
        /// </summary>
        public static void BO2020InfoType(this XmlConstructor constructor, string elementName, string номерБО, DateTime? датаБО)
        {
            if (string.IsNullOrWhiteSpace(номерБО))
            {
                return;
            }

            using (constructor.AutoTag(elementName))
            {
                constructor.Date("BODate", датаБО);
                constructor.NodeValue("BONumber", номерБО);
            }
        }
    }
}

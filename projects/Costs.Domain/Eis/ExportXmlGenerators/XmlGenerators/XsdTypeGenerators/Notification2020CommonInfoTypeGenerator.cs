/*
 * Writes the common-info part of a 2020 notification for a purchase. The fields come in a fixed
 * order: purchase number, planned publication date, defense-order flag, placing way, electronic
 * platform and article 15 features. defaultNamespace is passed to the calls that take a namespace.
 */
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// EPtypes Notification2020CommonInfoType/common/1
    /// </summary>
    internal class Notification2020CommonInfoTypeGenerator
    {
        private readonly XmlConstructor xmlConstructor;

        private const string defaultNamespace = "http://zakupki.gov.ru/oos/EPtypes/1";

        public Notification2020CommonInfoTypeGenerator(XmlConstructor xmlConstructor)
        {
            this.xmlConstructor = xmlConstructor;
        }

        /// <summary>
        /// placingWayCode is optional and is passed unchanged to the placing-way helper; leaving it
        /// null lets the helper decide.
        /// </summary>
        public void Generate(Закупка закупка, string placingWayCode = null)
        {
            NotificationXmlGeneratorHelper.PurchaseNumber(xmlConstructor, закупка, defaultNamespace);

            xmlConstructor.Date("plannedPublishDate", закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации, defaultNamespace);

            NotificationXmlGeneratorHelper.IsGOZ(xmlConstructor, закупка, defaultNamespace);

            NotificationXmlGeneratorHelper.PlacingWay(xmlConstructor, закупка.СпособЗакупки, placingWayCode);

            NotificationXmlGeneratorHelper.ETP(xmlConstructor, закупка.ExplicitSpecifiedПланированиеЗакупки.ЭлектронноТорговаяПлощадка);

            // The article 15 value is mapped to its EIS code and written through NotEmpty.
            xmlConstructor
                .NotEmpty
                .NodeValue("article15FeaturesInfo", закупка.ExplicitSpecifiedПланированиеЗакупки.Статья15.MapEisCode());
        }
    }
}

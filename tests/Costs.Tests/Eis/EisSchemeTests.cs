/*
 * Round-trips 44-FZ EIS notices through the generated schema classes with one shared
 * XmlSerializer. The import tests read an embedded sample notice and check the fields and helper
 * accessors on the result. The export test builds a notice in memory, serializes it and reads the
 * XML back with LINQ to XML to check element names, namespaces and text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Costs.Eis.Scheme.Fz44;
using Xunit;

namespace Costs.Tests.Eis
{
    public class EisSchemeTests
    {
        static readonly XNamespace Export = "http://zakupki.gov.ru/oos/export/1";
        static readonly XNamespace Oos = "http://zakupki.gov.ru/oos/types/1";
        /// <summary>
        /// Built once and shared, since constructing an XmlSerializer for a large type graph is
        /// costly.
        /// </summary>
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(export));

        static string Sample(string name)
        {
            // The resource name is the prefix plus the file name; an unknown name yields a null
            // stream, and the StreamReader constructor then throws.
            using (var stream = typeof(EisSchemeTests).Assembly.GetManifestResourceStream("Eis.Samples." + name))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void Import_NoticeZK_ReadsResponsibleAndCustomerRequirements()
        {
            export doc;
            using (var reader = new StringReader(Sample("fcsNotificationZK.xml")))
                doc = (export)Serializer.Deserialize(reader);

            var notice = Assert.IsType<zfcs_notificationZKType>(Assert.Single(doc.Items));
            // Items and ItemsElementName are parallel arrays: the second records which element
            // each item was read from.
            Assert.Equal(ItemsChoiceType36.fcsNotificationZK, doc.ItemsElementName.Single());
            Assert.Equal("0373200001221000017", notice.purchaseNumber);
            Assert.Equal(schemeVersionType.Item8_3, notice.schemeVersion);
            // Compared in UTC so the check holds in any local time zone.
            Assert.Equal(new DateTime(2021, 3, 1, 7, 15, 0, DateTimeKind.Utc), notice.docPublishDate.ToUniversalTime());

            // the notice's own shortcuts over the responsible organisation
            Assert.Equal("03732000012", notice.regNum);
            Assert.Equal("7701000017", notice.Inn);
            Assert.Equal("770101001", notice.Kpp);
            Assert.Equal(zfcs_responsibleRoleType.CU, notice.responsibleRole);

            Assert.Equal(new[] { "03732000012", "03732000099" }, notice.CustomerRegnums.ToArray());
            var requirement = notice.lot.GetCustomerRequirement("03732000099");
            // GetCustomerRequirement finds the requirement by customer registration number and
            // returns a base type, hence the cast; maxPrice is a string, so it is compared as
            // written.
            Assert.Equal("4000", ((zfcs_lotZKTypeCustomerRequirement)requirement).maxPrice);
        }

        [Fact]
        public void Import_UnknownSchemeVersion_IsRefused()
        {
            var xml = Sample("fcsNotificationZK.xml").Replace("schemeVersion=\"8.3\"", "schemeVersion=\"8.3.1\"");
            // The scheme version maps to an enum with fixed values; a value outside them makes the
            // serializer throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Serializer.Deserialize(new StringReader(xml)));
        }

        [Fact]
        public void Export_NoticeZK_WritesEisElementsAndNamespaces()
        {
            var notice = new zfcs_notificationZKType
            {
                purchaseNumber = "0373200001221000018",
                schemeVersion = schemeVersionType.Item9_0,
                purchaseObjectInfo = "Оказание услуг по уборке",
                purchaseResponsible = new zfcs_purchaseNotificationTypePurchaseResponsible
                {
                    responsibleOrg = new zfcs_purchaseNotificationTypePurchaseResponsibleResponsibleOrg { regNum = "03732000012", INN = "7701000017" },
                    responsibleRole = zfcs_responsibleRoleType.CU,
                },
                lot = new zfcs_notificationZKTypeLot
                {
                    customerRequirements = new[]
                    {
                        new zfcs_lotZKTypeCustomerRequirement { customer = new zfcs_organizationRef { regNum = "03732000012" }, maxPrice = "990.10" },
                    },
                },
            };
            // Both arrays must match in length and order, or the serializer cannot tell which
            // element to write for each item.
            var doc = new export { Items = new object[] { notice }, ItemsElementName = new[] { ItemsChoiceType36.fcsNotificationZK } };

            var sb = new StringBuilder();
            using (var writer = new StringWriter(sb))
                Serializer.Serialize(writer, doc);
            var x = XDocument.Parse(sb.ToString());

            var n = x.Root.Element(Export + "fcsNotificationZK");
            // Item9_0 is written as the text "9.0" in an attribute with no namespace, while the
            // child elements use the types namespace.
            Assert.Equal("9.0", (string)n.Attribute("schemeVersion"));
            Assert.Equal("0373200001221000018", (string)n.Element(Oos + "purchaseNumber"));
            var responsible = n.Element(Oos + "purchaseResponsible");
            Assert.Equal("03732000012", (string)responsible.Element(Oos + "responsibleOrg").Element(Oos + "regNum"));
            Assert.Equal("CU", (string)responsible.Element(Oos + "responsibleRole"));
            var requirement = n.Element(Oos + "lot").Element(Oos + "customerRequirements").Element(Oos + "customerRequirement");
            // maxPrice is written exactly as the string set above, trailing zero included.
            Assert.Equal("990.10", (string)requirement.Element(Oos + "maxPrice"));
            Assert.Equal("03732000012", (string)requirement.Element(Oos + "customer").Element(Oos + "regNum"));
        }
    }
}

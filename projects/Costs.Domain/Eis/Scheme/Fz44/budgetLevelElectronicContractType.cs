/*
 * Maps the budget level codes of an electronic contract to enum members, so XmlSerializer reads
 * and writes the register's numeric strings in the types namespace.
 */
namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>Budget level codes of an electronic contract; the register's code is the XmlEnum name.</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum budgetLevelElectronicContractType {
        /// <summary>
        /// Members are numbered from 0 by declaration order, not by their codes, so Item10 is 0 and
        /// Item20 is 8; convert through the XmlEnum name, never by casting the code number.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("10")] Item10,
        [System.Xml.Serialization.XmlEnumAttribute("11")] Item11,
        [System.Xml.Serialization.XmlEnumAttribute("12")] Item12,
        [System.Xml.Serialization.XmlEnumAttribute("13")] Item13,
        [System.Xml.Serialization.XmlEnumAttribute("14")] Item14,
        [System.Xml.Serialization.XmlEnumAttribute("15")] Item15,
        [System.Xml.Serialization.XmlEnumAttribute("16")] Item16,
        [System.Xml.Serialization.XmlEnumAttribute("17")] Item17,
        /// <summary>
        /// Codes skip from 17 to 20 here and from 30 to 41 below; a code not listed, such as 18,
        /// has no member, and XmlSerializer rejects it on reading.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("20")] Item20,
        [System.Xml.Serialization.XmlEnumAttribute("21")] Item21,
        [System.Xml.Serialization.XmlEnumAttribute("22")] Item22,
        [System.Xml.Serialization.XmlEnumAttribute("23")] Item23,
        [System.Xml.Serialization.XmlEnumAttribute("24")] Item24,
        [System.Xml.Serialization.XmlEnumAttribute("30")] Item30,
        [System.Xml.Serialization.XmlEnumAttribute("41")] Item41,
        [System.Xml.Serialization.XmlEnumAttribute("42")] Item42,
        [System.Xml.Serialization.XmlEnumAttribute("43")] Item43,
        [System.Xml.Serialization.XmlEnumAttribute("50")] Item50,
        [System.Xml.Serialization.XmlEnumAttribute("60")] Item60,
        [System.Xml.Serialization.XmlEnumAttribute("70")] Item70,
        [System.Xml.Serialization.XmlEnumAttribute("80")] Item80,
        [System.Xml.Serialization.XmlEnumAttribute("90")] Item90,
    }
}

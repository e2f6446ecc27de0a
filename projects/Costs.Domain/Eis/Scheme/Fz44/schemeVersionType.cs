namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum schemeVersionType {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.0")]
        Item1_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.1")]
        Item1_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.2")]
        Item1_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.3")]
        Item1_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.4")]
        Item1_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.5")]
        Item1_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.6")]
        Item1_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.7")]
        Item1_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.8")]
        Item1_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1.9")]
        Item1_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.0")]
        Item2_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.1")]
        Item2_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.2")]
        Item2_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.3")]
        Item2_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.4")]
        Item2_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.5")]
        Item2_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.6")]
        Item2_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.7")]
        Item2_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.8")]
        Item2_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.9")]
        Item2_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.0")]
        Item3_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.1")]
        Item3_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.2")]
        Item3_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.3")]
        Item3_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.4")]
        Item3_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.5")]
        Item3_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.6")]
        Item3_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.7")]
        Item3_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.8")]
        Item3_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.9")]
        Item3_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.0")]
        Item4_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.1")]
        Item4_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.2")]
        Item4_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.3")]
        Item4_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.4")]
        Item4_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.5")]
        Item4_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.6")]
        Item4_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.7")]
        Item4_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.8")]
        Item4_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.9")]
        Item4_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.0")]
        Item5_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.1")]
        Item5_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.2")]
        Item5_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.3")]
        Item5_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.4")]
        Item5_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.5")]
        Item5_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.6")]
        Item5_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.7")]
        Item5_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.8")]
        Item5_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.9")]
        Item5_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.0")]
        Item6_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.1")]
        Item6_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.2")]
        Item6_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.3")]
        Item6_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.4")]
        Item6_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.5")]
        Item6_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.6")]
        Item6_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.7")]
        Item6_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.8")]
        Item6_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6.9")]
        Item6_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.0")]
        Item7_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.1")]
        Item7_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.2")]
        Item7_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.3")]
        Item7_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.4")]
        Item7_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.5")]
        Item7_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.6")]
        Item7_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.7")]
        Item7_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.8")]
        Item7_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7.9")]
        Item7_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.0")]
        Item8_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.1")]
        Item8_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.2")]
        Item8_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.3")]
        Item8_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.4")]
        Item8_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.5")]
        Item8_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.6")]
        Item8_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.7")]
        Item8_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.8")]
        Item8_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.9")]
        Item8_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.0")]
        Item9_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.1")]
        Item9_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.2")]
        Item9_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.3")]
        Item9_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.4")]
        Item9_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.5")]
        Item9_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.6")]
        Item9_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.7")]
        Item9_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.8")]
        Item9_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9.9")]
        Item9_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.0")]
        Item10_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.1")]
        Item10_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.2")]
        Item10_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.3")]
        Item10_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.4")]
        Item10_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.5")]
        Item10_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.6")]
        Item10_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.7")]
        Item10_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.8")]
        Item10_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10.9")]
        Item10_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.0")]
        Item11_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.1")]
        Item11_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.2")]
        Item11_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.3")]
        Item11_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.4")]
        Item11_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.5")]
        Item11_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.6")]
        Item11_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.7")]
        Item11_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.8")]
        Item11_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11.9")]
        Item11_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.0")]
        Item12_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.1")]
        Item12_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.2")]
        Item12_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.3")]
        Item12_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.4")]
        Item12_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.5")]
        Item12_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.6")]
        Item12_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.7")]
        Item12_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.8")]
        Item12_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12.9")]
        Item12_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.0")]
        Item13_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.1")]
        Item13_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.2")]
        Item13_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.3")]
        Item13_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.4")]
        Item13_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.5")]
        Item13_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.6")]
        Item13_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.7")]
        Item13_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.8")]
        Item13_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13.9")]
        Item13_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.0")]
        Item14_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.1")]
        Item14_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.2")]
        Item14_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.3")]
        Item14_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.4")]
        Item14_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.5")]
        Item14_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.6")]
        Item14_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.7")]
        Item14_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.8")]
        Item14_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14.9")]
        Item14_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.0")]
        Item15_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.1")]
        Item15_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.2")]
        Item15_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.3")]
        Item15_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.4")]
        Item15_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.5")]
        Item15_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.6")]
        Item15_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.7")]
        Item15_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.8")]
        Item15_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15.9")]
        Item15_9,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.0")]
        Item16_0,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.1")]
        Item16_1,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.2")]
        Item16_2,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.3")]
        Item16_3,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.4")]
        Item16_4,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.5")]
        Item16_5,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.6")]
        Item16_6,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.7")]
        Item16_7,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.8")]
        Item16_8,
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16.9")]
        Item16_9,
    }
}

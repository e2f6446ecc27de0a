namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_participantStatusContract2015Type {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("50")]
        Item50,
        /// <remarks/>
        company,
        /// <remarks/>
        individual,
        /// <remarks/>
        individualEntrepreneur,
        /// <remarks/>
        non_governamentalOrganization,
        /// <remarks/>
        rightHolderOfObject,
        /// <remarks/>
        subjectOfPropertyRight,
        /// <remarks/>
        ООИ,
        /// <remarks/>
        ОрганизацияИнвалидов,
        /// <remarks/>
        С_Б_К,
        /// <remarks/>
        С_М_П,
        /// <remarks/>
        С_О_Н_О,
        /// <remarks/>
        С_У_И_С,
        /// <remarks/>
        СОНО,
        /// <remarks/>
        СубъектМалогоПредпринимательства,
        /// <remarks/>
        Учреждение,
    }
}

namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <summary>
    /// Bank support of a contract in the 2017 plan-schedule; the member names are the register's
    /// codes, which the codes map reads back by name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public enum zfcs_tenderPlan2017BankSupportContractType {
        NOT_REQUIRED,
        BANK_SUPPORT,
        TREASURE_SUPPORT,
    }
}

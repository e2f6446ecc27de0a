namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_complaintSubjectType {
        
        private object itemField;
        
        private ItemChoiceType54 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("EP", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("EPLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EPNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecialLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecialNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecial_refuseLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecial_refuseNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("EP_refuse", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("EP_refuseLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EP_refuseNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authQualifiedContractors", typeof(zfcs_complaintSubjectTypeAuthQualifiedContractors))]
        [System.Xml.Serialization.XmlElementAttribute("authority", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("authorityAgency", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("authorityAgencyNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authorityNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authorityQualifiedContractors", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("commission44", typeof(zfcs_complaintSubjectTypeCommission44))]
        [System.Xml.Serialization.XmlElementAttribute("commission94", typeof(zfcs_complaintSubjectTypeCommission94))]
        [System.Xml.Serialization.XmlElementAttribute("contractService", typeof(zfcs_complaintSubjectTypeContractService))]
        [System.Xml.Serialization.XmlElementAttribute("contractServiceOfficer", typeof(zfcs_complaintSubjectTypeContractServiceOfficer))]
        [System.Xml.Serialization.XmlElementAttribute("customer", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("customerNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("guarantor", typeof(zfcs_complaintSubjectTypeGuarantor))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntity307", typeof(zfcs_complaintSubjectTypeLegalEntity307))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntity44", typeof(zfcs_complaintSubjectTypeLegalEntity44))]
        [System.Xml.Serialization.XmlElementAttribute("specialized", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("specializedNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType54 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}

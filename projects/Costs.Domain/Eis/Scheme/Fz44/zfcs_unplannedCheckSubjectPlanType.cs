namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckSubjectPlanType {
        
        private object itemField;
        
        private ItemChoiceType60 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("EP", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("EPLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EPNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecialLink", typeof(etpOperatorType))]
        [System.Xml.Serialization.XmlElementAttribute("EPSpecialNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("FC_authority", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("FC_authorityNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("OOS_authority", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("OOS_authorityNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("OOS_support", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("OOS_supportNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("RC_authority", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("RC_authorityNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authQualifiedContractors", typeof(zfcs_unplannedCheckSubjectPlanTypeAuthQualifiedContractors))]
        [System.Xml.Serialization.XmlElementAttribute("authority", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("authorityAgency", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("authorityAgencyNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authorityNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("authorityQualifiedContractors", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("commission44", typeof(zfcs_unplannedCheckSubjectPlanTypeCommission44))]
        [System.Xml.Serialization.XmlElementAttribute("commission94", typeof(zfcs_unplannedCheckSubjectPlanTypeCommission94))]
        [System.Xml.Serialization.XmlElementAttribute("contractService", typeof(zfcs_unplannedCheckSubjectPlanTypeContractService))]
        [System.Xml.Serialization.XmlElementAttribute("contractServiceOfficer", typeof(zfcs_unplannedCheckSubjectPlanTypeContractServiceOfficer))]
        [System.Xml.Serialization.XmlElementAttribute("customer", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("customerNew", typeof(zfcs_organizationControlRegistersRef))]
        [System.Xml.Serialization.XmlElementAttribute("guarantor", typeof(zfcs_unplannedCheckSubjectPlanTypeGuarantor))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntity307", typeof(zfcs_unplannedCheckSubjectPlanTypeLegalEntity307))]
        [System.Xml.Serialization.XmlElementAttribute("legalEntity44", typeof(zfcs_unplannedCheckSubjectPlanTypeLegalEntity44))]
        [System.Xml.Serialization.XmlElementAttribute("other", typeof(zfcs_organizationInfoWithAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("otherNew", typeof(zfcs_organizationControlRegistersRef))]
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
        public ItemChoiceType60 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}

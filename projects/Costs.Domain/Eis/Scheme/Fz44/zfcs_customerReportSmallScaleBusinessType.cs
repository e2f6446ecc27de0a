using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportSmallScaleBusinessType : zfcs_customerReportType {
        
        private zfcs_organizationInfoExtendedType customerField;
        
        private int reportingPeriodField;
        
        private System.DateTime fromDateReportingPeriodField;
        
        private bool fromDateReportingPeriodFieldSpecified;
        
        private System.DateTime toDateReportingPeriodField;
        
        private bool toDateReportingPeriodFieldSpecified;
        
        private zfcs_customerReportSmallScaleBusinessTypeQuantityPurchase quantityPurchaseField;
        
        private zfcs_customerReportSmallScaleBusinessTypeContractInfo[] contractsInfoField;
        
        /// <remarks/>
        public zfcs_organizationInfoExtendedType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public int reportingPeriod {
            get {
                return this.reportingPeriodField;
            }
            set {
                this.reportingPeriodField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fromDateReportingPeriod {
            get {
                return this.fromDateReportingPeriodField;
            }
            set {
                this.fromDateReportingPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fromDateReportingPeriodSpecified {
            get {
                return this.fromDateReportingPeriodFieldSpecified;
            }
            set {
                this.fromDateReportingPeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime toDateReportingPeriod {
            get {
                return this.toDateReportingPeriodField;
            }
            set {
                this.toDateReportingPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toDateReportingPeriodSpecified {
            get {
                return this.toDateReportingPeriodFieldSpecified;
            }
            set {
                this.toDateReportingPeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportSmallScaleBusinessTypeQuantityPurchase quantityPurchase {
            get {
                return this.quantityPurchaseField;
            }
            set {
                this.quantityPurchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("contractInfo", IsNullable=false)]
        public zfcs_customerReportSmallScaleBusinessTypeContractInfo[] contractsInfo {
            get {
                return this.contractsInfoField;
            }
            set {
                this.contractsInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportSmallScaleBusinessTypeQuantityPurchase {
        
        private decimal privacyField;
        
        private bool privacyFieldSpecified;
        
        private decimal annualVolumeSt30Field;
        
        private bool annualVolumeSt30FieldSpecified;
        
        private decimal defendingField;
        
        private bool defendingFieldSpecified;
        
        private decimal lendingField;
        
        private bool lendingFieldSpecified;
        
        private decimal singleSupplierField;
        
        private bool singleSupplierFieldSpecified;
        
        private decimal nuclearEnergyField;
        
        private bool nuclearEnergyFieldSpecified;
        
        private decimal zkField;
        
        private bool zkFieldSpecified;
        
        private decimal drugsVolumeField;
        
        private bool drugsVolumeFieldSpecified;
        
        private decimal govCasesVolumeField;
        
        private bool govCasesVolumeFieldSpecified;
        
        private decimal spaaVolumeField;
        
        private bool spaaVolumeFieldSpecified;
        
        private decimal r681VolumeField;
        
        private bool r681VolumeFieldSpecified;
        
        private decimal medpVolumeField;
        
        private bool medpVolumeFieldSpecified;
        
        private decimal meddVolumeField;
        
        private bool meddVolumeFieldSpecified;
        
        private decimal annualVolumeField;
        
        private bool annualVolumeFieldSpecified;
        
        private decimal percent15Field;
        
        private bool percent15FieldSpecified;
        
        private decimal onlySMPField;
        
        private bool onlySMPFieldSpecified;
        
        private decimal notSMPField;
        
        private bool notSMPFieldSpecified;
        
        private decimal annualVolumeSMPField;
        
        private bool annualVolumeSMPFieldSpecified;
        
        private decimal rateSMPField;
        
        private bool rateSMPFieldSpecified;
        
        private decimal abandonedSumField;
        
        private bool abandonedSumFieldSpecified;
        
        /// <remarks/>
        public decimal privacy {
            get {
                return this.privacyField;
            }
            set {
                this.privacyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacySpecified {
            get {
                return this.privacyFieldSpecified;
            }
            set {
                this.privacyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeSt30 {
            get {
                return this.annualVolumeSt30Field;
            }
            set {
                this.annualVolumeSt30Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeSt30Specified {
            get {
                return this.annualVolumeSt30FieldSpecified;
            }
            set {
                this.annualVolumeSt30FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal defending {
            get {
                return this.defendingField;
            }
            set {
                this.defendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defendingSpecified {
            get {
                return this.defendingFieldSpecified;
            }
            set {
                this.defendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal lending {
            get {
                return this.lendingField;
            }
            set {
                this.lendingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lendingSpecified {
            get {
                return this.lendingFieldSpecified;
            }
            set {
                this.lendingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal singleSupplier {
            get {
                return this.singleSupplierField;
            }
            set {
                this.singleSupplierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleSupplierSpecified {
            get {
                return this.singleSupplierFieldSpecified;
            }
            set {
                this.singleSupplierFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal nuclearEnergy {
            get {
                return this.nuclearEnergyField;
            }
            set {
                this.nuclearEnergyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nuclearEnergySpecified {
            get {
                return this.nuclearEnergyFieldSpecified;
            }
            set {
                this.nuclearEnergyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal ZK {
            get {
                return this.zkField;
            }
            set {
                this.zkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZKSpecified {
            get {
                return this.zkFieldSpecified;
            }
            set {
                this.zkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal drugsVolume {
            get {
                return this.drugsVolumeField;
            }
            set {
                this.drugsVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drugsVolumeSpecified {
            get {
                return this.drugsVolumeFieldSpecified;
            }
            set {
                this.drugsVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal govCasesVolume {
            get {
                return this.govCasesVolumeField;
            }
            set {
                this.govCasesVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool govCasesVolumeSpecified {
            get {
                return this.govCasesVolumeFieldSpecified;
            }
            set {
                this.govCasesVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal spaaVolume {
            get {
                return this.spaaVolumeField;
            }
            set {
                this.spaaVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaaVolumeSpecified {
            get {
                return this.spaaVolumeFieldSpecified;
            }
            set {
                this.spaaVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal r681Volume {
            get {
                return this.r681VolumeField;
            }
            set {
                this.r681VolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool r681VolumeSpecified {
            get {
                return this.r681VolumeFieldSpecified;
            }
            set {
                this.r681VolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal medpVolume {
            get {
                return this.medpVolumeField;
            }
            set {
                this.medpVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool medpVolumeSpecified {
            get {
                return this.medpVolumeFieldSpecified;
            }
            set {
                this.medpVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal meddVolume {
            get {
                return this.meddVolumeField;
            }
            set {
                this.meddVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool meddVolumeSpecified {
            get {
                return this.meddVolumeFieldSpecified;
            }
            set {
                this.meddVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolume {
            get {
                return this.annualVolumeField;
            }
            set {
                this.annualVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeSpecified {
            get {
                return this.annualVolumeFieldSpecified;
            }
            set {
                this.annualVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal percent15 {
            get {
                return this.percent15Field;
            }
            set {
                this.percent15Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percent15Specified {
            get {
                return this.percent15FieldSpecified;
            }
            set {
                this.percent15FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal onlySMP {
            get {
                return this.onlySMPField;
            }
            set {
                this.onlySMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onlySMPSpecified {
            get {
                return this.onlySMPFieldSpecified;
            }
            set {
                this.onlySMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal notSMP {
            get {
                return this.notSMPField;
            }
            set {
                this.notSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notSMPSpecified {
            get {
                return this.notSMPFieldSpecified;
            }
            set {
                this.notSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal annualVolumeSMP {
            get {
                return this.annualVolumeSMPField;
            }
            set {
                this.annualVolumeSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool annualVolumeSMPSpecified {
            get {
                return this.annualVolumeSMPFieldSpecified;
            }
            set {
                this.annualVolumeSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal rateSMP {
            get {
                return this.rateSMPField;
            }
            set {
                this.rateSMPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rateSMPSpecified {
            get {
                return this.rateSMPFieldSpecified;
            }
            set {
                this.rateSMPFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal abandonedSum {
            get {
                return this.abandonedSumField;
            }
            set {
                this.abandonedSumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abandonedSumSpecified {
            get {
                return this.abandonedSumFieldSpecified;
            }
            set {
                this.abandonedSumFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportSmallScaleBusinessTypeContractInfo {
        
        private string contractRegNumField;
        
        private string contractNumberField;
        
        private zfcs_customerReportContractTypeEnum contractTypeField;
        
        /// <remarks/>
        public string contractRegNum {
            get {
                return this.contractRegNumField;
            }
            set {
                this.contractRegNumField = value;
            }
        }
        
        /// <remarks/>
        public string contractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportContractTypeEnum contractType {
            get {
                return this.contractTypeField;
            }
            set {
                this.contractTypeField = value;
            }
        }
    }
}

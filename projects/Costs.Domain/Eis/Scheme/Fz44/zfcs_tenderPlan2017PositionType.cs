using JetBrains.Annotations;

namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_tenderPlan2017PositionType {
        
        private zfcs_tenderPlan2017PositionTypeCommonInfo commonInfoField;
        
        private object itemField;
        
        private zfcs_tenderPlan2017PositionTypePurchaseConditions purchaseConditionsField;
        
        private zfcs_tenderPlan2017PositionTypeFoundations foundationsField;
        
        private bool isEnergyServiceContractField;
        
        private bool isEnergyServiceContractFieldSpecified;

        [CanBeNull]
        public zfcs_tenderPlan2017PositionTypePurchaseObjectInfo purchaseObjectInfo
        {
            get { return Item as zfcs_tenderPlan2017PositionTypePurchaseObjectInfo; }
        }

        [CanBeNull]
        public zfcs_tenderPlan2017PositionTypeKTRUInfo KTRUInfo
        {
            get { return Item as zfcs_tenderPlan2017PositionTypeKTRUInfo; }
        }
        
        /// <remarks/>
        public zfcs_tenderPlan2017PositionTypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRUInfo", typeof(zfcs_tenderPlan2017PositionTypeKTRUInfo))]
        [System.Xml.Serialization.XmlElementAttribute("purchaseObjectInfo", typeof(zfcs_tenderPlan2017PositionTypePurchaseObjectInfo))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_tenderPlan2017PositionTypePurchaseConditions purchaseConditions {
            get {
                return this.purchaseConditionsField;
            }
            set {
                this.purchaseConditionsField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_tenderPlan2017PositionTypeFoundations foundations {
            get {
                return this.foundationsField;
            }
            set {
                this.foundationsField = value;
            }
        }
        
        /// <remarks/>
        public bool isEnergyServiceContract {
            get {
                return this.isEnergyServiceContractField;
            }
            set {
                this.isEnergyServiceContractField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnergyServiceContractSpecified {
            get {
                return this.isEnergyServiceContractFieldSpecified;
            }
            set {
                this.isEnergyServiceContractFieldSpecified = value;
            }
        }
    }
}

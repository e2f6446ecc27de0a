namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractConditionsInfo {
        
        private relativeAndNotRelativeTermsType contractExecutionTermsInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoStageInfo[] stagesInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfo deliveryPlaceInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoContractGuaranteeInfo contractGuaranteeInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoWarrantyInfo warrantyInfoField;

        private electronicContractCRKTypeContractConditionsInfoSubcontractorsAttractionConditionsInfo subcontractorsAttractionConditionsInfoField;
        
        private electronicContractCRKTypeContractConditionsInfoOtherConditionsInfo otherConditionsInfoField;
        
        private bool isTermsEditedField;
        
        private bool isTermsEditedFieldSpecified;
        
        private bool isDeliveryPlaceEditedField;
        
        private bool isDeliveryPlaceEditedFieldSpecified;

        public electronicContractCRKTypeContractConditionsInfo() {
            this.isTermsEditedField = true;
            this.isDeliveryPlaceEditedField = true;
        }
        
        public relativeAndNotRelativeTermsType contractExecutionTermsInfo {
            get {
                return this.contractExecutionTermsInfoField;
            }
            set {
                this.contractExecutionTermsInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("stageInfo", IsNullable=false)]
        public electronicContractCRKTypeContractConditionsInfoStageInfo[] stagesInfo {
            get {
                return this.stagesInfoField;
            }
            set {
                this.stagesInfoField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoDeliveryPlaceInfo deliveryPlaceInfo {
            get {
                return this.deliveryPlaceInfoField;
            }
            set {
                this.deliveryPlaceInfoField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoContractGuaranteeInfo contractGuaranteeInfo {
            get {
                return this.contractGuaranteeInfoField;
            }
            set {
                this.contractGuaranteeInfoField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoWarrantyInfo warrantyInfo {
            get {
                return this.warrantyInfoField;
            }
            set {
                this.warrantyInfoField = value;
            }
        }

        public electronicContractCRKTypeContractConditionsInfoSubcontractorsAttractionConditionsInfo subcontractorsAttractionConditionsInfo {
            get {
                return this.subcontractorsAttractionConditionsInfoField;
            }
            set {
                this.subcontractorsAttractionConditionsInfoField = value;
            }
        }
        
        public electronicContractCRKTypeContractConditionsInfoOtherConditionsInfo otherConditionsInfo {
            get {
                return this.otherConditionsInfoField;
            }
            set {
                this.otherConditionsInfoField = value;
            }
        }
        
        public bool isTermsEdited {
            get {
                return this.isTermsEditedField;
            }
            set {
                this.isTermsEditedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTermsEditedSpecified {
            get {
                return this.isTermsEditedFieldSpecified;
            }
            set {
                this.isTermsEditedFieldSpecified = value;
            }
        }
        
        public bool isDeliveryPlaceEdited {
            get {
                return this.isDeliveryPlaceEditedField;
            }
            set {
                this.isDeliveryPlaceEditedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDeliveryPlaceEditedSpecified {
            get {
                return this.isDeliveryPlaceEditedFieldSpecified;
            }
            set {
                this.isDeliveryPlaceEditedFieldSpecified = value;
            }
        }
    }
}

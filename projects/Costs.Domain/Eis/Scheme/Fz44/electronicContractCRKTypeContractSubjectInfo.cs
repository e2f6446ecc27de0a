namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public partial class electronicContractCRKTypeContractSubjectInfo {
        
        private string contractSubjectField;
        
        private bool isContractSubjectChangedField;
        
        private bool isContractSubjectChangedFieldSpecified;
        
        private bool isGOZField;
        
        private bool isGOZFieldSpecified;
        
        private bool isContractLifeCycleField;
        
        private bool isContractLifeCycleFieldSpecified;
        
        private electronicContractCRKTypeContractSubjectInfoSpecializationInfo specializationInfoField;
        
        private criteriaProposalsType[] criteriaProposalsInfoField;
        
        private bool isSt14NationalTreatmentField;
        
        private bool isSt14NationalTreatmentFieldSpecified;
        
        private electronicContractCRKTypeContractSubjectInfoProductsInfo productsInfoField;
        
        public electronicContractCRKTypeContractSubjectInfo() {
            this.isContractSubjectChangedField = true;
            this.isGOZField = true;
            this.isContractLifeCycleField = true;
        }
        
        public string contractSubject {
            get {
                return this.contractSubjectField;
            }
            set {
                this.contractSubjectField = value;
            }
        }
        
        public bool isContractSubjectChanged {
            get {
                return this.isContractSubjectChangedField;
            }
            set {
                this.isContractSubjectChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractSubjectChangedSpecified {
            get {
                return this.isContractSubjectChangedFieldSpecified;
            }
            set {
                this.isContractSubjectChangedFieldSpecified = value;
            }
        }
        
        public bool isGOZ {
            get {
                return this.isGOZField;
            }
            set {
                this.isGOZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGOZSpecified {
            get {
                return this.isGOZFieldSpecified;
            }
            set {
                this.isGOZFieldSpecified = value;
            }
        }
        
        public bool isContractLifeCycle {
            get {
                return this.isContractLifeCycleField;
            }
            set {
                this.isContractLifeCycleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractLifeCycleSpecified {
            get {
                return this.isContractLifeCycleFieldSpecified;
            }
            set {
                this.isContractLifeCycleFieldSpecified = value;
            }
        }
        
        public electronicContractCRKTypeContractSubjectInfoSpecializationInfo specializationInfo {
            get {
                return this.specializationInfoField;
            }
            set {
                this.specializationInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("criteriaProposalsInfo")]
        public criteriaProposalsType[] criteriaProposalsInfo {
            get {
                return this.criteriaProposalsInfoField;
            }
            set {
                this.criteriaProposalsInfoField = value;
            }
        }
        
        public bool isSt14NationalTreatment {
            get {
                return this.isSt14NationalTreatmentField;
            }
            set {
                this.isSt14NationalTreatmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSt14NationalTreatmentSpecified {
            get {
                return this.isSt14NationalTreatmentFieldSpecified;
            }
            set {
                this.isSt14NationalTreatmentFieldSpecified = value;
            }
        }
        
        public electronicContractCRKTypeContractSubjectInfoProductsInfo productsInfo {
            get {
                return this.productsInfoField;
            }
            set {
                this.productsInfoField = value;
            }
        }
    }
}

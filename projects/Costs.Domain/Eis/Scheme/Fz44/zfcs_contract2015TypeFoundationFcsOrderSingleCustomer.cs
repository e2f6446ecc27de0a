namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFoundationFcsOrderSingleCustomer : zfcs_contract2015SingleCustomerType {
        
        private string placingSingleCustomerTextField;
        
        private string purchaseCodeField;
        
        private string contractProjectNumberField;
        
        private bool isStructuredFormField;

        private bool isStructuredFormFieldSpecified;

        private bool isElectronicContractDocumentField;

        private bool isElectronicContractDocumentFieldSpecified;

        private object itemField;

        private contractTypeSt93Ch1P9Ref contractTypeSt93Ch1P9InfoField;

        public ITenderPlanInfoType PlanInfo
        {
            get
            {
                if (Item is zfcs_contract2015TenderPlanInfoType)
                    return Item as zfcs_contract2015TenderPlanInfoType;
                if (Item is tenderPlan2020InfoType)
                    return Item as tenderPlan2020InfoType;
                return null;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeFoundationFcsOrderSingleCustomer() {
            this.isStructuredFormField = true;
        }
        
        /// <remarks/>
        public string placingSingleCustomerText {
            get {
                return this.placingSingleCustomerTextField;
            }
            set {
                this.placingSingleCustomerTextField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
            }
        }
        
        /// <remarks/>
        public string contractProjectNumber {
            get {
                return this.contractProjectNumberField;
            }
            set {
                this.contractProjectNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool isStructuredForm {
            get {
                return this.isStructuredFormField;
            }
            set {
                this.isStructuredFormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isStructuredFormSpecified {
            get {
                return this.isStructuredFormFieldSpecified;
            }
            set {
                this.isStructuredFormFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isElectronicContractDocument {
            get {
                return this.isElectronicContractDocumentField;
            }
            set {
                this.isElectronicContractDocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isElectronicContractDocumentSpecified {
            get {
                return this.isElectronicContractDocumentFieldSpecified;
            }
            set {
                this.isElectronicContractDocumentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tenderPlan2020Info", typeof(tenderPlan2020InfoType))]
        [System.Xml.Serialization.XmlElementAttribute("tenderPlanInfo", typeof(zfcs_contract2015TenderPlanInfoType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public contractTypeSt93Ch1P9Ref contractTypeSt93Ch1P9Info {
            get {
                return this.contractTypeSt93Ch1P9InfoField;
            }
            set {
                this.contractTypeSt93Ch1P9InfoField = value;
            }
        }
    }
}

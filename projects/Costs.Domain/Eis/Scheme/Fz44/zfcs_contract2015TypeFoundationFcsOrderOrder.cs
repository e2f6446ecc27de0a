namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeFoundationFcsOrderOrder {
        
        private string notificationNumberField;

        private int lotNumberField;

        private bool lotNumberFieldSpecified;

        private zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placingField;

        private bool placingFieldSpecified;

        private zfcs_contract2015SingleCustomerNewType singleCustomerField;

        private string placingSingleCustomerTextField;

        private string purchaseCodeField;

        private string contractProjectNumberField;

        private bool isStructuredFormField;

        private bool isStructuredFormFieldSpecified;

        private bool isElectronicContractDocumentField;

        private bool isElectronicContractDocumentFieldSpecified;
        
        private object itemField;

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
        public zfcs_contract2015TypeFoundationFcsOrderOrder() {
            this.isStructuredFormField = true;
        }
        
        /// <remarks/>
        public string notificationNumber {
            get {
                return this.notificationNumberField;
            }
            set {
                this.notificationNumberField = value;
            }
        }
        
        /// <remarks/>
        public int lotNumber {
            get {
                return this.lotNumberField;
            }
            set {
                this.lotNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lotNumberSpecified {
            get {
                return this.lotNumberFieldSpecified;
            }
            set {
                this.lotNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_contract2015TypeFoundationFcsOrderOrderPlacing placing {
            get {
                return this.placingField;
            }
            set {
                this.placingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placingSpecified {
            get {
                return this.placingFieldSpecified;
            }
            set {
                this.placingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_contract2015SingleCustomerNewType singleCustomer {
            get {
                return this.singleCustomerField;
            }
            set {
                this.singleCustomerField = value;
            }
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
    }
}

namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/KOTypes/1")]
    public partial class approvalMismatchType
    {
        private string uuidField;

        private string regNumberField;

        private System.DateTime publishDTField;

        private bool publishDTFieldSpecified;

        private approvalMismatchTypeApprovalCommonInfo approvalCommonInfoField;

        private organizationShortInfoType kOInfoField;

        private organizationShortInfoType customerInfoField;

        private organizationShortInfoType powersCustomerOrgInfoField;

        private string foundationField;

        private attachmentType[] attachmentsInfoField;

        private printFormType printFormInfoField;

        private extPrintFormType extPrintFormInfoField;

        private approvalMismatchTypePrintFormFieldsInfo printFormFieldsInfoField;

        private schemeVersionType schemeVersionField;

        /// <remarks/>
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }

        /// <remarks/>
        public string regNumber
        {
            get
            {
                return this.regNumberField;
            }
            set
            {
                this.regNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publishDT
        {
            get
            {
                return this.publishDTField;
            }
            set
            {
                this.publishDTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTSpecified
        {
            get
            {
                return this.publishDTFieldSpecified;
            }
            set
            {
                this.publishDTFieldSpecified = value;
            }
        }

        /// <remarks/>
        public approvalMismatchTypeApprovalCommonInfo approvalCommonInfo
        {
            get
            {
                return this.approvalCommonInfoField;
            }
            set
            {
                this.approvalCommonInfoField = value;
            }
        }

        /// <remarks/>
        public organizationShortInfoType KOInfo
        {
            get
            {
                return this.kOInfoField;
            }
            set
            {
                this.kOInfoField = value;
            }
        }

        /// <remarks/>
        public organizationShortInfoType customerInfo
        {
            get
            {
                return this.customerInfoField;
            }
            set
            {
                this.customerInfoField = value;
            }
        }

        /// <remarks/>
        public organizationShortInfoType powersCustomerOrgInfo
        {
            get
            {
                return this.powersCustomerOrgInfoField;
            }
            set
            {
                this.powersCustomerOrgInfoField = value;
            }
        }

        /// <remarks/>
        public string foundation
        {
            get
            {
                return this.foundationField;
            }
            set
            {
                this.foundationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
        public attachmentType[] attachmentsInfo
        {
            get
            {
                return this.attachmentsInfoField;
            }
            set
            {
                this.attachmentsInfoField = value;
            }
        }

        /// <remarks/>
        public printFormType printFormInfo
        {
            get
            {
                return this.printFormInfoField;
            }
            set
            {
                this.printFormInfoField = value;
            }
        }

        /// <remarks/>
        public extPrintFormType extPrintFormInfo
        {
            get
            {
                return this.extPrintFormInfoField;
            }
            set
            {
                this.extPrintFormInfoField = value;
            }
        }

        /// <remarks/>
        public approvalMismatchTypePrintFormFieldsInfo printFormFieldsInfo
        {
            get
            {
                return this.printFormFieldsInfoField;
            }
            set
            {
                this.printFormFieldsInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion
        {
            get
            {
                return this.schemeVersionField;
            }
            set
            {
                this.schemeVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/KOTypes/1")]
    public partial class approvalMismatchTypeApprovalCommonInfo
    {
        private string regNumberField;

        private System.DateTime publishDTField;

        private bool publishDTFieldSpecified;

        /// <remarks/>
        public string regNumber
        {
            get
            {
                return this.regNumberField;
            }
            set
            {
                this.regNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publishDT
        {
            get
            {
                return this.publishDTField;
            }
            set
            {
                this.publishDTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTSpecified
        {
            get
            {
                return this.publishDTFieldSpecified;
            }
            set
            {
                this.publishDTFieldSpecified = value;
            }
        }
    }
}

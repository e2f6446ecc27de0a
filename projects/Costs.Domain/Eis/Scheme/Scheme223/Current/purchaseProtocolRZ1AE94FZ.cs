namespace Costs.Eis.Scheme.Scheme223.Current
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class purchaseProtocolRZ1AE94FZDataType : purchaseProtocolBaseDataType
    {

        private System.DateTime procedureDateField;

        private bool procedureDateFieldSpecified;

        private string procedurePlaceField;

        private System.DateTime protocolSignDateField;

        private string commissionNumberField;

        private string commissionNameField;

        private string commissionResultField;

        private protocolRZ1AELotApplications[] lotApplicationsListField;

        /// <remarks/>
        public System.DateTime procedureDate
        {
            get
            {
                return this.procedureDateField;
            }
            set
            {
                this.procedureDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedureDateSpecified
        {
            get
            {
                return this.procedureDateFieldSpecified;
            }
            set
            {
                this.procedureDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string procedurePlace
        {
            get
            {
                return this.procedurePlaceField;
            }
            set
            {
                this.procedurePlaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime protocolSignDate
        {
            get
            {
                return this.protocolSignDateField;
            }
            set
            {
                this.protocolSignDateField = value;
            }
        }

        /// <remarks/>
        public string commissionNumber
        {
            get
            {
                return this.commissionNumberField;
            }
            set
            {
                this.commissionNumberField = value;
            }
        }

        /// <remarks/>
        public string commissionName
        {
            get
            {
                return this.commissionNameField;
            }
            set
            {
                this.commissionNameField = value;
            }
        }

        /// <remarks/>
        public string commissionResult
        {
            get
            {
                return this.commissionResultField;
            }
            set
            {
                this.commissionResultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable = false)]
        public protocolRZ1AELotApplications[] lotApplicationsList
        {
            get
            {
                return this.lotApplicationsListField;
            }
            set
            {
                this.lotApplicationsListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolRZ1AELotApplications
    {

        private string guidField;

        private int ordinalNumberField;

        private string subjectField;

        private object[] itemsField;

        private ItemsChoiceType8[] itemsElementNameField;

        private protocolRZ1AEApplicationType[] applicationField;

        private documentRequirementType[] documentsRequirementField;

        /// <remarks/>
        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        /// <remarks/>
        public int ordinalNumber
        {
            get
            {
                return this.ordinalNumberField;
            }
            set
            {
                this.ordinalNumberField = value;
            }
        }

        /// <remarks/>
        public string subject
        {
            get
            {
                return this.subjectField;
            }
            set
            {
                this.subjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("commodityPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("currency", typeof(currencyType))]
        [System.Xml.Serialization.XmlElementAttribute("initialSum", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("initialSumInfo", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("maxContractPrice", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("priceFormula", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType8[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZ1AEApplicationType[] application
        {
            get
            {
                return this.applicationField;
            }
            set
            {
                this.applicationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement
        {
            get
            {
                return this.documentsRequirementField;
            }
            set
            {
                this.documentsRequirementField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/purchase/1")]
    public partial class protocolRZ1AEApplicationType
    {

        private string applicationNumberField;

        private System.DateTime applicationDateField;

        private acceptedType acceptedField;

        private bool acceptedFieldSpecified;

        private rejectionReasonCodeType rejectionReasonCodeField;

        private bool rejectionReasonCodeFieldSpecified;

        private string rejectionReasonField;

        private appliedDocumentType[] appliedDocumentsListField;

        /// <remarks/>
        public string applicationNumber
        {
            get
            {
                return this.applicationNumberField;
            }
            set
            {
                this.applicationNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime applicationDate
        {
            get
            {
                return this.applicationDateField;
            }
            set
            {
                this.applicationDateField = value;
            }
        }

        /// <remarks/>
        public acceptedType accepted
        {
            get
            {
                return this.acceptedField;
            }
            set
            {
                this.acceptedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified
        {
            get
            {
                return this.acceptedFieldSpecified;
            }
            set
            {
                this.acceptedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public rejectionReasonCodeType rejectionReasonCode
        {
            get
            {
                return this.rejectionReasonCodeField;
            }
            set
            {
                this.rejectionReasonCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rejectionReasonCodeSpecified
        {
            get
            {
                return this.rejectionReasonCodeFieldSpecified;
            }
            set
            {
                this.rejectionReasonCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string rejectionReason
        {
            get
            {
                return this.rejectionReasonField;
            }
            set
            {
                this.rejectionReasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("appliedDocuments", IsNullable = false)]
        public appliedDocumentType[] appliedDocumentsList
        {
            get
            {
                return this.appliedDocumentsListField;
            }
            set
            {
                this.appliedDocumentsListField = value;
            }
        }
    }
}

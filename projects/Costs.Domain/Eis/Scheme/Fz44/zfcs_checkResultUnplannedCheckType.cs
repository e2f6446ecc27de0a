namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultUnplannedCheckType
    {
        private string unplannedCheckNumberField;

        private string regNumberField;

        private zfcs_inspectionKOTypeType inspectionTypeField;

        private bool inspectionTypeFieldSpecified;

        private zfcs_unplannedCheckSubjectPlanType[] checkSubjectsField;

        private string infoField;

        private zfcs_attachmentType[] attachmentsField;

        private zfcs_checkResultUnplannedCheckTypeOrders[] ordersField;

        private string objectOtherInfoField;

        private zfcs_checkResultActType actField;

        private zfcs_checkResultPrescriptionType actPrescriptionField;

        private zfcs_checkResultDecisionType decisionField;

        private zfcs_checkResultPrescriptionType decisionPrescriptionField;

        private zfcs_checkResultcheckResultType checkResultField;

        private zfcs_checkResultincludingUnfairSupplerType includingUnfairSupplerField;

        private bool includingUnfairSupplerFieldSpecified;

        private zfcs_controlRegistersPrescriptionExecutionType prescriptionExecutionField;

        private bool prescriptionExecutionFieldSpecified;

        private System.DateTime notExecutionInfoDateField;

        private bool notExecutionInfoDateFieldSpecified;

        private zfcs_checkResultUnplannedCheckTypeP28PPRF1148Info p28PPRF1148InfoField;

        private zfcs_checkResultagreementResultType agreementResultField;

        private bool agreementResultFieldSpecified;

        /// <remarks/>
        public string unplannedCheckNumber
        {
            get
            {
                return this.unplannedCheckNumberField;
            }
            set
            {
                this.unplannedCheckNumberField = value;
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
        public zfcs_inspectionKOTypeType inspectionType
        {
            get
            {
                return this.inspectionTypeField;
            }
            set
            {
                this.inspectionTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inspectionTypeSpecified
        {
            get
            {
                return this.inspectionTypeFieldSpecified;
            }
            set
            {
                this.inspectionTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("checkSubjects")]
        public zfcs_unplannedCheckSubjectPlanType[] checkSubjects
        {
            get
            {
                return this.checkSubjectsField;
            }
            set
            {
                this.checkSubjectsField = value;
            }
        }

        /// <remarks/>
        public string info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable = false)]
        public zfcs_attachmentType[] attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orders")]
        public zfcs_checkResultUnplannedCheckTypeOrders[] orders
        {
            get
            {
                return this.ordersField;
            }
            set
            {
                this.ordersField = value;
            }
        }

        /// <remarks/>
        public string objectOtherInfo
        {
            get
            {
                return this.objectOtherInfoField;
            }
            set
            {
                this.objectOtherInfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultActType act
        {
            get
            {
                return this.actField;
            }
            set
            {
                this.actField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultPrescriptionType actPrescription
        {
            get
            {
                return this.actPrescriptionField;
            }
            set
            {
                this.actPrescriptionField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultDecisionType decision
        {
            get
            {
                return this.decisionField;
            }
            set
            {
                this.decisionField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultPrescriptionType decisionPrescription
        {
            get
            {
                return this.decisionPrescriptionField;
            }
            set
            {
                this.decisionPrescriptionField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultcheckResultType checkResult
        {
            get
            {
                return this.checkResultField;
            }
            set
            {
                this.checkResultField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultincludingUnfairSupplerType includingUnfairSuppler
        {
            get
            {
                return this.includingUnfairSupplerField;
            }
            set
            {
                this.includingUnfairSupplerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includingUnfairSupplerSpecified
        {
            get
            {
                return this.includingUnfairSupplerFieldSpecified;
            }
            set
            {
                this.includingUnfairSupplerFieldSpecified = value;
            }
        }

        /// <remarks/>
        public zfcs_controlRegistersPrescriptionExecutionType prescriptionExecution
        {
            get
            {
                return this.prescriptionExecutionField;
            }
            set
            {
                this.prescriptionExecutionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescriptionExecutionSpecified
        {
            get
            {
                return this.prescriptionExecutionFieldSpecified;
            }
            set
            {
                this.prescriptionExecutionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime notExecutionInfoDate
        {
            get
            {
                return this.notExecutionInfoDateField;
            }
            set
            {
                this.notExecutionInfoDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notExecutionInfoDateSpecified
        {
            get
            {
                return this.notExecutionInfoDateFieldSpecified;
            }
            set
            {
                this.notExecutionInfoDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultUnplannedCheckTypeP28PPRF1148Info p28PPRF1148Info
        {
            get
            {
                return this.p28PPRF1148InfoField;
            }
            set
            {
                this.p28PPRF1148InfoField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkResultagreementResultType agreementResult
        {
            get
            {
                return this.agreementResultField;
            }
            set
            {
                this.agreementResultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agreementResultSpecified
        {
            get
            {
                return this.agreementResultFieldSpecified;
            }
            set
            {
                this.agreementResultFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultUnplannedCheckTypeOrders
    {
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("order", typeof(zfcs_complaintOrderType))]
        [System.Xml.Serialization.XmlElementAttribute("purchase", typeof(zfcs_complaintPurchaseType))]
        [System.Xml.Serialization.XmlElementAttribute("singleCustomer", typeof(bool))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultUnplannedCheckTypeP28PPRF1148Info
    {
        private string supplierInfoField;

        private string innField;

        private string decisionNumField;

        private System.DateTime decisionDateField;

        private bool decisionDateFieldSpecified;

        private string decisionTextField;

        private zfcs_controlRegistersAttachmentType[] attachmentsField;

        /// <remarks/>
        public string supplierInfo
        {
            get
            {
                return this.supplierInfoField;
            }
            set
            {
                this.supplierInfoField = value;
            }
        }

        /// <remarks/>
        public string inn
        {
            get
            {
                return this.innField;
            }
            set
            {
                this.innField = value;
            }
        }

        /// <remarks/>
        public string decisionNum
        {
            get
            {
                return this.decisionNumField;
            }
            set
            {
                this.decisionNumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime decisionDate
        {
            get
            {
                return this.decisionDateField;
            }
            set
            {
                this.decisionDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decisionDateSpecified
        {
            get
            {
                return this.decisionDateFieldSpecified;
            }
            set
            {
                this.decisionDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string decisionText
        {
            get
            {
                return this.decisionTextField;
            }
            set
            {
                this.decisionTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable = false)]
        public zfcs_controlRegistersAttachmentType[] attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultCancelTypeBaseUnplannedCheckComplaint : zfcs_checkResultUnplannedCheckComplaintType
    {
        private zfcs_inspectionKOTypeType inspectionTypeField;

        private bool inspectionTypeFieldSpecified;

        /// <remarks/>
        public zfcs_inspectionKOTypeType inspectionType
        {
            get
            {
                return this.inspectionTypeField;
            }
            set
            {
                this.inspectionTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inspectionTypeSpecified
        {
            get
            {
                return this.inspectionTypeFieldSpecified;
            }
            set
            {
                this.inspectionTypeFieldSpecified = value;
            }
        }
    }
}

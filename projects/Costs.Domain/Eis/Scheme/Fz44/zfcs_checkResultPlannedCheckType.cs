namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultPlannedCheckType
    {
        private string checkNumberField;

        private string regNumberField;

        private zfcs_inspectionKOTypeType inspectionTypeField;

        private bool inspectionTypeFieldSpecified;

        private zfcs_checkSubjectPlanType checkSubjectField;

        private zfcs_checkResultPlannedCheckTypeOrders[] ordersField;

        private string objectOtherInfoField;

        private string infoField;

        private zfcs_checkResultActType actField;

        private zfcs_checkResultPrescriptionType actPrescriptionField;

        private zfcs_checkResultDecisionType decisionField;

        private zfcs_checkResultPrescriptionType decisionPrescriptionField;

        private zfcs_checkResultcheckResultType checkResultField;

        /// <remarks/>
        public string checkNumber
        {
            get
            {
                return this.checkNumberField;
            }
            set
            {
                this.checkNumberField = value;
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
        public zfcs_checkSubjectPlanType checkSubject
        {
            get
            {
                return this.checkSubjectField;
            }
            set
            {
                this.checkSubjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orders")]
        public zfcs_checkResultPlannedCheckTypeOrders[] orders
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultPlannedCheckTypeOrders : zfcs_unplannedCheckObjectType
    {
        private string infoField;

        private System.DateTime purchasePlacingDateField;

        private bool purchasePlacingDateFieldSpecified;

        private zfcs_placingWayType placingWayField;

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
        public System.DateTime purchasePlacingDate
        {
            get
            {
                return this.purchasePlacingDateField;
            }
            set
            {
                this.purchasePlacingDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purchasePlacingDateSpecified
        {
            get
            {
                return this.purchasePlacingDateFieldSpecified;
            }
            set
            {
                this.purchasePlacingDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public zfcs_placingWayType placingWay
        {
            get
            {
                return this.placingWayField;
            }
            set
            {
                this.placingWayField = value;
            }
        }
    }
}

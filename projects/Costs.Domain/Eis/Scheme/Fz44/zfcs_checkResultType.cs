namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultType
    {
        private zfcs_checkResultCommonInfoType commonInfoField;

        private object itemField;

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private System.DateTime endDateField;

        private bool endDateFieldSpecified;

        private zfcs_printFormType printFormField;

        private zfcs_extPrintFormType extPrintFormField;

        private schemeVersionType schemeVersionField;

        /// <remarks/>
        public zfcs_checkResultCommonInfoType commonInfo
        {
            get
            {
                return this.commonInfoField;
            }
            set
            {
                this.commonInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("base", typeof(zfcs_checkResultTypeBase))]
        [System.Xml.Serialization.XmlElementAttribute("complaint", typeof(zfcs_checkResultComplaintType))]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified
        {
            get
            {
                return this.endDateFieldSpecified;
            }
            set
            {
                this.endDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public zfcs_printFormType printForm
        {
            get
            {
                return this.printFormField;
            }
            set
            {
                this.printFormField = value;
            }
        }

        /// <remarks/>
        public zfcs_extPrintFormType extPrintForm
        {
            get
            {
                return this.extPrintFormField;
            }
            set
            {
                this.extPrintFormField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultTypeBase
    {
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("plannedCheck", typeof(zfcs_checkResultPlannedCheckType))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheck", typeof(zfcs_checkResultUnplannedCheckType))]
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheckComplaint", typeof(zfcs_checkResultTypeBaseUnplannedCheckComplaint))]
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
    public partial class zfcs_checkResultTypeBaseUnplannedCheckComplaint : zfcs_checkResultUnplannedCheckComplaintType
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

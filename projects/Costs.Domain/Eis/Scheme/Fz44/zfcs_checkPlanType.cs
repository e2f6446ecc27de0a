namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanType
    {
        private zfcs_checkPlanCommonInfoType commonInfoField;

        private zfcs_stageType startStageField;

        private zfcs_stageType endStageField;

        private zfcs_checkPlanTypeCheckInfo[] checkListField;

        private zfcs_printFormType printFormField;

        private zfcs_extPrintFormType extPrintFormField;

        private schemeVersionType schemeVersionField;

        /// <remarks/>
        public zfcs_checkPlanCommonInfoType commonInfo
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
        public zfcs_stageType startStage
        {
            get
            {
                return this.startStageField;
            }
            set
            {
                this.startStageField = value;
            }
        }

        /// <remarks/>
        public zfcs_stageType endStage
        {
            get
            {
                return this.endStageField;
            }
            set
            {
                this.endStageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("checkInfo", IsNullable = false)]
        public zfcs_checkPlanTypeCheckInfo[] checkList
        {
            get
            {
                return this.checkListField;
            }
            set
            {
                this.checkListField = value;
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
    public partial class zfcs_checkPlanTypeCheckInfo : zfcs_checkPlanCheckInfoType
    {
        private zfcs_inspectionKOTypeType inspectionTypeField;

        private bool inspectionTypeFieldSpecified;

        private zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfo printFormFieldsInfoField;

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
        public zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfo printFormFieldsInfo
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfo
    {
        private zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfo checkSubjectInfoField;

        /// <remarks/>
        public zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfo checkSubjectInfo
        {
            get
            {
                return this.checkSubjectInfoField;
            }
            set
            {
                this.checkSubjectInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfo
    {
        private string fullNameField;

        private string shortNameField;

        private string legalFormCodeField;

        private string iNNField;

        private string kPPField;

        private System.DateTime registrationDateField;

        private bool registrationDateFieldSpecified;

        private string oKPOField;

        private string addressField;

        private string contactPhoneField;

        private string contactEMailField;

        private zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfoPlaceByGALLAVOInfo placeByGALLAVOInfoField;

        /// <remarks/>
        public string fullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
            }
        }

        /// <remarks/>
        public string shortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }

        /// <remarks/>
        public string legalFormCode
        {
            get
            {
                return this.legalFormCodeField;
            }
            set
            {
                this.legalFormCodeField = value;
            }
        }

        /// <remarks/>
        public string INN
        {
            get
            {
                return this.iNNField;
            }
            set
            {
                this.iNNField = value;
            }
        }

        /// <remarks/>
        public string KPP
        {
            get
            {
                return this.kPPField;
            }
            set
            {
                this.kPPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime registrationDate
        {
            get
            {
                return this.registrationDateField;
            }
            set
            {
                this.registrationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationDateSpecified
        {
            get
            {
                return this.registrationDateFieldSpecified;
            }
            set
            {
                this.registrationDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string OKPO
        {
            get
            {
                return this.oKPOField;
            }
            set
            {
                this.oKPOField = value;
            }
        }

        /// <remarks/>
        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public string contactPhone
        {
            get
            {
                return this.contactPhoneField;
            }
            set
            {
                this.contactPhoneField = value;
            }
        }

        /// <remarks/>
        public string contactEMail
        {
            get
            {
                return this.contactEMailField;
            }
            set
            {
                this.contactEMailField = value;
            }
        }

        /// <remarks/>
        public zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfoPlaceByGALLAVOInfo placeByGALLAVOInfo
        {
            get
            {
                return this.placeByGALLAVOInfoField;
            }
            set
            {
                this.placeByGALLAVOInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkPlanTypeCheckInfoPrintFormFieldsInfoCheckSubjectInfoPlaceByGALLAVOInfo
    {
        private GALLAVOType gallaVoInfoField;

        private string deliveryPlaceField;

        /// <remarks/>
        public GALLAVOType GALLAVOInfo
        {
            get
            {
                return this.gallaVoInfoField;
            }
            set
            {
                this.gallaVoInfoField = value;
            }
        }

        /// <remarks/>
        public string deliveryPlace
        {
            get
            {
                return this.deliveryPlaceField;
            }
            set
            {
                this.deliveryPlaceField = value;
            }
        }
    }
}

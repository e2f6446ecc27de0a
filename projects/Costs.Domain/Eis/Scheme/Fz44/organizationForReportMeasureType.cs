namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class organizationForReportMeasureType
    {

        private string regNumField;

        private string reporterOrgFullNameField;

        private string reporterOrgShortNameField;

        private string reporterOrgINNField;

        private string reporterOrgKPPField;

        private string reporterOrgOGRNField;

        private orgSubordinationLevelType subordinationTypeField;

        private bool subordinationTypeFieldSpecified;

        /// <remarks/>
        public string regNum
        {
            get
            {
                return this.regNumField;
            }
            set
            {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        public string reporterOrgFullName
        {
            get
            {
                return this.reporterOrgFullNameField;
            }
            set
            {
                this.reporterOrgFullNameField = value;
            }
        }

        /// <remarks/>
        public string reporterOrgShortName
        {
            get
            {
                return this.reporterOrgShortNameField;
            }
            set
            {
                this.reporterOrgShortNameField = value;
            }
        }

        /// <remarks/>
        public string reporterOrgINN
        {
            get
            {
                return this.reporterOrgINNField;
            }
            set
            {
                this.reporterOrgINNField = value;
            }
        }

        /// <remarks/>
        public string reporterOrgKPP
        {
            get
            {
                return this.reporterOrgKPPField;
            }
            set
            {
                this.reporterOrgKPPField = value;
            }
        }

        /// <remarks/>
        public string reporterOrgOGRN
        {
            get
            {
                return this.reporterOrgOGRNField;
            }
            set
            {
                this.reporterOrgOGRNField = value;
            }
        }

        /// <remarks/>
        public orgSubordinationLevelType subordinationType
        {
            get
            {
                return this.subordinationTypeField;
            }
            set
            {
                this.subordinationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subordinationTypeSpecified
        {
            get
            {
                return this.subordinationTypeFieldSpecified;
            }
            set
            {
                this.subordinationTypeFieldSpecified = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contract2015TypeQualityGuaranteeInfo {
        private string warrantyReqsTextField;

        private string manufacturerWarrantyReqsTextField;

        private object ItemField;

        private bool isQAEnsuramceRequiredSpecifiedField;

        private bool isQAEnsuramceRequiredField;

        private zfcs_contract2015TypeQualityGuaranteeInfoExecObligationsGuaranteeInfo execObligationsGuaranteeInfoField;

        /// <remarks/>
        public string warrantyReqsText {
            get {
                return this.warrantyReqsTextField;
            }
            set {
                this.warrantyReqsTextField = value;
            }
        }

        /// <remarks/>
        public string manufacturerWarrantyReqsText {
            get {
                return this.manufacturerWarrantyReqsTextField;
            }
            set {
                this.manufacturerWarrantyReqsTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("providedPeriod", typeof(zfcs_contract2015TypeQualityGuaranteeInfoProvidedPeriod))]
        public object Item {
            get {
                return this.ItemField;
            }
            set {
                this.ItemField = value;
            }
        }

        /// <remarks/>
        public bool isQAEnsuramceRequiredSpecified {
            get {
                return this.isQAEnsuramceRequiredSpecifiedField;
            }
            set {
                this.isQAEnsuramceRequiredSpecifiedField = value;
            }
        }

        /// <remarks/>
        public bool isQAEnsuramceRequired {
            get {
                return this.isQAEnsuramceRequiredField;
            }
            set {
                this.isQAEnsuramceRequiredField = value;
            }
        }

        /// <remarks/>
        public zfcs_contract2015TypeQualityGuaranteeInfoExecObligationsGuaranteeInfo execObligationsGuaranteeInfo {
            get {
                return this.execObligationsGuaranteeInfoField;
            }
            set {
                this.execObligationsGuaranteeInfoField = value;
            }
        }

    }
}

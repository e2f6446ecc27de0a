namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractCancel2015Type {
        private System.DateTime publishDateField;


        private System.DateTime cancelDateField;

        private string regNumField;

        /// <remarks/>
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        public System.DateTime cancelDate {
            get {
                return this.cancelDateField;
            }
            set {
                this.cancelDateField = value;
            }
        }


        private string documentBaseField;

        /// <remarks/>
        public string documentBase {
            get {
                return this.documentBaseField;
            }
            set {
                this.documentBaseField = value;
            }
        }

        private zfcs_contractcontractStageType currentContractStageField;

        /// <remarks/>
        public zfcs_contractcontractStageType currentContractStage {
            get {
                return this.currentContractStageField;
            }
            set {
                this.currentContractStageField = value;
            }
        }

        private bool currentContractStageSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentContractStageSpecified {
            get {
                return this.currentContractStageSpecifiedField;
            }
            set {
                this.currentContractStageSpecifiedField = value;
            }
        }

        private schemeVersionType schemeVersionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }

        /// <remarks/>
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_notificationZKTypeProcedureInfo {


        private zfcs_purchaseProcedureCollectingWithFormType collectingField;

        /// <remarks/>
        public zfcs_purchaseProcedureCollectingWithFormType collecting {
            get {
                return this.collectingField;
            }
            set {
                this.collectingField = value;
            }
        }

        private zfcs_purchaseProcedureContractingType contractingField;

        /// <remarks/>
        public zfcs_purchaseProcedureContractingType contracting {
            get {
                return this.contractingField;
            }
            set {
                this.contractingField = value;
            }
        }

        private zfcs_purchaseProcedureOpeningType openingField;

        /// <remarks/>
        public zfcs_purchaseProcedureOpeningType opening {
            get {
                return this.openingField;
            }
            set {
                this.openingField = value;
            }
        }
    }
}

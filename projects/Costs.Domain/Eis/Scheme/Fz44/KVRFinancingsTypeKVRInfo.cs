namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class KVRFinancingsTypeKVRInfo {
        private KVRFinancingsTypeKVRInfoKVR KVRField;

        private financeResourcesType1 KVRYearsInfoField;

        private KVRFinancingsTypeKVRInfoReceiptCode receiptCodeField;

        /// <remarks/>
        public KVRFinancingsTypeKVRInfoKVR KVR {
            get {
                return this.KVRField;
            }
            set {
                this.KVRField = value;
            }
        }

        /// <remarks/>
        public financeResourcesType1 KVRYearsInfo {
            get {
                return this.KVRYearsInfoField;
            }
            set {
                this.KVRYearsInfoField = value;
            }
        }

        /// <remarks/>
        public KVRFinancingsTypeKVRInfoReceiptCode receiptCode {
            get {
                return this.receiptCodeField;
            }
            set {
                this.receiptCodeField = value;
            }
        }

    }
}

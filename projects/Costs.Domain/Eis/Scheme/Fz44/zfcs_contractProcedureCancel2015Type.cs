namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_contractProcedureCancel2015Type {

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


        private long cancelledProcedureIdField;

        /// <remarks/>
        public long cancelledProcedureId {
            get {
                return this.cancelledProcedureIdField;
            }
            set {
                this.cancelledProcedureIdField = value;
            }
        }

        private object[] ItemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contractInvalidationCancel", typeof(zfcs_contractProcedureCancel2015TypeContractInvalidationCancel))]
        [System.Xml.Serialization.XmlElementAttribute("docDate", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("reason", typeof(string))]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
}

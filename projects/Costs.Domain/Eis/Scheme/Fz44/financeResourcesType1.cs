namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class financeResourcesType1 {
        private string currentYearField;

        private string firstYearField;

        private string secondYearField;

        private string subsecYearsField;


        /// <remarks/>
        public string currentYear {
            get {
                return this.currentYearField;
            }
            set {
                this.currentYearField = value;
            }
        }

        /// <remarks/>
        public string firstYear {
            get {
                return this.firstYearField;
            }
            set {
                this.firstYearField = value;
            }
        }

        /// <remarks/>
        public string secondYear {
            get {
                return this.secondYearField;
            }
            set {
                this.secondYearField = value;
            }
        }

        /// <remarks/>
        public string subsecYears {
            get {
                return this.subsecYearsField;
            }
            set {
                this.subsecYearsField = value;
            }
        }

    }
}

namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class relativeAndNotRelativeTerms2022TypeRelativeTermsInfo {
        private long startField;

        private dayType startDayTypeField;

        private bool startDayTypeFieldSpecified;

        private long termField;

        private dayType termDayTypeField;

        private bool termDayTypeFieldSpecified;


        /// <remarks/>
        public long start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }

        /// <remarks/>
        public dayType startDayType {
            get {
                return this.startDayTypeField;
            }
            set {
                this.startDayTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDayTypeSpecified {
            get {
                return this.startDayTypeFieldSpecified;
            }
            set {
                this.startDayTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }

        /// <remarks/>
        public dayType termDayType {
            get {
                return this.termDayTypeField;
            }
            set {
                this.termDayTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool termDayTypeSpecified {
            get {
                return this.termDayTypeFieldSpecified;
            }
            set {
                this.termDayTypeFieldSpecified = value;
            }
        }

    }
}

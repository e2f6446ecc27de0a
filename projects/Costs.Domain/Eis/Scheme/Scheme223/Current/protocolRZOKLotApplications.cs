namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    /// <summary>
    /// Описание атрибутов данных секции "Описание лота заявок".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class protocolRZOKLotApplications {
        
        private string guidField;

        private int ordinalNumberField;

        private string subjectField;

        private protocolRZOKApplicationType[] applicationField;

        private documentRequirementType[] documentsRequirementField;

        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }

        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }

        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("application")]
        public protocolRZOKApplicationType[] application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("documentsRequirement")]
        public documentRequirementType[] documentsRequirement {
            get {
                return this.documentsRequirementField;
            }
            set {
                this.documentsRequirementField = value;
            }
        }
    }
}

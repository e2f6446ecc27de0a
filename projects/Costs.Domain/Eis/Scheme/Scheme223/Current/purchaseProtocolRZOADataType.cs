namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/purchase/1")]
    public class purchaseProtocolRZOADataType : purchaseProtocolBaseDataType {
        
        private System.DateTime procedureDateField;

        private bool procedureDateFieldSpecified;

        private string procedurePlaceField;

        private string commissionNumberField;

        private string commissionNameField;

        private string commissionResultField;

        private protocolRZOALotApplications[] lotApplicationsListField;

        private System.DateTime protocolSignDateField;

        private documentRequirementType[] documentsRequirementField;

        public System.DateTime procedureDate {
            get {
                return this.procedureDateField;
            }
            set {
                this.procedureDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool procedureDateSpecified {
            get {
                return this.procedureDateFieldSpecified;
            }
            set {
                this.procedureDateFieldSpecified = value;
            }
        }

        public string procedurePlace {
            get {
                return this.procedurePlaceField;
            }
            set {
                this.procedurePlaceField = value;
            }
        }

        public string commissionNumber {
            get {
                return this.commissionNumberField;
            }
            set {
                this.commissionNumberField = value;
            }
        }

        public string commissionName {
            get {
                return this.commissionNameField;
            }
            set {
                this.commissionNameField = value;
            }
        }

        public string commissionResult {
            get {
                return this.commissionResultField;
            }
            set {
                this.commissionResultField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("protocolLotApplications", IsNullable=false)]
        public protocolRZOALotApplications[] lotApplicationsList {
            get {
                return this.lotApplicationsListField;
            }
            set {
                this.lotApplicationsListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime protocolSignDate {
            get {
                return this.protocolSignDateField;
            }
            set {
                this.protocolSignDateField = value;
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

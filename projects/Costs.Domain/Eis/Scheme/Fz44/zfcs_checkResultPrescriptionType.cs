namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_checkResultPrescriptionType {
        
        private string prescriptionNumberField;
        
        private System.DateTime prescriptionDateField;

        private bool prescriptionDateFieldSpecified;

        private System.DateTime prescriptionExecDateField;

        private bool prescriptionExecDateFieldSpecified;

        private string prescriptionTextField;

        private zfcs_controlRegistersAttachmentType[] attachmentsField;

        private zfcs_appealDetailsType prescriptionAppealField;

        private prescriptionTypeRef prescriptionTypeField;

        public string prescriptionNumber {
            get {
                return this.prescriptionNumberField;
            }
            set {
                this.prescriptionNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime prescriptionDate {
            get {
                return this.prescriptionDateField;
            }
            set {
                this.prescriptionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescriptionDateSpecified {
            get {
                return this.prescriptionDateFieldSpecified;
            }
            set {
                this.prescriptionDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime prescriptionExecDate {
            get {
                return this.prescriptionExecDateField;
            }
            set {
                this.prescriptionExecDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescriptionExecDateSpecified {
            get {
                return this.prescriptionExecDateFieldSpecified;
            }
            set {
                this.prescriptionExecDateFieldSpecified = value;
            }
        }
        
        public string prescriptionText {
            get {
                return this.prescriptionTextField;
            }
            set {
                this.prescriptionTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_controlRegistersAttachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        public zfcs_appealDetailsType prescriptionAppeal {
            get {
                return this.prescriptionAppealField;
            }
            set {
                this.prescriptionAppealField = value;
            }
        }
        
        public prescriptionTypeRef prescriptionType {
            get {
                return this.prescriptionTypeField;
            }
            set {
                this.prescriptionTypeField = value;
            }
        }
    }
}

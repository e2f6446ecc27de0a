namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_unplannedEventProjectType))]
    public partial class zfcs_unplannedEventType {
        
        private zfcs_unplannedCheckCommonInfoType commonInfoField;
        
        private zfcs_unplannedEventTypeUnplannedEventType unplannedEventTypeField;
        
        private zfcs_periodType periodField;
        
        private zfcs_organizationRef inspectorField;
        
        private System.DateTime inspectionDateField;
        
        private System.DateTime receivingDateField;
        
        private bool receivingDateFieldSpecified;
        
        private string inspectionPlaceField;
        
        private zfcs_unplannedEventTypeVideoConfInfo videoConfInfoField;
        
        private zfcs_unplannedCheckSubjectPlanType[] checkedSubjectField;
        
        private zfcs_unplannedEventTypeBase baseField;
        
        private zfcs_unplannedCheckCheckedObjectType checkedObjectField;
        
        private zfcs_controlRegistersProlongationInfoType[] prolongationInfoField;
        
        private zfcs_printFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;

        private zfcs_unplannedCheckTransferType[] unplannedCheckTransferField;
        
        private schemeVersionType schemeVersionField;
        
        public zfcs_unplannedCheckCommonInfoType commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }
        
        public zfcs_unplannedEventTypeUnplannedEventType unplannedEventType {
            get {
                return this.unplannedEventTypeField;
            }
            set {
                this.unplannedEventTypeField = value;
            }
        }
        
        public zfcs_periodType period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public zfcs_organizationRef inspector {
            get {
                return this.inspectorField;
            }
            set {
                this.inspectorField = value;
            }
        }
        
        public System.DateTime inspectionDate {
            get {
                return this.inspectionDateField;
            }
            set {
                this.inspectionDateField = value;
            }
        }
        
        public System.DateTime receivingDate {
            get {
                return this.receivingDateField;
            }
            set {
                this.receivingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool receivingDateSpecified {
            get {
                return this.receivingDateFieldSpecified;
            }
            set {
                this.receivingDateFieldSpecified = value;
            }
        }
        
        public string inspectionPlace {
            get {
                return this.inspectionPlaceField;
            }
            set {
                this.inspectionPlaceField = value;
            }
        }
        
        public zfcs_unplannedEventTypeVideoConfInfo videoConfInfo {
            get {
                return this.videoConfInfoField;
            }
            set {
                this.videoConfInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("checkedSubject")]
        public zfcs_unplannedCheckSubjectPlanType[] checkedSubject {
            get {
                return this.checkedSubjectField;
            }
            set {
                this.checkedSubjectField = value;
            }
        }
        
        public zfcs_unplannedEventTypeBase @base {
            get {
                return this.baseField;
            }
            set {
                this.baseField = value;
            }
        }
        
        public zfcs_unplannedCheckCheckedObjectType checkedObject {
            get {
                return this.checkedObjectField;
            }
            set {
                this.checkedObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("prolongationInfo")]
        public zfcs_controlRegistersProlongationInfoType[] prolongationInfo {
            get {
                return this.prolongationInfoField;
            }
            set {
                this.prolongationInfoField = value;
            }
        }
        
        public zfcs_printFormType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }
        
        public zfcs_extPrintFormType extPrintForm {
            get {
                return this.extPrintFormField;
            }
            set {
                this.extPrintFormField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("unplannedCheckTransfer")]
        public zfcs_unplannedCheckTransferType[] unplannedCheckTransfer {
            get {
                return this.unplannedCheckTransferField;
            }
            set {
                this.unplannedCheckTransferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public schemeVersionType schemeVersion {
            get {
                return this.schemeVersionField;
            }
            set {
                this.schemeVersionField = value;
            }
        }
    }
}

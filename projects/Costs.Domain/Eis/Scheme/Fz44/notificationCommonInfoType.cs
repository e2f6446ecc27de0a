namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="notificationCommonInfoType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationCommonInfoType1 {

        private string purchaseNumberField;

        private string docNumberField;

        private System.DateTime directDTField;

        private bool directDTFieldSpecified;

        private System.DateTime plannedPublishDateField;

        private System.DateTime publishDTInEISField;

        private bool publishDTInEISFieldSpecified;

        private string hrefField;

        private bool isBudgetUnionStateField;

        private bool isBudgetUnionStateFieldSpecified;

        private bool isGOZField;

        private bool isGOZFieldSpecified;

        private bool isBBSTField;

        private bool isBBSTFieldSpecified;

        private string purchaseObjectInfoField;

        private placingWayRef placingWayField;

        private ETPRef eTPField;

        private article15PartsType article15FeaturesInfoField;

        private bool article15FeaturesInfoFieldSpecified;

        private attachmentType[] article15AttachmentsField;

        private bool contractConclusionOnSt83Ch2Field;

        private bool contractConclusionOnSt83Ch2FieldSpecified;

        public notificationCommonInfoType1() {
            this.isBudgetUnionStateField = true;
            this.isBBSTField = true;
        }

        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }

        public System.DateTime directDT {
            get {
                return this.directDTField;
            }
            set {
                this.directDTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDTSpecified {
            get {
                return this.directDTFieldSpecified;
            }
            set {
                this.directDTFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime plannedPublishDate {
            get {
                return this.plannedPublishDateField;
            }
            set {
                this.plannedPublishDateField = value;
            }
        }

        public System.DateTime publishDTInEIS {
            get {
                return this.publishDTInEISField;
            }
            set {
                this.publishDTInEISField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDTInEISSpecified {
            get {
                return this.publishDTInEISFieldSpecified;
            }
            set {
                this.publishDTInEISFieldSpecified = value;
            }
        }

        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }

        public bool isBudgetUnionState {
            get {
                return this.isBudgetUnionStateField;
            }
            set {
                this.isBudgetUnionStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBudgetUnionStateSpecified {
            get {
                return this.isBudgetUnionStateFieldSpecified;
            }
            set {
                this.isBudgetUnionStateFieldSpecified = value;
            }
        }

        public bool isGOZ {
            get {
                return this.isGOZField;
            }
            set {
                this.isGOZField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGOZSpecified {
            get {
                return this.isGOZFieldSpecified;
            }
            set {
                this.isGOZFieldSpecified = value;
            }
        }

        public bool isBBST {
            get {
                return this.isBBSTField;
            }
            set {
                this.isBBSTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBBSTSpecified {
            get {
                return this.isBBSTFieldSpecified;
            }
            set {
                this.isBBSTFieldSpecified = value;
            }
        }

        public string purchaseObjectInfo {
            get {
                return this.purchaseObjectInfoField;
            }
            set {
                this.purchaseObjectInfoField = value;
            }
        }

        public placingWayRef placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }

        public ETPRef ETP {
            get {
                return this.eTPField;
            }
            set {
                this.eTPField = value;
            }
        }

        public article15PartsType article15FeaturesInfo {
            get {
                return this.article15FeaturesInfoField;
            }
            set {
                this.article15FeaturesInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool article15FeaturesInfoSpecified {
            get {
                return this.article15FeaturesInfoFieldSpecified;
            }
            set {
                this.article15FeaturesInfoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
        public attachmentType[] article15Attachments {
            get {
                return this.article15AttachmentsField;
            }
            set {
                this.article15AttachmentsField = value;
            }
        }

        public bool contractConclusionOnSt83Ch2 {
            get {
                return this.contractConclusionOnSt83Ch2Field;
            }
            set {
                this.contractConclusionOnSt83Ch2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractConclusionOnSt83Ch2Specified {
            get {
                return this.contractConclusionOnSt83Ch2FieldSpecified;
            }
            set {
                this.contractConclusionOnSt83Ch2FieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class notificationTypePurchaseResponsibleInfo {
        
        private organizationType responsibleOrgInfoField;
        
        private responsibleRoleEPType responsibleRoleField;
        
        private contactInfoType1 responsibleInfoField;
        
        private organizationType specializedOrgInfoField;
        
        public organizationType responsibleOrgInfo {
            get {
                return this.responsibleOrgInfoField;
            }
            set {
                this.responsibleOrgInfoField = value;
            }
        }
        
        public responsibleRoleEPType responsibleRole {
            get {
                return this.responsibleRoleField;
            }
            set {
                this.responsibleRoleField = value;
            }
        }
        
        public contactInfoType1 responsibleInfo {
            get {
                return this.responsibleInfoField;
            }
            set {
                this.responsibleInfoField = value;
            }
        }
        
        public organizationType specializedOrgInfo {
            get {
                return this.specializedOrgInfoField;
            }
            set {
                this.specializedOrgInfoField = value;
            }
        }
    }
}

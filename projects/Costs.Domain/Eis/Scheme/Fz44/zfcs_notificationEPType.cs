using System.Linq;

namespace Costs.Eis.Scheme.Fz44 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationEPType : IИзвещениеFcs, ICustomerRegnumsProvider, IPurchaseResponsibleFcs, IPurchaseResponsibleProvider {
        
        private long idField;

        private bool idFieldSpecified;

        private string externalIdField;

        private string purchaseNumberField;

        private System.DateTime directDateField;

        private bool directDateFieldSpecified;

        private System.DateTime docPublishDateField;

        private bool docPublishDateFieldSpecified;

        private string docNumberField;

        private string hrefField;

        private zfcs_printFormType printFormField;

        private zfcs_extPrintFormType extPrintFormField;

        private string purchaseObjectInfoField;

        private bool isBudgetUnionStateField;

        private bool isBudgetUnionStateFieldSpecified;

        private bool isGOZField;

        private bool isGOZFieldSpecified;

        private bool isBBSTField;

        private bool isBBSTFieldSpecified;

        private zfcs_notificationEPTypePurchaseResponsible purchaseResponsibleField;
        private zfcs_placingWayType placingWayField;

        private article15PartsType article15FeaturesInfoField;

        private bool article15FeaturesInfoFieldSpecified;

        private zfcs_attachmentType[] article15AttachmentsField;
        private bool contractConclusionOnSt83Ch2Field;

        private bool contractConclusionOnSt83Ch2FieldSpecified;

        private zfcs_notificationEPTypeLot lotField;

        private zfcs_attachmentType[] attachmentsField;
        
        private zfcs_notificationModificationType modificationField;

        private bool okpd2okved2Field;

        private bool okpd2okved2FieldSpecified;
        
        private schemeVersionType schemeVersionField;
        public System.Collections.Generic.IEnumerable<string> CustomerRegnums {
			get {
				return this.lot?.customerRequirements
						.Select(r => r.customer?.regNum);
			}
		}

		public string regNum => this.purchaseResponsible?.responsibleOrg?.regNum;

		public zfcs_responsibleRoleType responsibleRole => this.purchaseResponsible?.responsibleRole ?? zfcs_responsibleRoleType.CU;

		public string FullName => this.purchaseResponsible?.responsibleOrg?.fullName;

		public string Inn => this.purchaseResponsible?.responsibleOrg?.INN;

		public string Kpp => this.purchaseResponsible?.responsibleOrg?.KPP;

		public string Regnum => this.purchaseResponsible?.responsibleOrg?.regNum;

		public zfcs_notificationEPType() {
            this.isBudgetUnionStateField = true;
            this.isGOZField = true;
            this.isBBSTField = true;
        }
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        public System.DateTime directDate {
            get {
                return this.directDateField;
            }
            set {
                this.directDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDateSpecified {
            get {
                return this.directDateFieldSpecified;
            }
            set {
                this.directDateFieldSpecified = value;
            }
        }
        
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool docPublishDateSpecified {
            get {
                return this.docPublishDateFieldSpecified;
            }
            set {
                this.docPublishDateFieldSpecified = value;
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
        
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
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
        
        public string purchaseObjectInfo {
            get {
                return this.purchaseObjectInfoField;
            }
            set {
                this.purchaseObjectInfoField = value;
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
        
        public zfcs_notificationEPTypePurchaseResponsible purchaseResponsible {
            get {
                return this.purchaseResponsibleField;
            }
            set {
                this.purchaseResponsibleField = value;
            }
        }

        public zfcs_placingWayType placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] article15Attachments {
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

        public zfcs_notificationEPTypeLot lot {
            get {
                return this.lotField;
            }
            set {
                this.lotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        public zfcs_notificationModificationType modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        public bool okpd2okved2 {
            get {
                return this.okpd2okved2Field;
            }
            set {
                this.okpd2okved2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okpd2okved2Specified {
            get {
                return this.okpd2okved2FieldSpecified;
            }
            set {
                this.okpd2okved2FieldSpecified = value;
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

namespace Costs.Eis.Scheme.Fz44 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZPType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationZakAType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationPOType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationOKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationLotChangeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationEFType))]
    public partial class zfcs_purchaseNotificationType : IPurchaseResponsibleProvider
    {
        public string FullName => purchaseResponsible?.responsibleOrg?.fullName;
        public string Inn => purchaseResponsible?.responsibleOrg?.INN;
        public string Kpp => purchaseResponsible?.responsibleOrg?.KPP;

        public string Regnum => purchaseResponsible?.responsibleOrg?.regNum;

        private long idField;

        private bool idFieldSpecified;

        private string externalIdField;

        private string purchaseNumberField;

        private System.DateTime directDateField;

        private bool directDateFieldSpecified;

        private System.DateTime docPublishDateField;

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

        private zfcs_purchaseNotificationTypePurchaseResponsible purchaseResponsibleField;

        private zfcs_placingWayType placingWayField;

        private article15PartsType article15FeaturesInfoField;

        private bool article15FeaturesInfoFieldSpecified;

        private zfcs_attachmentType[] article15AttachmentsField;

        private bool contractConclusionOnSt83Ch2Field;

        private bool contractConclusionOnSt83Ch2FieldSpecified;

        private bool okpd2okved2Field;

        private bool okpd2okved2FieldSpecified;

        private schemeVersionType schemeVersionField;

        public zfcs_purchaseNotificationType() {
            this.isBudgetUnionStateField = true;
            this.isBBSTField = true;
        }

        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }

        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }

        /// <remarks/>
        public System.DateTime directDate {
            get {
                return this.directDateField;
            }
            set {
                this.directDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directDateSpecified {
            get {
                return this.directDateFieldSpecified;
            }
            set {
                this.directDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public System.DateTime docPublishDate {
            get {
                return this.docPublishDateField;
            }
            set {
                this.docPublishDateField = value;
            }
        }

        /// <remarks/>
        public string docNumber {
            get {
                return this.docNumberField;
            }
            set {
                this.docNumberField = value;
            }
        }

        /// <remarks/>
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }

        /// <remarks/>
        public zfcs_printFormType printForm {
            get {
                return this.printFormField;
            }
            set {
                this.printFormField = value;
            }
        }

        /// <remarks/>
        public zfcs_extPrintFormType extPrintForm {
            get {
                return this.extPrintFormField;
            }
            set {
                this.extPrintFormField = value;
            }
        }

        /// <remarks/>
        public string purchaseObjectInfo {
            get {
                return this.purchaseObjectInfoField;
            }
            set {
                this.purchaseObjectInfoField = value;
            }
        }

        /// <remarks/>
        public bool isBudgetUnionState {
            get {
                return this.isBudgetUnionStateField;
            }
            set {
                this.isBudgetUnionStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBudgetUnionStateSpecified {
            get {
                return this.isBudgetUnionStateFieldSpecified;
            }
            set {
                this.isBudgetUnionStateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isGOZ {
            get {
                return this.isGOZField;
            }
            set {
                this.isGOZField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGOZSpecified {
            get {
                return this.isGOZFieldSpecified;
            }
            set {
                this.isGOZFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isBBST {
            get {
                return this.isBBSTField;
            }
            set {
                this.isBBSTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isBBSTSpecified {
            get {
                return this.isBBSTFieldSpecified;
            }
            set {
                this.isBBSTFieldSpecified = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseNotificationTypePurchaseResponsible purchaseResponsible {
            get {
                return this.purchaseResponsibleField;
            }
            set {
                this.purchaseResponsibleField = value;
            }
        }

        /// <remarks/>
        public zfcs_placingWayType placingWay {
            get {
                return this.placingWayField;
            }
            set {
                this.placingWayField = value;
            }
        }

        /// <remarks/>
        public article15PartsType article15FeaturesInfo {
            get {
                return this.article15FeaturesInfoField;
            }
            set {
                this.article15FeaturesInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool article15FeaturesInfoSpecified {
            get {
                return this.article15FeaturesInfoFieldSpecified;
            }
            set {
                this.article15FeaturesInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_attachmentType[] article15Attachments {
            get {
                return this.article15AttachmentsField;
            }
            set {
                this.article15AttachmentsField = value;
            }
        }

        /// <remarks/>
        public bool contractConclusionOnSt83Ch2 {
            get {
                return this.contractConclusionOnSt83Ch2Field;
            }
            set {
                this.contractConclusionOnSt83Ch2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractConclusionOnSt83Ch2Specified {
            get {
                return this.contractConclusionOnSt83Ch2FieldSpecified;
            }
            set {
                this.contractConclusionOnSt83Ch2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool okpd2okved2 {
            get {
                return this.okpd2okved2Field;
            }
            set {
                this.okpd2okved2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool okpd2okved2Specified {
            get {
                return this.okpd2okved2FieldSpecified;
            }
            set {
                this.okpd2okved2FieldSpecified = value;
            }
        }

        /// <remarks/>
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

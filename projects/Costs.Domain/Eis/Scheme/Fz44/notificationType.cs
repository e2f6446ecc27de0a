namespace Costs.Eis.Scheme.Fz44 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakAType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZakKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZPPFType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZPType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZKType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKDPFType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKDType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKOUPFType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKOUType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKPFType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOKType))]
    public partial class notificationType : IPurchaseResponsibleProvider
    {
        public string FullName => purchaseResponsibleInfo?.responsibleOrgInfo?.fullName;
        public string Inn => purchaseResponsibleInfo?.responsibleOrgInfo?.INN;
        public string Kpp => purchaseResponsibleInfo?.responsibleOrgInfo?.KPP;

        public string Regnum => purchaseResponsibleInfo?.responsibleOrgInfo?.regNum;

        private long idField;

        private bool idFieldSpecified;

        private string externalIdField;

        private int versionNumberField;

        private bool versionNumberFieldSpecified;

        private notificationCommonInfoType1 commonInfoField;

        private notificationTypePurchaseResponsibleInfo purchaseResponsibleInfoField;

        private printFormType printFormInfoField;

        private extPrintFormType extPrintFormInfoField;

        private attachmentType[] attachmentsInfoField;

        private notificationTypeServiceSigns serviceSignsField;

        private schemeVersionType schemeVersionField;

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
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public notificationCommonInfoType1 commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

        /// <remarks/>
        public notificationTypePurchaseResponsibleInfo purchaseResponsibleInfo {
            get {
                return this.purchaseResponsibleInfoField;
            }
            set {
                this.purchaseResponsibleInfoField = value;
            }
        }

        /// <remarks/>
        public printFormType printFormInfo {
            get {
                return this.printFormInfoField;
            }
            set {
                this.printFormInfoField = value;
            }
        }

        /// <remarks/>
        public extPrintFormType extPrintFormInfo {
            get {
                return this.extPrintFormInfoField;
            }
            set {
                this.extPrintFormInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
        public attachmentType[] attachmentsInfo {
            get {
                return this.attachmentsInfoField;
            }
            set {
                this.attachmentsInfoField = value;
            }
        }

        /// <remarks/>
        public notificationTypeServiceSigns serviceSigns {
            get {
                return this.serviceSignsField;
            }
            set {
                this.serviceSignsField = value;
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

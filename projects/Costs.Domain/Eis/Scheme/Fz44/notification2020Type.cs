namespace Costs.Eis.Scheme.Fz44 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEZK2020Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEOK2020Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(notificationEF2020Type))]
    public partial class notification2020Type : IPurchaseResponsibleProvider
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

        private notification2020TypeCommonInfo commonInfoField;

        private notification2020TypePurchaseResponsibleInfo purchaseResponsibleInfoField;

        private printFormType printFormInfoField;

        private extPrintFormType extPrintFormInfoField;

        private attachmentWithKindType[] attachmentsInfoField;

        private notification2020TypeServiceSigns serviceSignsField;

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
        public notification2020TypeCommonInfo commonInfo {
            get {
                return this.commonInfoField;
            }
            set {
                this.commonInfoField = value;
            }
        }

        /// <remarks/>
        public notification2020TypePurchaseResponsibleInfo purchaseResponsibleInfo {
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
        public attachmentWithKindType[] attachmentsInfo {
            get {
                return this.attachmentsInfoField;
            }
            set {
                this.attachmentsInfoField = value;
            }
        }

        /// <remarks/>
        public notification2020TypeServiceSigns serviceSigns {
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

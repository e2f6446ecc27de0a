namespace Costs.Eis.Scheme.Fz44 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationISOType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_notificationISMType))]
    public partial class zfcs_purchaseNotificationISType : IPurchaseResponsibleProvider
    {
        public string FullName => purchaseResponsible?.responsibleOrg?.fullName;
        public string Inn => purchaseResponsible?.responsibleOrg?.INN;
        public string Kpp => purchaseResponsible?.responsibleOrg?.KPP;

        public string Regnum => purchaseResponsible?.responsibleOrg?.regNum;

        private long idField;

        private bool idFieldSpecified;

        private string externalIdField;

        private string purchaseNumberField;

        private System.DateTime docPublishDateField;

        private string docNumberField;

        private string hrefField;

        private zfcs_printFormType printFormField;

        private string purchaseObjectInfoField;

        private string normativeActRequisitesField;

        private zfcs_purchaseNotificationISTypePurchaseResponsible purchaseResponsibleField;

        private zfcs_placingWayType placingWayField;

        private bool okpd2okved2Field;

        private bool okpd2okved2FieldSpecified;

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
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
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
        public string purchaseObjectInfo {
            get {
                return this.purchaseObjectInfoField;
            }
            set {
                this.purchaseObjectInfoField = value;
            }
        }

        /// <remarks/>
        public string normativeActRequisites {
            get {
                return this.normativeActRequisitesField;
            }
            set {
                this.normativeActRequisitesField = value;
            }
        }

        /// <remarks/>
        public zfcs_purchaseNotificationISTypePurchaseResponsible purchaseResponsible {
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

namespace Costs.Eis.Scheme.Scheme223.Current
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class contractCompletingInfoExportType
    {
        private string guidField;
        private string registrationNumberField;
        private string contractRegistrationNumberField;
        private contractCompletingStatusType statusField;
        private bool statusFieldSpecified;
        private System.DateTime publicationDateField;
        private bool publicationDateFieldSpecified;
        private contractCompletingInfoExportTypePlacer placerField;
        private string subjectRFField;

        public string guid
        {
            get { return this.guidField; }
            set { this.guidField = value; }
        }

        public string registrationNumber
        {
            get { return this.registrationNumberField; }
            set { this.registrationNumberField = value; }
        }

        public string contractRegistrationNumber
        {
            get { return this.contractRegistrationNumberField; }
            set { this.contractRegistrationNumberField = value; }
        }

        public contractCompletingStatusType status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get { return this.statusFieldSpecified; }
            set { this.statusFieldSpecified = value; }
        }

        public System.DateTime publicationDate
        {
            get { return this.publicationDateField; }
            set { this.publicationDateField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateSpecified
        {
            get { return this.publicationDateFieldSpecified; }
            set { this.publicationDateFieldSpecified = value; }
        }

        public contractCompletingInfoExportTypePlacer placer
        {
            get { return this.placerField; }
            set { this.placerField = value; }
        }

        public string subjectRF
        {
            get { return this.subjectRFField; }
            set { this.subjectRFField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/223fz/customerListInfo/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://zakupki.gov.ru/223fz/customerListInfo/1", IsNullable = false)]
    public class customerListInfo
    {
        private extendedType extendedTypeField;
        private status statusField;
        private type typeField;
        private string authorityField;
        private string innAuthorityField;
        private string kppAuthorityField;
        private string ogrnAuthorityField;
        private customerForList[] customersField;
        private System.DateTime publicationDateTimeField;
        private bool publicationDateTimeFieldSpecified;
        private string guidField;

        public extendedType extendedType
        {
            get { return this.extendedTypeField; }
            set { this.extendedTypeField = value; }
        }

        public status status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        public type type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        public string authority
        {
            get { return this.authorityField; }
            set { this.authorityField = value; }
        }

        public string innAuthority
        {
            get { return this.innAuthorityField; }
            set { this.innAuthorityField = value; }
        }

        public string kppAuthority
        {
            get { return this.kppAuthorityField; }
            set { this.kppAuthorityField = value; }
        }

        public string ogrnAuthority
        {
            get { return this.ogrnAuthorityField; }
            set { this.ogrnAuthorityField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("customers")]
        public customerForList[] customers
        {
            get { return this.customersField; }
            set { this.customersField = value; }
        }

        public System.DateTime publicationDateTime
        {
            get { return this.publicationDateTimeField; }
            set { this.publicationDateTimeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicationDateTimeSpecified
        {
            get { return this.publicationDateTimeFieldSpecified; }
            set { this.publicationDateTimeFieldSpecified = value; }
        }

        public string guid
        {
            get { return this.guidField; }
            set { this.guidField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/customerListInfo/1")]
    public class customerForList
    {
        private linkSelectCustomerPzGo[] listSelectPzGoField;
        private linkSelectDocumentType[] listSelectDocumentTypeField;
        private agency customerAgencyField;
        private bool innovVolumeCheckedField;

        [System.Xml.Serialization.XmlElementAttribute("listSelectPzGo")]
        public linkSelectCustomerPzGo[] listSelectPzGo
        {
            get { return this.listSelectPzGoField; }
            set { this.listSelectPzGoField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("listSelectDocumentType")]
        public linkSelectDocumentType[] listSelectDocumentType
        {
            get { return this.listSelectDocumentTypeField; }
            set { this.listSelectDocumentTypeField = value; }
        }

        public agency customerAgency
        {
            get { return this.customerAgencyField; }
            set { this.customerAgencyField = value; }
        }

        public bool innovVolumeChecked
        {
            get { return this.innovVolumeCheckedField; }
            set { this.innovVolumeCheckedField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/customerListInfo/1")]
    public class planRegistryTree
    {
        private string reestrNumberField;
        private System.DateTime periodFromField;
        private System.DateTime periodToField;

        public string reestrNumber
        {
            get { return this.reestrNumberField; }
            set { this.reestrNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime periodFrom
        {
            get { return this.periodFromField; }
            set { this.periodFromField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime periodTo
        {
            get { return this.periodToField; }
            set { this.periodToField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/customerListInfo/1")]
    public class agency
    {
        private string nameField;
        private string innField;
        private string kppField;
        private string ogrnField;

        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        public string inn
        {
            get { return this.innField; }
            set { this.innField = value; }
        }

        public string kpp
        {
            get { return this.kppField; }
            set { this.kppField = value; }
        }

        public string ogrn
        {
            get { return this.ogrnField; }
            set { this.ogrnField = value; }
        }
    }
}

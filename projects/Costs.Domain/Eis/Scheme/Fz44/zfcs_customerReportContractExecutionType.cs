using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionType : zfcs_customerReportType {
        
        private zfcs_customerReportContractExecutionTypeCustomer customerField;
        
        private zfcs_customerReportContractExecutionTypeContractInfo contractInfoField;
        
        private zfcs_customerReportContractExecutionTypeSupplier[] suppliersField;
        
        private zfcs_customerReportContractExecutionTypeExecutionInfo executionInfoField;
        
        private zfcs_customerReportContractExecutionTypeImproperExecutionInfo improperExecutionInfoField;
        
        private zfcs_customerReportContractExecutionTypeModifyTerminateInfo modifyTerminateInfoField;
        
        /// <remarks/>
        public zfcs_customerReportContractExecutionTypeCustomer customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportContractExecutionTypeContractInfo contractInfo {
            get {
                return this.contractInfoField;
            }
            set {
                this.contractInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("supplier", IsNullable=false)]
        public zfcs_customerReportContractExecutionTypeSupplier[] suppliers {
            get {
                return this.suppliersField;
            }
            set {
                this.suppliersField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportContractExecutionTypeExecutionInfo executionInfo {
            get {
                return this.executionInfoField;
            }
            set {
                this.executionInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportContractExecutionTypeImproperExecutionInfo improperExecutionInfo {
            get {
                return this.improperExecutionInfoField;
            }
            set {
                this.improperExecutionInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_customerReportContractExecutionTypeModifyTerminateInfo modifyTerminateInfo {
            get {
                return this.modifyTerminateInfoField;
            }
            set {
                this.modifyTerminateInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionTypeCustomer : zfcs_organizationInfoExtendedType {
        
        private zfcs_OKTMOPPORef oKTMOPPOField;
        
        private zfcs_OKFSRef oKFSField;
        
        /// <remarks/>
        public zfcs_OKTMOPPORef OKTMOPPO {
            get {
                return this.oKTMOPPOField;
            }
            set {
                this.oKTMOPPOField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_OKFSRef OKFS {
            get {
                return this.oKFSField;
            }
            set {
                this.oKFSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionTypeContractInfo {
        
        private string contractRegNumField;
        
        private string contractNumberField;
        
        private zfcs_customerReportContractExecutionTypeContractInfoProduct[] productField;
        
        private string purchaseCodeField;
        
        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
        /// <remarks/>
        public string contractRegNum {
            get {
                return this.contractRegNumField;
            }
            set {
                this.contractRegNumField = value;
            }
        }
        
        /// <remarks/>
        public string contractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public zfcs_customerReportContractExecutionTypeContractInfoProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseCode {
            get {
                return this.purchaseCodeField;
            }
            set {
                this.purchaseCodeField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionTypeContractInfoProduct {
        
        private object itemField;
        
        private zfcs_OKPDRef item1Field;
        
        private Item1ChoiceType item1ElementNameField;
        
        private string nameField;
        
        private zfcs_customerReportContractExecutionTypeContractInfoProductFinanceSources[] financeSourcesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("externalSid", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("productInfo", typeof(zfcs_contractProcedure2015SearchProductsAttrsType))]
        [System.Xml.Serialization.XmlElementAttribute("sid", typeof(long))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public zfcs_OKPDRef Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("financeSources")]
        public zfcs_customerReportContractExecutionTypeContractInfoProductFinanceSources[] financeSources {
            get {
                return this.financeSourcesField;
            }
            set {
                this.financeSourcesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchProductsAttrsType {
        
        private object itemField;
        
        private ItemChoiceType22 itemElementNameField;
        
        private string nameField;
        
        private zfcs_contractOKEIType oKEIField;
        
        private string priceField;
        
        private object item1Field;
        
        private string sumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(zfcs_KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(zfcs_OKPDRef))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType22 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_contractOKEIType OKEI {
            get {
                return this.oKEIField;
            }
            set {
                this.oKEIField = value;
            }
        }
        
        /// <remarks/>
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("quantity", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("volumeTextForm", typeof(string))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        public string sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="zfcs_contract.OKEIType", Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractOKEIType {
        
        private string codeField;
        
        private string nationalCodeField;
        
        private string trueNationalCodeField;
        
        private string fullNameField;
        
        private string nationalNameField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string nationalCode {
            get {
                return this.nationalCodeField;
            }
            set {
                this.nationalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string trueNationalCode {
            get {
                return this.trueNationalCodeField;
            }
            set {
                this.trueNationalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        public string nationalName {
            get {
                return this.nationalNameField;
            }
            set {
                this.nationalNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionTypeContractInfoProductFinanceSources
    {

        private zfcs_customerReportFinanceSourceTypeEnum codeField;

        private string nameField;

        /// <remarks/>
        public zfcs_customerReportFinanceSourceTypeEnum code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_customerReportContractExecutionTypeSupplier {
        
        private object[] itemsField;
        
        private ItemsChoiceType13[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("INN", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("KPP", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("OKFS", typeof(zfcs_OKFSRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKOPF", typeof(zfcs_okopfRef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPO", typeof(zfcs_OKPORef))]
        [System.Xml.Serialization.XmlElementAttribute("OKSM", typeof(zfcs_OKSMRef))]
        [System.Xml.Serialization.XmlElementAttribute("address", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("email", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("fullName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("notPublishedOnEIS", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("phone", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("status", typeof(zfcs_customerReportSupplierStatusEnum))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType13[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}

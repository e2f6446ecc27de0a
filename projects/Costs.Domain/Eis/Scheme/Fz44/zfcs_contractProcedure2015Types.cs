namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015BankGuaranteePaymentType {
        
        private object itemField;
        
        private object item1Field;
        
        [System.Xml.Serialization.XmlElementAttribute("regNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("regNumberNotPublishedOnEIS", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("docNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("docNumberNotPublishedOnEIS", typeof(bool))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        private string improperExecInfoField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirements requirementsField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentTypePaid paidField;
        
        private string bankCancelDetailsField;
        
        private string improperGuaranteePaymentInfoField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentTypeRestructure restructureField;
        
        public string improperExecInfo {
            get {
                return this.improperExecInfoField;
            }
            set {
                this.improperExecInfoField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirements requirements {
            get {
                return this.requirementsField;
            }
            set {
                this.requirementsField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentTypePaid paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        public string bankCancelDetails {
            get {
                return this.bankCancelDetailsField;
            }
            set {
                this.bankCancelDetailsField = value;
            }
        }
        
        public string improperGuaranteePaymentInfo {
            get {
                return this.improperGuaranteePaymentInfoField;
            }
            set {
                this.improperGuaranteePaymentInfoField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentTypeRestructure restructure {
            get {
                return this.restructureField;
            }
            set {
                this.restructureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirements {
        
        private System.DateTime requirementsDateField;
        
        private string paymentAmountField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirementsPaymentAmountDetail paymentAmountDetailField;
        
        private zfcs_currencyRef currencyField;
        
        private zfcs_currencyRateContract2015 currencyRateField;
        
        private string paymentAmountRURField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime requirementsDate {
            get {
                return this.requirementsDateField;
            }
            set {
                this.requirementsDateField = value;
            }
        }
        
        public string paymentAmount {
            get {
                return this.paymentAmountField;
            }
            set {
                this.paymentAmountField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirementsPaymentAmountDetail paymentAmountDetail {
            get {
                return this.paymentAmountDetailField;
            }
            set {
                this.paymentAmountDetailField = value;
            }
        }
        
        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public zfcs_currencyRateContract2015 currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public string paymentAmountRUR {
            get {
                return this.paymentAmountRURField;
            }
            set {
                this.paymentAmountRURField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015BankGuaranteePaymentTypeRequirementsPaymentAmountDetail {
        
        private string refundAmountField;
        
        private string penaltiesAmountField;
        
        private string lossNotCoveredAmountField;
        
        private string warrantyAmountField;
        
        private string otherAmountField;
        
        public string refundAmount {
            get {
                return this.refundAmountField;
            }
            set {
                this.refundAmountField = value;
            }
        }
        
        public string penaltiesAmount {
            get {
                return this.penaltiesAmountField;
            }
            set {
                this.penaltiesAmountField = value;
            }
        }
        
        public string lossNotCoveredAmount {
            get {
                return this.lossNotCoveredAmountField;
            }
            set {
                this.lossNotCoveredAmountField = value;
            }
        }
        
        public string warrantyAmount {
            get {
                return this.warrantyAmountField;
            }
            set {
                this.warrantyAmountField = value;
            }
        }
        
        public string otherAmount {
            get {
                return this.otherAmountField;
            }
            set {
                this.otherAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015BankGuaranteePaymentTypePaid {
        
        private string nameField;
        
        private System.DateTime documentDateField;
        
        private string documentNumField;
        
        private zfcs_currencyRef currencyField;
        
        private string bankPaidField;
        
        private zfcs_currencyRateContract2015 currencyRateField;
        
        private string bankPaidRURField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }
        
        public string documentNum {
            get {
                return this.documentNumField;
            }
            set {
                this.documentNumField = value;
            }
        }
        
        public zfcs_currencyRef currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string bankPaid {
            get {
                return this.bankPaidField;
            }
            set {
                this.bankPaidField = value;
            }
        }
        
        public zfcs_currencyRateContract2015 currencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public string bankPaidRUR {
            get {
                return this.bankPaidRURField;
            }
            set {
                this.bankPaidRURField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015BankGuaranteePaymentTypeRestructure {
        
        private System.DateTime restructureDateField;
        
        private string restructureAmountField;
        
        private string repaymentScheduleField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime restructureDate {
            get {
                return this.restructureDateField;
            }
            set {
                this.restructureDateField = value;
            }
        }
        
        public string restructureAmount {
            get {
                return this.restructureAmountField;
            }
            set {
                this.restructureAmountField = value;
            }
        }
        
        public string repaymentSchedule {
            get {
                return this.repaymentScheduleField;
            }
            set {
                this.repaymentScheduleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015ProductsCountryType {
        
        private zfcs_countryRef countryField;
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private object itemField;
        
        private ItemChoiceType26 itemElementNameField;
        
        private string productNameField;
        
        public zfcs_countryRef country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType26 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchDrugProductsAttrsType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("drugInfoUsingReferenceInfo", typeof(zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingReferenceInfo))]
        [System.Xml.Serialization.XmlElementAttribute("drugInfoUsingTextForm", typeof(zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingTextForm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingReferenceInfo {
        
        private string positionTradeNameExternalCodeField;
        
        public string positionTradeNameExternalCode {
            get {
                return this.positionTradeNameExternalCodeField;
            }
            set {
                this.positionTradeNameExternalCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingTextForm {
        
        private string mNNNameField;
        
        private string tradeNameField;
        
        private string certificateNumberField;
        
        private string dosageFormNameField;
        
        private decimal dosageValueField;
        
        private string certificateKeeperNameField;
        
        private string manufacturerOKSMCodeField;
        
        private string manufacturerNameField;
        
        private string primaryPackagingNameField;
        
        private decimal packaging1QuantityField;
        
        private int packaging2QuantityField;
        
        public string MNNName {
            get {
                return this.mNNNameField;
            }
            set {
                this.mNNNameField = value;
            }
        }
        
        public string tradeName {
            get {
                return this.tradeNameField;
            }
            set {
                this.tradeNameField = value;
            }
        }
        
        public string certificateNumber {
            get {
                return this.certificateNumberField;
            }
            set {
                this.certificateNumberField = value;
            }
        }
        
        public string dosageFormName {
            get {
                return this.dosageFormNameField;
            }
            set {
                this.dosageFormNameField = value;
            }
        }
        
        public decimal dosageValue {
            get {
                return this.dosageValueField;
            }
            set {
                this.dosageValueField = value;
            }
        }
        
        public string certificateKeeperName {
            get {
                return this.certificateKeeperNameField;
            }
            set {
                this.certificateKeeperNameField = value;
            }
        }
        
        public string manufacturerOKSMCode {
            get {
                return this.manufacturerOKSMCodeField;
            }
            set {
                this.manufacturerOKSMCodeField = value;
            }
        }
        
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public string primaryPackagingName {
            get {
                return this.primaryPackagingNameField;
            }
            set {
                this.primaryPackagingNameField = value;
            }
        }
        
        public decimal packaging1Quantity {
            get {
                return this.packaging1QuantityField;
            }
            set {
                this.packaging1QuantityField = value;
            }
        }
        
        public int packaging2Quantity {
            get {
                return this.packaging2QuantityField;
            }
            set {
                this.packaging2QuantityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/base/1")]
    public class commonUnitsMeasurementsRef {
        
        private string codeField;
        
        private string nameField;
        
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(zfcs_contractProcedure2015ControlNCType))]
    public class zfcs_contractProcedure2015Type {
        
        private long idField;
        
        private bool idFieldSpecified;
        
        private string externalIdField;
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string regNumField;
        
        private string defenseContractNumberField;
        
        private System.DateTime directDateField;
        
        private bool directDateFieldSpecified;
        
        private System.DateTime publishDateField;
        
        private bool publishDateFieldSpecified;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        private zfcs_contractProcedure2015TypeExecutions executionsField;
        
        private zfcs_contractProcedure2015TypeExecutionObligationGuarantee executionObligationGuaranteeField;
        
        private zfcs_contractProcedure2015TypeTermination terminationField;
        
        private zfcs_contractProcedure2015TypeObligationsTermination obligationsTerminationField;
        
        private zfcs_contractProcedure2015TypeRefundOverpaymentsInfo refundOverpaymentsInfoField;
        
        private zfcs_contractProcedure2015TypeContractInvalidation contractInvalidationField;
        
        private zfcs_contractProcedure2015TypeContractInvalidationCancel contractInvalidationCancelField;
        
        private zfcs_contractProcedure2015BankGuaranteeTerminationType[] bankGuaranteeTerminationField;
        
        private zfcs_contractProcedure2015TypePenalties[] penaltiesField;
        
        private zfcs_contractProcedure2015TypeDelayWriteOffPenalties delayWriteOffPenaltiesField;
        
        private zfcs_contractProcedure2015BankGuaranteePaymentType bankGuaranteePaymentField;
        
        private zfcs_contractProcedure2015HoldCashEnforcementType holdCashEnforcementField;
        
        private zfcs_contractprintFormType printFormField;
        
        private zfcs_extPrintFormType extPrintFormField;
        
        private zfcs_contractattachmentType[] terminationDocumentsField;
        
        private zfcs_contractattachmentType[] paymentDocumentsField;
        
        private zfcs_contractattachmentType[] receiptDocumentsField;
        
        private zfcs_contractattachmentType[] productOriginDocumentsField;
        
        private zfcs_contractattachmentType[] examinationResultsDocumentsField;
        
        private zfcs_contractattachmentType budgetObligationsField;
        
        private string modificationReasonField;
        
        private zfcs_contractcontractStageType currentContractStageField;
        
        private bool currentContractStageFieldSpecified;
        
        private bool okpd2okved2Field;
        
        private bool okpd2okved2FieldSpecified;
        
        private bool isEDIBasedField;
        
        private bool isEDIBasedFieldSpecified;
        
        private bool isPURorASFKBasedField;
        
        private bool isPURorASFKBasedFieldSpecified;
        
        private bool isUnilateralRefusalAutoField;
        
        private bool isUnilateralRefusalAutoFieldSpecified;
        
        private bool isIncludeKOKSField;
        
        private bool isIncludeKOKSFieldSpecified;
        
        private schemeVersionType schemeVersionField;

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
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public string regNum {
            get {
                return this.regNumField;
            }
            set {
                this.regNumField = value;
            }
        }
        
        public string defenseContractNumber {
            get {
                return this.defenseContractNumberField;
            }
            set {
                this.defenseContractNumberField = value;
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
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishDateSpecified {
            get {
                return this.publishDateFieldSpecified;
            }
            set {
                this.publishDateFieldSpecified = value;
            }
        }
        
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutions executions {
            get {
                return this.executionsField;
            }
            set {
                this.executionsField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeExecutionObligationGuarantee executionObligationGuarantee {
            get {
                return this.executionObligationGuaranteeField;
            }
            set {
                this.executionObligationGuaranteeField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeTermination termination {
            get {
                return this.terminationField;
            }
            set {
                this.terminationField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeObligationsTermination obligationsTermination {
            get {
                return this.obligationsTerminationField;
            }
            set {
                this.obligationsTerminationField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeRefundOverpaymentsInfo refundOverpaymentsInfo {
            get {
                return this.refundOverpaymentsInfoField;
            }
            set {
                this.refundOverpaymentsInfoField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeContractInvalidation contractInvalidation {
            get {
                return this.contractInvalidationField;
            }
            set {
                this.contractInvalidationField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeContractInvalidationCancel contractInvalidationCancel {
            get {
                return this.contractInvalidationCancelField;
            }
            set {
                this.contractInvalidationCancelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("bankGuaranteeTermination")]
        public zfcs_contractProcedure2015BankGuaranteeTerminationType[] bankGuaranteeTermination {
            get {
                return this.bankGuaranteeTerminationField;
            }
            set {
                this.bankGuaranteeTerminationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("penalties")]
        public zfcs_contractProcedure2015TypePenalties[] penalties {
            get {
                return this.penaltiesField;
            }
            set {
                this.penaltiesField = value;
            }
        }
        
        public zfcs_contractProcedure2015TypeDelayWriteOffPenalties delayWriteOffPenalties {
            get {
                return this.delayWriteOffPenaltiesField;
            }
            set {
                this.delayWriteOffPenaltiesField = value;
            }
        }
        
        public zfcs_contractProcedure2015BankGuaranteePaymentType bankGuaranteePayment {
            get {
                return this.bankGuaranteePaymentField;
            }
            set {
                this.bankGuaranteePaymentField = value;
            }
        }
        
        public zfcs_contractProcedure2015HoldCashEnforcementType holdCashEnforcement {
            get {
                return this.holdCashEnforcementField;
            }
            set {
                this.holdCashEnforcementField = value;
            }
        }
        
        public zfcs_contractprintFormType printForm {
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] terminationDocuments {
            get {
                return this.terminationDocumentsField;
            }
            set {
                this.terminationDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] paymentDocuments {
            get {
                return this.paymentDocumentsField;
            }
            set {
                this.paymentDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] receiptDocuments {
            get {
                return this.receiptDocumentsField;
            }
            set {
                this.receiptDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] productOriginDocuments {
            get {
                return this.productOriginDocumentsField;
            }
            set {
                this.productOriginDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public zfcs_contractattachmentType[] examinationResultsDocuments {
            get {
                return this.examinationResultsDocumentsField;
            }
            set {
                this.examinationResultsDocumentsField = value;
            }
        }
        
        public zfcs_contractattachmentType budgetObligations {
            get {
                return this.budgetObligationsField;
            }
            set {
                this.budgetObligationsField = value;
            }
        }
        
        public string modificationReason {
            get {
                return this.modificationReasonField;
            }
            set {
                this.modificationReasonField = value;
            }
        }
        
        public zfcs_contractcontractStageType currentContractStage {
            get {
                return this.currentContractStageField;
            }
            set {
                this.currentContractStageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentContractStageSpecified {
            get {
                return this.currentContractStageFieldSpecified;
            }
            set {
                this.currentContractStageFieldSpecified = value;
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
        
        public bool isEDIBased {
            get {
                return this.isEDIBasedField;
            }
            set {
                this.isEDIBasedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEDIBasedSpecified {
            get {
                return this.isEDIBasedFieldSpecified;
            }
            set {
                this.isEDIBasedFieldSpecified = value;
            }
        }
        
        public bool isPURorASFKBased {
            get {
                return this.isPURorASFKBasedField;
            }
            set {
                this.isPURorASFKBasedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPURorASFKBasedSpecified {
            get {
                return this.isPURorASFKBasedFieldSpecified;
            }
            set {
                this.isPURorASFKBasedFieldSpecified = value;
            }
        }
        
        public bool isUnilateralRefusalAuto {
            get {
                return this.isUnilateralRefusalAutoField;
            }
            set {
                this.isUnilateralRefusalAutoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isUnilateralRefusalAutoSpecified {
            get {
                return this.isUnilateralRefusalAutoFieldSpecified;
            }
            set {
                this.isUnilateralRefusalAutoFieldSpecified = value;
            }
        }
        
        public bool isIncludeKOKS {
            get {
                return this.isIncludeKOKSField;
            }
            set {
                this.isIncludeKOKSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isIncludeKOKSSpecified {
            get {
                return this.isIncludeKOKSFieldSpecified;
            }
            set {
                this.isIncludeKOKSFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutions {
        
        private zfcs_contractProcedure2015TypeExecutionsStage stageField;
        
        private int ordinalNumberField;
        
        private bool finalStageExecutionField;
        
        private bool finalStageExecutionFieldSpecified;
        
        private zfcs_contractProcedure2015TypeExecutionsExecution[] executionField;
        
        private zfcs_contractProcedure2015ProductsCountryType[] productsCountriesField;
        
        public zfcs_contractProcedure2015TypeExecutionsStage stage {
            get {
                return this.stageField;
            }
            set {
                this.stageField = value;
            }
        }
        
        public int ordinalNumber {
            get {
                return this.ordinalNumberField;
            }
            set {
                this.ordinalNumberField = value;
            }
        }
        
        public bool finalStageExecution {
            get {
                return this.finalStageExecutionField;
            }
            set {
                this.finalStageExecutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalStageExecutionSpecified {
            get {
                return this.finalStageExecutionFieldSpecified;
            }
            set {
                this.finalStageExecutionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("execution")]
        public zfcs_contractProcedure2015TypeExecutionsExecution[] execution {
            get {
                return this.executionField;
            }
            set {
                this.executionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("productsCountry", IsNullable=false)]
        public zfcs_contractProcedure2015ProductsCountryType[] productsCountries {
            get {
                return this.productsCountriesField;
            }
            set {
                this.productsCountriesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_contractProcedure2015TypeExecutionsStage {
        
        private long sidField;
        
        private bool sidFieldSpecified;
        
        private string externalSidField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private zfcs_stageType oldStageField;
        
        public long sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified {
            get {
                return this.sidFieldSpecified;
            }
            set {
                this.sidFieldSpecified = value;
            }
        }
        
        public string externalSid {
            get {
                return this.externalSidField;
            }
            set {
                this.externalSidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        public zfcs_stageType oldStage {
            get {
                return this.oldStageField;
            }
            set {
                this.oldStageField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Fz44 {

using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class warrantyInfoType : IcustomerRequirement2020TypeWarrantyInfo {
    private string warrantyServiceRequirementField;
    private string manufacturersWarrantyRequirementField;
    private string warrantyTermField;

    /// <remarks/>
    public string warrantyServiceRequirement {
        get {
            return this.warrantyServiceRequirementField;
        }
        set {
            this.warrantyServiceRequirementField = value;
        }
    }
    
    /// <remarks/>
    public string manufacturersWarrantyRequirement {
        get {
            return this.manufacturersWarrantyRequirementField;
        }
        set {
            this.manufacturersWarrantyRequirementField = value;
        }
    }
    
    /// <remarks/>
    public string warrantyTerm {
        get {
            return this.warrantyTermField;
        }
        set {
            this.warrantyTermField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierInfoTypeLegalEntityRF : ISupplierStatusInfo {
    private zfcs_contract2015SupplierInfoTypeLegalEntityRFEGRULInfo eGRULInfoField;

    private zfcs_contract2015SupplierInfoTypeLegalEntityRFLegalEntityRFSubdivision legalEntityRFSubdivisionField;

    private zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfo otherInfoField;

	public bool statusSpecified { get { return this.otherInfo?.statusSpecified ?? false; } }

	public zfcs_participantStatusContract2015Type status { get { return otherInfo.status; } }

    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeLegalEntityRFEGRULInfo EGRULInfo {
        get {
            return this.eGRULInfoField;
        }
        set {
            this.eGRULInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeLegalEntityRFLegalEntityRFSubdivision legalEntityRFSubdivision {
        get {
            return this.legalEntityRFSubdivisionField;
        }
        set {
            this.legalEntityRFSubdivisionField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeLegalEntityRFOtherInfo otherInfo {
        get {
            return this.otherInfoField;
        }
        set {
            this.otherInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierInfoTypeIndividualPersonRF : ISupplierStatusInfo {
    private string lastNameField;

    private string firstNameField;

    private string middleNameField;

    private string iNNField;

    private System.DateTime registrationDateField;

    private bool registrationDateFieldSpecified;

    private supplierStatusRef statusInfoField;

    private zfcs_participantStatusContract2015Type statusField;

    private bool statusFieldSpecified;

    private System.DateTime eRSMSPInclusionDateField;

    private bool eRSMSPInclusionDateFieldSpecified;

    private zfcs_OKTMORef oKTMOField;

    private string personalAccountField;

    private string addressField;

    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFPostAddressInfo postAddressInfoField;

    private string contactEMailField;

    private string contactPhoneField;

    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string middleName {
        get {
            return this.middleNameField;
        }
        set {
            this.middleNameField = value;
        }
    }
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationDateSpecified {
        get {
            return this.registrationDateFieldSpecified;
        }
        set {
            this.registrationDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public supplierStatusRef statusInfo {
        get {
            return this.statusInfoField;
        }
        set {
            this.statusInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime ERSMSPInclusionDate {
        get {
            return this.eRSMSPInclusionDateField;
        }
        set {
            this.eRSMSPInclusionDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ERSMSPInclusionDateSpecified {
        get {
            return this.eRSMSPInclusionDateFieldSpecified;
        }
        set {
            this.eRSMSPInclusionDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFPostAddressInfo postAddressInfo {
        get {
            return this.postAddressInfoField;
        }
        set {
            this.postAddressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntr : ISupplierStatusInfo {
    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrEGRIPInfo eGRIPInfoField;

    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrOtherInfo otherInfoField;

	public bool statusSpecified { get { return this.otherInfo?.statusSpecified ?? false; } }

	public zfcs_participantStatusContract2015Type status { get { return otherInfo.status; } }

    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrEGRIPInfo EGRIPInfo {
        get {
            return this.eGRIPInfoField;
        }
        set {
            this.eGRIPInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrOtherInfo otherInfo {
        get {
            return this.otherInfoField;
        }
        set {
            this.otherInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCulture : ISupplierStatusInfo {
    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureEGRIPInfo eGRIPInfoField;

    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfo otherInfoField;

	public bool statusSpecified { get { return this.otherInfo?.statusSpecified ?? false; } }

	public zfcs_participantStatusContract2015Type status { get { return otherInfo.status; } }

    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureEGRIPInfo EGRIPInfo {
        get {
            return this.eGRIPInfoField;
        }
        set {
            this.eGRIPInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCultureOtherInfo otherInfo {
        get {
            return this.otherInfoField;
        }
        set {
            this.otherInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulture : ISupplierStatusInfo {
    private string lastNameField;

    private string firstNameField;

    private string middleNameField;

    private string iNNField;

    private System.DateTime registrationDateField;

    private bool registrationDateFieldSpecified;

    private supplierStatusRef statusInfoField;

    private zfcs_participantStatusContract2015Type statusField;

    private bool statusFieldSpecified;

    private System.DateTime eRSMSPInclusionDateField;

    private bool eRSMSPInclusionDateFieldSpecified;

    private zfcs_OKTMORef oKTMOField;

    private string personalAccountField;

    private string addressField;

    private zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfoField;

    private string postAddressField;

    private string contactEMailField;

    private string contactPhoneField;

    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    public string firstName {
        get {
            return this.firstNameField;
        }
        set {
            this.firstNameField = value;
        }
    }
    
    /// <remarks/>
    public string middleName {
        get {
            return this.middleNameField;
        }
        set {
            this.middleNameField = value;
        }
    }
    
    /// <remarks/>
    public string INN {
        get {
            return this.iNNField;
        }
        set {
            this.iNNField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime registrationDate {
        get {
            return this.registrationDateField;
        }
        set {
            this.registrationDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationDateSpecified {
        get {
            return this.registrationDateFieldSpecified;
        }
        set {
            this.registrationDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public supplierStatusRef statusInfo {
        get {
            return this.statusInfoField;
        }
        set {
            this.statusInfoField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_participantStatusContract2015Type status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime ERSMSPInclusionDate {
        get {
            return this.eRSMSPInclusionDateField;
        }
        set {
            this.eRSMSPInclusionDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ERSMSPInclusionDateSpecified {
        get {
            return this.eRSMSPInclusionDateFieldSpecified;
        }
        set {
            this.eRSMSPInclusionDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public zfcs_OKTMORef OKTMO {
        get {
            return this.oKTMOField;
        }
        set {
            this.oKTMOField = value;
        }
    }
    
    /// <remarks/>
    public string personalAccount {
        get {
            return this.personalAccountField;
        }
        set {
            this.personalAccountField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulturePostAddressInfo postAddressInfo {
        get {
            return this.postAddressInfoField;
        }
        set {
            this.postAddressInfoField = value;
        }
    }
    
    /// <remarks/>
    public string postAddress {
        get {
            return this.postAddressField;
        }
        set {
            this.postAddressField = value;
        }
    }
    
    /// <remarks/>
    public string contactEMail {
        get {
            return this.contactEMailField;
        }
        set {
            this.contactEMailField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_tenderPlan2017PrefsReqsType {
    private string shortNameField;

    private zfcs_tenderPlan2017PrefsReqsTypePrefsReqsGroup prefsReqsGroupField;

    private string nameField;

    private object itemField;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string addInfo { get { return this.Item as string; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public restrictionSt14Type restrictionsSt14 { get { return this.Item as restrictionSt14Type; } }

    /// <remarks/>
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
        }
    }
    
    /// <remarks/>
    public zfcs_tenderPlan2017PrefsReqsTypePrefsReqsGroup prefsReqsGroup {
        get {
            return this.prefsReqsGroupField;
        }
        set {
            this.prefsReqsGroupField = value;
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
    [System.Xml.Serialization.XmlElementAttribute("addInfo", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("restrictionsSt14", typeof(restrictionSt14Type))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
public class zfcs_restrictionType {
    private string shortNameField;

    private string nameField;

    private object itemField;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string content { get { return this.Item as string; } set { this.Item = value; } }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public restrictionSt14Type restrictionsSt14 { get { return this.Item as restrictionSt14Type; } }

    /// <remarks/>
    public string shortName {
        get {
            return this.shortNameField;
        }
        set {
            this.shortNameField = value;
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
    [System.Xml.Serialization.XmlElementAttribute("content", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("restrictionsSt14", typeof(restrictionSt14Type))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
public class restrictionType {
    private prefsReqsRef preferenseRequirementInfoField;

    private object itemField;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string content { get { return this.Item as string; } }

    /// <remarks/>
    public prefsReqsRef preferenseRequirementInfo {
        get {
            return this.preferenseRequirementInfoField;
        }
        set {
            this.preferenseRequirementInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("content", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("restrictionsSt14", typeof(restrictionSt14Type))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
public class customerRequirementEF2020Type : IcustomerRequirementE {
    private organizationRef customerField;

    private organizationRef authorityOrgInfoField;

    private applicationGuaranteePaymentInfoType applicationGuaranteeField;

    private contractGuaranteePaymentInfoType contractGuaranteeField;

    private customerRequirementEF2020TypeContractLCConditionsInfo contractLCConditionsInfoField;

    private customerRequirementEF2020TypeContractConditionsInfo contractConditionsInfoField;

    private attachmentType[] unableProvideContractGuaranteeDocsField;

    private warrantyInfoType warrantyInfoField;

    private paymentGuaranteeInfoType provisionWarrantyField;

    private string addInfoField;

    private bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfoField;

    private string contractPriceFormulaField;

    /// <remarks/>
    public organizationRef customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    /// <remarks/>
    public organizationRef authorityOrgInfo {
        get {
            return this.authorityOrgInfoField;
        }
        set {
            this.authorityOrgInfoField = value;
        }
    }
    
    /// <remarks/>
    public applicationGuaranteePaymentInfoType applicationGuarantee {
        get {
            return this.applicationGuaranteeField;
        }
        set {
            this.applicationGuaranteeField = value;
        }
    }
    
    /// <remarks/>
    public contractGuaranteePaymentInfoType contractGuarantee {
        get {
            return this.contractGuaranteeField;
        }
        set {
            this.contractGuaranteeField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementEF2020TypeContractLCConditionsInfo contractLCConditionsInfo {
        get {
            return this.contractLCConditionsInfoField;
        }
        set {
            this.contractLCConditionsInfoField = value;
        }
    }
    
    /// <remarks/>
    public customerRequirementEF2020TypeContractConditionsInfo contractConditionsInfo {
        get {
            return this.contractConditionsInfoField;
        }
        set {
            this.contractConditionsInfoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace="http://zakupki.gov.ru/oos/common/1", IsNullable=false)]
    public attachmentType[] unableProvideContractGuaranteeDocs {
        get {
            return this.unableProvideContractGuaranteeDocsField;
        }
        set {
            this.unableProvideContractGuaranteeDocsField = value;
        }
    }
    
    /// <remarks/>
    public warrantyInfoType warrantyInfo {
        get {
            return this.warrantyInfoField;
        }
        set {
            this.warrantyInfoField = value;
        }
    }
    
    /// <remarks/>
    public paymentGuaranteeInfoType provisionWarranty {
        get {
            return this.provisionWarrantyField;
        }
        set {
            this.provisionWarrantyField = value;
        }
    }
    
    /// <remarks/>
    public string addInfo {
        get {
            return this.addInfoField;
        }
        set {
            this.addInfoField = value;
        }
    }
    
    /// <remarks/>
    public bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfo {
        get {
            return this.bankSupportContractRequiredInfoField;
        }
        set {
            this.bankSupportContractRequiredInfoField = value;
        }
    }
    
    /// <remarks/>
    public string contractPriceFormula {
        get {
            return this.contractPriceFormulaField;
        }
        set {
            this.contractPriceFormulaField = value;
        }
    }
}
}

namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiUserType
    {
        private string loginField;

        private byte[] passwordField;

        private string firstNameField;

        private string middleNameField;

        private string lastNameField;

        private string codePhraseField;

        private string positionField;

        private string phoneField;

        private string emailField;

        private zfcs_organizationRef organizationField;

        private string certificateSNField;

        private string certificateMaskField;

        private string esIssuerDNField;

        private string esIssuerSNField;

        private zfcs_organizationRoleType[] userOrganizationRoleField;

        private zfcs_userStatusType statusField;

        private zfcs_nsiUserTypeETPPrivilegesByOrganizationRole[] eTPPrivilegesByOrganizationRoleField;

        private powerOfAttorneyPrivilegesType[] powerOfAttorneyField;

        private zfcs_etpPrivilege[] eTPPrivilegesField;

        private bool isESIAUserField;

        private bool isSVRUserField;

        private string sNILSField;

        private bool isChiefField;

        private bool isChiefFieldSpecified;

        private bool isPublishSpecialistField;

        private bool isPublishSpecialistFieldSpecified;

        private bool isSigningSpecialistField;

        private bool isSigningSpecialistFieldSpecified;

        private bool isAdditionalAdminField;

        private bool isAdditionalAdminFieldSpecified;

        private System.DateTime certificateExpirationDateField;

        private bool certificateExpirationDateFieldSpecified;

        private string iNNField;

        private System.DateTime lastModifyDateField;

        private bool lastModifyDateFieldSpecified;

        private bool isAdminField;

        private bool isAdminFieldSpecified;

        private bool isSpecialistField;

        private bool isSpecialistFieldSpecified;

        private bool isContractSpecialistField;

        private bool isContractSpecialistFieldSpecified;

        private bool isCoordinatingSpecialistField;

        private bool isCoordinatingSpecialistFieldSpecified;

        private bool isAuthorizedSpecialistField;

        private bool isAuthorizedSpecialistFieldSpecified;

        private bool isAdminULField;

        private bool isAdminULFieldSpecified;

        private bool notPublishedOnEISField;

        private bool notPublishedOnEISFieldSpecified;

        public zfcs_nsiUserType()
        {
            this.isESIAUserField = true;
            this.isSVRUserField = true;
            this.notPublishedOnEISField = true;
        }
        public string login
        {
            get
            {
                return this.loginField;
            }
            set
            {
                this.loginField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }
        public string firstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }
        public string middleName
        {
            get
            {
                return this.middleNameField;
            }
            set
            {
                this.middleNameField = value;
            }
        }
        public string lastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }
        public string codePhrase
        {
            get
            {
                return this.codePhraseField;
            }
            set
            {
                this.codePhraseField = value;
            }
        }
        public string position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }
        public string phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
        public zfcs_organizationRef organization
        {
            get
            {
                return this.organizationField;
            }
            set
            {
                this.organizationField = value;
            }
        }
        public string certificateSN
        {
            get
            {
                return this.certificateSNField;
            }
            set
            {
                this.certificateSNField = value;
            }
        }
        public string certificateMask
        {
            get
            {
                return this.certificateMaskField;
            }
            set
            {
                this.certificateMaskField = value;
            }
        }
        public string esIssuerDN
        {
            get
            {
                return this.esIssuerDNField;
            }
            set
            {
                this.esIssuerDNField = value;
            }
        }
        public string esIssuerSN
        {
            get
            {
                return this.esIssuerSNField;
            }
            set
            {
                this.esIssuerSNField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("userOrganizationRole")]
        public zfcs_organizationRoleType[] userOrganizationRole
        {
            get
            {
                return this.userOrganizationRoleField;
            }
            set
            {
                this.userOrganizationRoleField = value;
            }
        }
        public zfcs_userStatusType status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ETPPrivilegesByOrganizationRole")]
        public zfcs_nsiUserTypeETPPrivilegesByOrganizationRole[] ETPPrivilegesByOrganizationRole
        {
            get
            {
                return this.eTPPrivilegesByOrganizationRoleField;
            }
            set
            {
                this.eTPPrivilegesByOrganizationRoleField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("powerOfAttorney")]
        public powerOfAttorneyPrivilegesType[] powerOfAttorney
        {
            get
            {
                return this.powerOfAttorneyField;
            }
            set
            {
                this.powerOfAttorneyField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ETPPrivileges")]
        public zfcs_etpPrivilege[] ETPPrivileges
        {
            get
            {
                return this.eTPPrivilegesField;
            }
            set
            {
                this.eTPPrivilegesField = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool isESIAUser
        {
            get
            {
                return this.isESIAUserField;
            }
            set
            {
                this.isESIAUserField = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool isSVRUser
        {
            get
            {
                return this.isSVRUserField;
            }
            set
            {
                this.isSVRUserField = value;
            }
        }
        public string SNILS
        {
            get
            {
                return this.sNILSField;
            }
            set
            {
                this.sNILSField = value;
            }
        }
        public bool isChief
        {
            get
            {
                return this.isChiefField;
            }
            set
            {
                this.isChiefField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isChiefSpecified
        {
            get
            {
                return this.isChiefFieldSpecified;
            }
            set
            {
                this.isChiefFieldSpecified = value;
            }
        }
        public bool isPublishSpecialist
        {
            get
            {
                return this.isPublishSpecialistField;
            }
            set
            {
                this.isPublishSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishSpecialistSpecified
        {
            get
            {
                return this.isPublishSpecialistFieldSpecified;
            }
            set
            {
                this.isPublishSpecialistFieldSpecified = value;
            }
        }
        public bool isSigningSpecialist
        {
            get
            {
                return this.isSigningSpecialistField;
            }
            set
            {
                this.isSigningSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSigningSpecialistSpecified
        {
            get
            {
                return this.isSigningSpecialistFieldSpecified;
            }
            set
            {
                this.isSigningSpecialistFieldSpecified = value;
            }
        }
        public bool isAdditionalAdmin
        {
            get
            {
                return this.isAdditionalAdminField;
            }
            set
            {
                this.isAdditionalAdminField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdditionalAdminSpecified
        {
            get
            {
                return this.isAdditionalAdminFieldSpecified;
            }
            set
            {
                this.isAdditionalAdminFieldSpecified = value;
            }
        }
        public System.DateTime certificateExpirationDate
        {
            get
            {
                return this.certificateExpirationDateField;
            }
            set
            {
                this.certificateExpirationDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool certificateExpirationDateSpecified
        {
            get
            {
                return this.certificateExpirationDateFieldSpecified;
            }
            set
            {
                this.certificateExpirationDateFieldSpecified = value;
            }
        }
        public string INN
        {
            get
            {
                return this.iNNField;
            }
            set
            {
                this.iNNField = value;
            }
        }
        public System.DateTime lastModifyDate
        {
            get
            {
                return this.lastModifyDateField;
            }
            set
            {
                this.lastModifyDateField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifyDateSpecified
        {
            get
            {
                return this.lastModifyDateFieldSpecified;
            }
            set
            {
                this.lastModifyDateFieldSpecified = value;
            }
        }
        public bool isAdmin
        {
            get
            {
                return this.isAdminField;
            }
            set
            {
                this.isAdminField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdminSpecified
        {
            get
            {
                return this.isAdminFieldSpecified;
            }
            set
            {
                this.isAdminFieldSpecified = value;
            }
        }
        public bool isSpecialist
        {
            get
            {
                return this.isSpecialistField;
            }
            set
            {
                this.isSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSpecialistSpecified
        {
            get
            {
                return this.isSpecialistFieldSpecified;
            }
            set
            {
                this.isSpecialistFieldSpecified = value;
            }
        }
        public bool isContractSpecialist
        {
            get
            {
                return this.isContractSpecialistField;
            }
            set
            {
                this.isContractSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContractSpecialistSpecified
        {
            get
            {
                return this.isContractSpecialistFieldSpecified;
            }
            set
            {
                this.isContractSpecialistFieldSpecified = value;
            }
        }
        public bool isCoordinatingSpecialist
        {
            get
            {
                return this.isCoordinatingSpecialistField;
            }
            set
            {
                this.isCoordinatingSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCoordinatingSpecialistSpecified
        {
            get
            {
                return this.isCoordinatingSpecialistFieldSpecified;
            }
            set
            {
                this.isCoordinatingSpecialistFieldSpecified = value;
            }
        }
        public bool isAuthorizedSpecialist
        {
            get
            {
                return this.isAuthorizedSpecialistField;
            }
            set
            {
                this.isAuthorizedSpecialistField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAuthorizedSpecialistSpecified
        {
            get
            {
                return this.isAuthorizedSpecialistFieldSpecified;
            }
            set
            {
                this.isAuthorizedSpecialistFieldSpecified = value;
            }
        }
        public bool isAdminUL
        {
            get
            {
                return this.isAdminULField;
            }
            set
            {
                this.isAdminULField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdminULSpecified
        {
            get
            {
                return this.isAdminULFieldSpecified;
            }
            set
            {
                this.isAdminULFieldSpecified = value;
            }
        }
        public bool notPublishedOnEIS
        {
            get
            {
                return this.notPublishedOnEISField;
            }
            set
            {
                this.notPublishedOnEISField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notPublishedOnEISSpecified
        {
            get
            {
                return this.notPublishedOnEISFieldSpecified;
            }
            set
            {
                this.notPublishedOnEISFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiUserTypeETPPrivilegesByOrganizationRole
    {
        private zfcs_organizationRoleType userOrganizationRoleField;

        private zfcs_nsiUserTypeETPPrivilegesByOrganizationRoleETPPrivileges[] eTPPrivilegesField;

        public zfcs_organizationRoleType userOrganizationRole
        {
            get
            {
                return this.userOrganizationRoleField;
            }
            set
            {
                this.userOrganizationRoleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ETPPrivileges")]
        public zfcs_nsiUserTypeETPPrivilegesByOrganizationRoleETPPrivileges[] ETPPrivileges
        {
            get
            {
                return this.eTPPrivilegesField;
            }
            set
            {
                this.eTPPrivilegesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiUserTypeETPPrivilegesByOrganizationRoleETPPrivileges : zfcs_etpPrivilege
    {
        private string[] docNumPOAField;

        [System.Xml.Serialization.XmlElementAttribute("docNumPOA")]
        public string[] docNumPOA
        {
            get
            {
                return this.docNumPOAField;
            }
            set
            {
                this.docNumPOAField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiRubricatorType
    {
        private string codeField;

        private string nameField;

        private long orderNumberField;

        private bool isLastNodeField;

        private string parentCodeField;

        private string imageContentIdField;

        private bool isExistInOpenPartField;

        private bool isExistInOpenPartFieldSpecified;

        private bool isActualField;

        private System.DateTime updateDateField;

        public string code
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

        public long orderNumber
        {
            get
            {
                return this.orderNumberField;
            }
            set
            {
                this.orderNumberField = value;
            }
        }

        public bool isLastNode
        {
            get
            {
                return this.isLastNodeField;
            }
            set
            {
                this.isLastNodeField = value;
            }
        }

        public string parentCode
        {
            get
            {
                return this.parentCodeField;
            }
            set
            {
                this.parentCodeField = value;
            }
        }

        public string imageContentId
        {
            get
            {
                return this.imageContentIdField;
            }
            set
            {
                this.imageContentIdField = value;
            }
        }

        public bool isExistInOpenPart
        {
            get
            {
                return this.isExistInOpenPartField;
            }
            set
            {
                this.isExistInOpenPartField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExistInOpenPartSpecified
        {
            get
            {
                return this.isExistInOpenPartFieldSpecified;
            }
            set
            {
                this.isExistInOpenPartFieldSpecified = value;
            }
        }

        public bool isActual
        {
            get
            {
                return this.isActualField;
            }
            set
            {
                this.isActualField = value;
            }
        }

        public System.DateTime updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchaseRejectReasonType
    {
        private long idField;

        private string codeField;

        private string reasonField;

        private zfcs_placingWayType[] placingWaysField;

        private bool actualField;

        private zfcs_subsystemTypePurchaseRejectReasonEnum subsystemTypeField;

        private bool subsystemTypeFieldSpecified;

        private bool isOutdatedField;

        private bool isOutdatedFieldSpecified;

        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string code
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

        public string reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("placingWay", IsNullable = false)]
        public zfcs_placingWayType[] placingWays
        {
            get
            {
                return this.placingWaysField;
            }
            set
            {
                this.placingWaysField = value;
            }
        }

        public bool actual
        {
            get
            {
                return this.actualField;
            }
            set
            {
                this.actualField = value;
            }
        }

        public zfcs_subsystemTypePurchaseRejectReasonEnum subsystemType
        {
            get
            {
                return this.subsystemTypeField;
            }
            set
            {
                this.subsystemTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subsystemTypeSpecified
        {
            get
            {
                return this.subsystemTypeFieldSpecified;
            }
            set
            {
                this.subsystemTypeFieldSpecified = value;
            }
        }

        public bool isOutdated
        {
            get
            {
                return this.isOutdatedField;
            }
            set
            {
                this.isOutdatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOutdatedSpecified
        {
            get
            {
                return this.isOutdatedFieldSpecified;
            }
            set
            {
                this.isOutdatedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiReceiptCodesType
    {
        private string codeField;

        private string nameField;

        private bool availableForSupplierField;

        private bool availableForScheduleField;

        private bool availableForPenaltyField;

        private bool availableForGaranteeField;

        private System.DateTime updateDateField;

        private bool updateDateFieldSpecified;

        private bool isActualField;

        public string code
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

        public bool availableForSupplier
        {
            get
            {
                return this.availableForSupplierField;
            }
            set
            {
                this.availableForSupplierField = value;
            }
        }

        public bool availableForSchedule
        {
            get
            {
                return this.availableForScheduleField;
            }
            set
            {
                this.availableForScheduleField = value;
            }
        }

        public bool availableForPenalty
        {
            get
            {
                return this.availableForPenaltyField;
            }
            set
            {
                this.availableForPenaltyField = value;
            }
        }

        public bool availableForGarantee
        {
            get
            {
                return this.availableForGaranteeField;
            }
            set
            {
                this.availableForGaranteeField = value;
            }
        }

        public System.DateTime updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateDateSpecified
        {
            get
            {
                return this.updateDateFieldSpecified;
            }
            set
            {
                this.updateDateFieldSpecified = value;
            }
        }

        public bool isActual
        {
            get
            {
                return this.isActualField;
            }
            set
            {
                this.isActualField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchasePreferencesType
    {
        private long idField;

        private string reestrNumberField;

        private string nameField;

        private string shortNameField;

        private string parentShortNameField;

        private zfcs_preferenceTypeEnum typeField;

        private bool prefEstimateAppField;

        private bool prefEstimateAppFieldSpecified;

        private double prefValueField;

        private bool prefValueFieldSpecified;

        private zfcs_nsiPurchasePreferencesTypePlacingWays placingWaysField;

        private bool actualField;

        private bool useTenderPlansField;

        private bool useTenderPlansFieldSpecified;

        private string[] tenderPlanPurchaseGroupsField;

        private System.DateTime endDateField;

        private bool endDateFieldSpecified;

        private int countryFromField;

        private bool countryFromFieldSpecified;

        private bool isOutdatedField;

        private bool isOutdatedFieldSpecified;

        private string descriptionField;

        private string description2Field;

        public zfcs_nsiPurchasePreferencesType()
        {
        }

        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string reestrNumber
        {
            get
            {
                return this.reestrNumberField;
            }
            set
            {
                this.reestrNumberField = value;
            }
        }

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

        public string shortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }

        public string parentShortName
        {
            get
            {
                return this.parentShortNameField;
            }
            set
            {
                this.parentShortNameField = value;
            }
        }

        public zfcs_preferenceTypeEnum type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public bool prefEstimateApp
        {
            get
            {
                return this.prefEstimateAppField;
            }
            set
            {
                this.prefEstimateAppField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefEstimateAppSpecified
        {
            get
            {
                return this.prefEstimateAppFieldSpecified;
            }
            set
            {
                this.prefEstimateAppFieldSpecified = value;
            }
        }

        public double prefValue
        {
            get
            {
                return this.prefValueField;
            }
            set
            {
                this.prefValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prefValueSpecified
        {
            get
            {
                return this.prefValueFieldSpecified;
            }
            set
            {
                this.prefValueFieldSpecified = value;
            }
        }

        public zfcs_nsiPurchasePreferencesTypePlacingWays placingWays
        {
            get
            {
                return this.placingWaysField;
            }
            set
            {
                this.placingWaysField = value;
            }
        }

        public bool actual
        {
            get
            {
                return this.actualField;
            }
            set
            {
                this.actualField = value;
            }
        }

        public bool useTenderPlans
        {
            get
            {
                return this.useTenderPlansField;
            }
            set
            {
                this.useTenderPlansField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useTenderPlansSpecified
        {
            get
            {
                return this.useTenderPlansFieldSpecified;
            }
            set
            {
                this.useTenderPlansFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("code", IsNullable = false)]
        public string[] tenderPlanPurchaseGroups
        {
            get
            {
                return this.tenderPlanPurchaseGroupsField;
            }
            set
            {
                this.tenderPlanPurchaseGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime endDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified
        {
            get
            {
                return this.endDateFieldSpecified;
            }
            set
            {
                this.endDateFieldSpecified = value;
            }
        }

        public int countryFrom
        {
            get
            {
                return this.countryFromField;
            }
            set
            {
                this.countryFromField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countryFromSpecified
        {
            get
            {
                return this.countryFromFieldSpecified;
            }
            set
            {
                this.countryFromFieldSpecified = value;
            }
        }

        public bool isOutdated
        {
            get
            {
                return this.isOutdatedField;
            }
            set
            {
                this.isOutdatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOutdatedSpecified
        {
            get
            {
                return this.isOutdatedFieldSpecified;
            }
            set
            {
                this.isOutdatedFieldSpecified = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string description2
        {
            get
            {
                return this.description2Field;
            }
            set
            {
                this.description2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchasePreferencesTypePlacingWays
    {
        private string[] codeField;

        private zfcs_nsiPurchasePreferencesTypePlacingWaysPlacingWay[] placingWayField;

        [System.Xml.Serialization.XmlElementAttribute("code")]
        public string[] code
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

        [System.Xml.Serialization.XmlElementAttribute("placingWay")]
        public zfcs_nsiPurchasePreferencesTypePlacingWaysPlacingWay[] placingWay
        {
            get
            {
                return this.placingWayField;
            }
            set
            {
                this.placingWayField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchasePreferencesTypePlacingWaysPlacingWay
    {
        private string codeField;

        private bool considerDescendantsField;

        private bool considerDescendantsFieldSpecified;

        public zfcs_nsiPurchasePreferencesTypePlacingWaysPlacingWay()
        {
            this.considerDescendantsField = true;
        }

        public string code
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

        public bool considerDescendants
        {
            get
            {
                return this.considerDescendantsField;
            }
            set
            {
                this.considerDescendantsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool considerDescendantsSpecified
        {
            get
            {
                return this.considerDescendantsFieldSpecified;
            }
            set
            {
                this.considerDescendantsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchaseDocumentTypesType
    {
        private string placingWayCodeField;

        private string placingWayTypeField;

        private string placingWayNameField;

        private bool actualField;

        private zfcs_nsiPurchaseDocumentTypesTypeDocumentType[] documentTypesField;

        public string placingWayCode
        {
            get
            {
                return this.placingWayCodeField;
            }
            set
            {
                this.placingWayCodeField = value;
            }
        }

        public string placingWayType
        {
            get
            {
                return this.placingWayTypeField;
            }
            set
            {
                this.placingWayTypeField = value;
            }
        }

        public string placingWayName
        {
            get
            {
                return this.placingWayNameField;
            }
            set
            {
                this.placingWayNameField = value;
            }
        }

        public bool actual
        {
            get
            {
                return this.actualField;
            }
            set
            {
                this.actualField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("documentType", IsNullable = false)]
        public zfcs_nsiPurchaseDocumentTypesTypeDocumentType[] documentTypes
        {
            get
            {
                return this.documentTypesField;
            }
            set
            {
                this.documentTypesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPurchaseDocumentTypesTypeDocumentType
    {
        private string codeField;

        private string nameField;

        private bool structuredField;

        private bool actualField;

        public string code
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

        public bool structured
        {
            get
            {
                return this.structuredField;
            }
            set
            {
                this.structuredField = value;
            }
        }

        public bool actual
        {
            get
            {
                return this.actualField;
            }
            set
            {
                this.actualField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiPrefRateType
    {
        private string codeField;

        private double prefValueField;

        private System.DateTime updateDateField;

        private bool updateDateFieldSpecified;

        private bool isActualField;

        public string code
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

        public double prefValue
        {
            get
            {
                return this.prefValueField;
            }
            set
            {
                this.prefValueField = value;
            }
        }

        public System.DateTime updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateDateSpecified
        {
            get
            {
                return this.updateDateFieldSpecified;
            }
            set
            {
                this.updateDateFieldSpecified = value;
            }
        }

        public bool isActual
        {
            get
            {
                return this.isActualField;
            }
            set
            {
                this.isActualField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiProductType
    {
        private string codeField;

        private string parentCodeField;

        private string nameField;

        private string pinField;

        private string poutField;

        private string nodeLevelField;

        private bool isSelectableField;

        private bool isSelectableFieldSpecified;

        private System.DateTime updateDateField;

        private bool isActualField;

        public string code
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

        public string parentCode
        {
            get
            {
                return this.parentCodeField;
            }
            set
            {
                this.parentCodeField = value;
            }
        }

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

        public string pin
        {
            get
            {
                return this.pinField;
            }
            set
            {
                this.pinField = value;
            }
        }

        public string pout
        {
            get
            {
                return this.poutField;
            }
            set
            {
                this.poutField = value;
            }
        }

        public string nodeLevel
        {
            get
            {
                return this.nodeLevelField;
            }
            set
            {
                this.nodeLevelField = value;
            }
        }

        public bool isSelectable
        {
            get
            {
                return this.isSelectableField;
            }
            set
            {
                this.isSelectableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSelectableSpecified
        {
            get
            {
                return this.isSelectableFieldSpecified;
            }
            set
            {
                this.isSelectableFieldSpecified = value;
            }
        }

        public System.DateTime updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
            }
        }

        public bool isActual
        {
            get
            {
                return this.isActualField;
            }
            set
            {
                this.isActualField = value;
            }
        }
    }
}

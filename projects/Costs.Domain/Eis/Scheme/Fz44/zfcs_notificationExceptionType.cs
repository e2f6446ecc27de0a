using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace Costs.Eis.Scheme.Fz44
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionType
    {
        private long idField;

        private bool idFieldSpecified;

        private string notificationNumberField;

        private int versionNumberField;

        private bool versionNumberFieldSpecified;

        private DateTime docDateField;

        private bool docDateFieldSpecified;

        private DateTime docPublishDateField;

        private bool docPublishDateFieldSpecified;

        private zfcs_notificationExceptionOrgType exceptionOrgInfoField;

        private zfcs_notificationExceptionTypeExcludedInfoInfo excludedInfoInfoField;

        private zfcs_notificationExceptionTypePlacementOrgInfo placementOrgInfoField;

        private zfcs_notificationExceptionTypeExcludedInfoBase excludedInfoBaseField;

        private zfcs_notificationExceptionTypeBaseExcludedDocInfo baseExcludedDocInfoField;

        private DateTime entryIntoForceDateField;

        private bool entryIntoForceDateFieldSpecified;

        private string addInfoTextField;

        private zfcs_notificationExceptionTypeModificationInfo modificationInfoField;

        private zfcs_printFormType printFormField;

        private zfcs_attachmentType[] attachmentsField;

        public long id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }

        [XmlIgnore]
        public bool idSpecified
        {
            get
            {
                return idFieldSpecified;
            }
            set
            {
                idFieldSpecified = value;
            }
        }

        public string notificationNumber
        {
            get
            {
                return notificationNumberField;
            }
            set
            {
                notificationNumberField = value;
            }
        }

        public int versionNumber
        {
            get
            {
                return versionNumberField;
            }
            set
            {
                versionNumberField = value;
            }
        }

        [XmlIgnore]
        public bool versionNumberSpecified
        {
            get
            {
                return versionNumberFieldSpecified;
            }
            set
            {
                versionNumberFieldSpecified = value;
            }
        }

        public DateTime docDate
        {
            get
            {
                return docDateField;
            }
            set
            {
                docDateField = value;
            }
        }

        [XmlIgnore]
        public bool docDateSpecified
        {
            get
            {
                return docDateFieldSpecified;
            }
            set
            {
                docDateFieldSpecified = value;
            }
        }

        public DateTime docPublishDate
        {
            get
            {
                return docPublishDateField;
            }
            set
            {
                docPublishDateField = value;
            }
        }

        [XmlIgnore]
        public bool docPublishDateSpecified
        {
            get
            {
                return docPublishDateFieldSpecified;
            }
            set
            {
                docPublishDateFieldSpecified = value;
            }
        }

        public zfcs_notificationExceptionOrgType exceptionOrgInfo
        {
            get
            {
                return exceptionOrgInfoField;
            }
            set
            {
                exceptionOrgInfoField = value;
            }
        }

        public zfcs_notificationExceptionTypeExcludedInfoInfo excludedInfoInfo
        {
            get
            {
                return excludedInfoInfoField;
            }
            set
            {
                excludedInfoInfoField = value;
            }
        }

        public zfcs_notificationExceptionTypePlacementOrgInfo placementOrgInfo
        {
            get
            {
                return placementOrgInfoField;
            }
            set
            {
                placementOrgInfoField = value;
            }
        }

        public zfcs_notificationExceptionTypeExcludedInfoBase excludedInfoBase
        {
            get
            {
                return excludedInfoBaseField;
            }
            set
            {
                excludedInfoBaseField = value;
            }
        }

        public zfcs_notificationExceptionTypeBaseExcludedDocInfo baseExcludedDocInfo
        {
            get
            {
                return baseExcludedDocInfoField;
            }
            set
            {
                baseExcludedDocInfoField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public DateTime entryIntoForceDate
        {
            get
            {
                return entryIntoForceDateField;
            }
            set
            {
                entryIntoForceDateField = value;
            }
        }

        [XmlIgnore]
        public bool entryIntoForceDateSpecified
        {
            get
            {
                return entryIntoForceDateFieldSpecified;
            }
            set
            {
                entryIntoForceDateFieldSpecified = value;
            }
        }

        public string addInfoText
        {
            get
            {
                return addInfoTextField;
            }
            set
            {
                addInfoTextField = value;
            }
        }

        public zfcs_notificationExceptionTypeModificationInfo modificationInfo
        {
            get
            {
                return modificationInfoField;
            }
            set
            {
                modificationInfoField = value;
            }
        }

        public zfcs_printFormType printForm
        {
            get
            {
                return printFormField;
            }
            set
            {
                printFormField = value;
            }
        }

        [XmlArrayItem("attachment", IsNullable = false)]
        public zfcs_attachmentType[] attachments
        {
            get
            {
                return attachmentsField;
            }
            set
            {
                attachmentsField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeExcludedInfoInfo
    {
        private zfcs_excludedInfoTypeType excludedInfoField;

        private string regNumberField;

        private DateTime firstVersionPublishDateField;

        private DateTime lastVersionPublishDateField;

        public zfcs_excludedInfoTypeType excludedInfo
        {
            get
            {
                return excludedInfoField;
            }
            set
            {
                excludedInfoField = value;
            }
        }

        public string regNumber
        {
            get
            {
                return regNumberField;
            }
            set
            {
                regNumberField = value;
            }
        }

        public DateTime firstVersionPublishDate
        {
            get
            {
                return firstVersionPublishDateField;
            }
            set
            {
                firstVersionPublishDateField = value;
            }
        }

        public DateTime lastVersionPublishDate
        {
            get
            {
                return lastVersionPublishDateField;
            }
            set
            {
                lastVersionPublishDateField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypePlacementOrgInfo : zfcs_notificationExceptionOrgType
    {
        private zfcs_placementOrgRoleType organizationRoleField;

        private bool organizationRoleFieldSpecified;

        public zfcs_placementOrgRoleType organizationRole
        {
            get
            {
                return organizationRoleField;
            }
            set
            {
                organizationRoleField = value;
            }
        }

        [XmlIgnore]
        public bool organizationRoleSpecified
        {
            get
            {
                return organizationRoleFieldSpecified;
            }
            set
            {
                organizationRoleFieldSpecified = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeExcludedInfoBase
    {
        private object itemField;

        [XmlElement("courtsDecision", typeof(zfcs_notificationExceptionTypeExcludedInfoBaseCourtsDecision))]
        [XmlElement("federalAuthorityOrder", typeof(zfcs_notificationExceptionTypeExcludedInfoBaseFederalAuthorityOrder))]
        [XmlElement("prohibitedContent", typeof(zfcs_notificationExceptionTypeExcludedInfoBaseProhibitedContent))]
        public object Item
        {
            get
            {
                return itemField;
            }
            set
            {
                itemField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeExcludedInfoBaseCourtsDecision
    {
        private string courtsDecisionOrgNameField;

        public string courtsDecisionOrgName
        {
            get
            {
                return courtsDecisionOrgNameField;
            }
            set
            {
                courtsDecisionOrgNameField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeExcludedInfoBaseFederalAuthorityOrder
    {
        private zfcs_notificationExceptionOrgType federalAuthorityOrderInfoField;

        public zfcs_notificationExceptionOrgType federalAuthorityOrderInfo
        {
            get
            {
                return federalAuthorityOrderInfoField;
            }
            set
            {
                federalAuthorityOrderInfoField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeExcludedInfoBaseProhibitedContent
    {
        private string prohibitedContentOrgNameField;

        public string prohibitedContentOrgName
        {
            get
            {
                return prohibitedContentOrgNameField;
            }
            set
            {
                prohibitedContentOrgNameField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationExceptionTypeBaseExcludedDocInfo
    {
        private string nameField;

        private string numberField;

        private DateTime dateField;

        private bool dateFieldSpecified;

        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        public string number
        {
            get
            {
                return numberField;
            }
            set
            {
                numberField = value;
            }
        }

        [XmlElement(DataType = "date")]
        public DateTime date
        {
            get
            {
                return dateField;
            }
            set
            {
                dateField = value;
            }
        }

        [XmlIgnore]
        public bool dateSpecified
        {
            get
            {
                return dateFieldSpecified;
            }
            set
            {
                dateFieldSpecified = value;
            }
        }
    }
}

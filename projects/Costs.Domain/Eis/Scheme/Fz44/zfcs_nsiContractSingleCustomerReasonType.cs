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
    public class zfcs_nsiContractSingleCustomerReasonType
    {
        private long idField;

        private string codeField;

        private string nameField;

        private string pointLawField;

        private zfcs_subsystemTypeEnum subsystemTypeField;

        private zfcs_nsiContractSingleCustomerReasonTypePlacingWay[] placingWaysField;

        private bool hidingContractField;

        private bool hidingContractFieldSpecified;

        private bool thirdPartyPaymentsField;

        private bool thirdPartyPaymentsFieldSpecified;

        private bool isEPMField;

        private bool isEPMFieldSpecified;

        private zfcs_specialPurchases2020Ref specialPurchaseField;

        private bool notificationKOField;

        private bool notificationKOFieldSpecified;

        private bool actualField;

        private zfcs_nsiContractSingleCustomerReasonTypeDocument[] documentsField;

        private zfcs_nsiContractSingleCustomerReasonTypeContractType[] contractTypesField;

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

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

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

        public string pointLaw
        {
            get
            {
                return pointLawField;
            }
            set
            {
                pointLawField = value;
            }
        }

        public zfcs_subsystemTypeEnum subsystemType
        {
            get
            {
                return subsystemTypeField;
            }
            set
            {
                subsystemTypeField = value;
            }
        }

        [XmlArrayItem("placingWay", IsNullable = false)]
        public zfcs_nsiContractSingleCustomerReasonTypePlacingWay[] placingWays
        {
            get
            {
                return placingWaysField;
            }
            set
            {
                placingWaysField = value;
            }
        }

        public bool hidingContract
        {
            get
            {
                return hidingContractField;
            }
            set
            {
                hidingContractField = value;
            }
        }

        [XmlIgnore]
        public bool hidingContractSpecified
        {
            get
            {
                return hidingContractFieldSpecified;
            }
            set
            {
                hidingContractFieldSpecified = value;
            }
        }

        public bool thirdPartyPayments
        {
            get
            {
                return thirdPartyPaymentsField;
            }
            set
            {
                thirdPartyPaymentsField = value;
            }
        }

        [XmlIgnore]
        public bool thirdPartyPaymentsSpecified
        {
            get
            {
                return thirdPartyPaymentsFieldSpecified;
            }
            set
            {
                thirdPartyPaymentsFieldSpecified = value;
            }
        }

        public bool isEPM
        {
            get
            {
                return isEPMField;
            }
            set
            {
                isEPMField = value;
            }
        }

        [XmlIgnore]
        public bool isEPMSpecified
        {
            get
            {
                return isEPMFieldSpecified;
            }
            set
            {
                isEPMFieldSpecified = value;
            }
        }

        public zfcs_specialPurchases2020Ref specialPurchase
        {
            get
            {
                return specialPurchaseField;
            }
            set
            {
                specialPurchaseField = value;
            }
        }

        public bool notificationKO
        {
            get
            {
                return notificationKOField;
            }
            set
            {
                notificationKOField = value;
            }
        }

        [XmlIgnore]
        public bool notificationKOSpecified
        {
            get
            {
                return notificationKOFieldSpecified;
            }
            set
            {
                notificationKOFieldSpecified = value;
            }
        }

        public bool actual
        {
            get
            {
                return actualField;
            }
            set
            {
                actualField = value;
            }
        }

        [XmlArrayItem("document", IsNullable = false)]
        public zfcs_nsiContractSingleCustomerReasonTypeDocument[] documents
        {
            get
            {
                return documentsField;
            }
            set
            {
                documentsField = value;
            }
        }

        [XmlArrayItem("contractType", IsNullable = false)]
        public zfcs_nsiContractSingleCustomerReasonTypeContractType[] contractTypes
        {
            get
            {
                return contractTypesField;
            }
            set
            {
                contractTypesField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiContractSingleCustomerReasonTypePlacingWay
    {
        private string codeField;

        private string nameField;

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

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
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiContractSingleCustomerReasonTypeDocument
    {
        private string codeField;

        private string nameField;

        private bool actualField;

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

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

        public bool actual
        {
            get
            {
                return actualField;
            }
            set
            {
                actualField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiContractSingleCustomerReasonTypeContractType
    {
        private string codeField;

        private string nameField;

        private bool actualField;

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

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

        public bool actual
        {
            get
            {
                return actualField;
            }
            set
            {
                actualField = value;
            }
        }
    }
}

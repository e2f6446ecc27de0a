using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    [Serializable()]
    public class customerRequirementType : IcustomerRequirementE
    {

        private organizationRef customerField;

        private paymentInfoType1 applicationGuaranteeField;

        private contractGuaranteePaymentInfoType contractGuaranteeField;

        private attachmentType[] unableProvideContractGuaranteeDocsField;

        private paymentGuaranteeInfoType provisionWarrantyField;

        private customerRequirementTypeContractConditionsInfo contractConditionsInfoField;

        private string purchaseObjectDescriptionField;

        private string addInfoField;

        private bankSupportContractRequiredInfoType bankSupportContractRequiredInfoField;

        private string contractPriceFormulaField;

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public InotificationEPFTypeNotificationInfo notificationInfo
        {
            get
            {
                return null;
            }
        }

        /// <remarks/>
        public organizationRef customer
        {
            get
            {
                return this.customerField;
            }
            set
            {
                this.customerField = value;
            }
        }

        /// <remarks/>
        public paymentInfoType1 applicationGuarantee
        {
            get
            {
                return this.applicationGuaranteeField;
            }
            set
            {
                this.applicationGuaranteeField = value;
            }
        }

        /// <remarks/>
        public contractGuaranteePaymentInfoType contractGuarantee
        {
            get
            {
                return this.contractGuaranteeField;
            }
            set
            {
                this.contractGuaranteeField = value;
            }
        }

        /// <remarks/>
        [XmlArrayItemAttribute("attachmentInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
        public attachmentType[] unableProvideContractGuaranteeDocs
        {
            get
            {
                return this.unableProvideContractGuaranteeDocsField;
            }
            set
            {
                this.unableProvideContractGuaranteeDocsField = value;
            }
        }

        /// <remarks/>
        public paymentGuaranteeInfoType provisionWarranty
        {
            get
            {
                return this.provisionWarrantyField;
            }
            set
            {
                this.provisionWarrantyField = value;
            }
        }

        /// <remarks/>
        public customerRequirementTypeContractConditionsInfo contractConditionsInfo
        {
            get
            {
                return this.contractConditionsInfoField;
            }
            set
            {
                this.contractConditionsInfoField = value;
            }
        }

        /// <remarks/>
        public string purchaseObjectDescription
        {
            get
            {
                return this.purchaseObjectDescriptionField;
            }
            set
            {
                this.purchaseObjectDescriptionField = value;
            }
        }

        /// <remarks/>
        public string addInfo
        {
            get
            {
                return this.addInfoField;
            }
            set
            {
                this.addInfoField = value;
            }
        }

        /// <remarks/>
        public bankSupportContractRequiredInfoType bankSupportContractRequiredInfo
        {
            get
            {
                return this.bankSupportContractRequiredInfoField;
            }
            set
            {
                this.bankSupportContractRequiredInfoField = value;
            }
        }

        /// <remarks/>
        public string contractPriceFormula
        {
            get
            {
                return this.contractPriceFormulaField;
            }
            set
            {
                this.contractPriceFormulaField = value;
            }
        }
    }
}

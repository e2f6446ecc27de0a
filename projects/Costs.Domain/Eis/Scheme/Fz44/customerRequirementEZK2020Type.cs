using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace Costs.Eis.Scheme.Fz44
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/EPtypes/1")]
    [Serializable()]
    public class customerRequirementEZK2020Type : IcustomerRequirementE
    {

        private organizationRef customerField;

        private organizationRef authorityOrgInfoField;

        private applicationGuaranteePaymentInfoType applicationGuaranteeField;

        private contractGuaranteePaymentInfoType contractGuaranteeField;

        private customerRequirementEZK2020TypeContractLCConditionsInfo contractLCConditionsInfoField;

        private customerRequirementEZK2020TypeContractConditionsInfo contractConditionsInfoField;

        private attachmentType[] unableProvideContractGuaranteeDocsField;

        private warrantyInfoType warrantyInfoField;

        private paymentGuaranteeInfoType provisionWarrantyField;

        private string addInfoField;

        private bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfoField;

        private string contractPriceFormulaField;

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
        public organizationRef authorityOrgInfo
        {
            get
            {
                return this.authorityOrgInfoField;
            }
            set
            {
                this.authorityOrgInfoField = value;
            }
        }

        /// <remarks/>
        public applicationGuaranteePaymentInfoType applicationGuarantee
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
        public customerRequirementEZK2020TypeContractLCConditionsInfo contractLCConditionsInfo
        {
            get
            {
                return this.contractLCConditionsInfoField;
            }
            set
            {
                this.contractLCConditionsInfoField = value;
            }
        }

        /// <remarks/>
        public customerRequirementEZK2020TypeContractConditionsInfo contractConditionsInfo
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
        public warrantyInfoType warrantyInfo
        {
            get
            {
                return this.warrantyInfoField;
            }
            set
            {
                this.warrantyInfoField = value;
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
        public bankSupportContractRequiredInfo2020Type bankSupportContractRequiredInfo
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

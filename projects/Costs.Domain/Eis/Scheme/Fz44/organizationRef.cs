/*
 * Serves as the basic organization reference and as the declared type of the customer properties
 * in the drug purchase classes. The two XmlInclude attributes register organizationShortInfoType
 * and organizationInfoType with XmlSerializer. Either subclass can then stand where this type is
 * declared, and it is read back as that subclass when the element carries the matching xsi:type.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Организация (Краткая информация)
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/base/1")]
    [Serializable]
    [XmlInclude(typeof(organizationShortInfoType))]
    [XmlInclude(typeof(organizationInfoType))]

    public class organizationRef
    {

        /// <summary>
        /// No format or length is checked here, and a null value simply leaves the element out.
        /// </summary>
        private string regNumField;

        private string consRegistryNumField;

        private string fullNameField;

        /// <remarks/>
        public string regNum
        {
            get
            {
                return this.regNumField;
            }
            set
            {
                this.regNumField = value;
            }
        }

        /// <remarks/>
        public string consRegistryNum
        {
            get
            {
                return this.consRegistryNumField;
            }
            set
            {
                this.consRegistryNumField = value;
            }
        }

        /// <remarks/>
        public string fullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                this.fullNameField = value;
            }
        }
    }
}

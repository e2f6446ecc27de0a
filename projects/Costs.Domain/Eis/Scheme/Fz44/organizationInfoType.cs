/*
 * Holds the extended organization record: the identifiers and full name inherited from
 * organizationRef, plus shortName, INN, KPP and address as plain text that XmlSerializer copies in
 * and out without checks. organizationRef lists this class with XmlInclude, so a property typed as
 * organizationRef can carry an instance. The serializer then marks that element with an xsi:type
 * qualified by this class's own XML namespace, which differs from the base class's namespace.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Организация (Расширенная информация)
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/KOTypes/1")]
    [Serializable]
    public class organizationInfoType : organizationRef
    {

        /// <summary>
        /// A string field left null is omitted on write, and the base-class elements are written
        /// before these four.
        /// </summary>
        private string shortNameField;

        private string iNNField;

        private string kPPField;

        private string addressField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string KPP
        {
            get
            {
                return this.kPPField;
            }
            set
            {
                this.kPPField = value;
            }
        }

        /// <remarks/>
        public string address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }
}

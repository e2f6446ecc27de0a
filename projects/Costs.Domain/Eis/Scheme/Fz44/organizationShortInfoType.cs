/*
 * Adds INN and KPP text to the base organization reference and is the narrower of the two
 * registered subclasses. Like organizationInfoType, it is built during reading only through
 * xsi:type, because otherwise the serializer creates the declared organizationRef.
 */
namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;

    /// <remarks/>
    /// Организация (Краткая информация)
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/KOTypes/1")]
    [Serializable]
    public class organizationShortInfoType : organizationRef
    {

        private string iNNField;

        private string kPPField;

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
    }
}

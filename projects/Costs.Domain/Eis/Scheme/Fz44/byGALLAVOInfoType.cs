namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/common/1")]
    public class byGALLAVOInfoType : Costs.Eis.Scheme.Fz44.IGallavoOrKladr
    {

        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private OKSMRef countryInfoField;

        private GALLAVOType gallaVoInfoField;

        private string deliveryPlaceField;

        /// <remarks/>
        public long sid
        {
            get
            {
                return this.sidField;
            }
            set
            {
                this.sidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified
        {
            get
            {
                return this.sidFieldSpecified;
            }
            set
            {
                this.sidFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string externalSid
        {
            get
            {
                return this.externalSidField;
            }
            set
            {
                this.externalSidField = value;
            }
        }

        /// <remarks/>
        public OKSMRef countryInfo
        {
            get
            {
                return this.countryInfoField;
            }
            set
            {
                this.countryInfoField = value;
            }
        }

        /// <remarks/>
        public GALLAVOType GALLAVOInfo
        {
            get
            {
                return this.gallaVoInfoField;
            }
            set
            {
                this.gallaVoInfoField = value;
            }
        }

        /// <remarks/>
        public string deliveryPlace
        {
            get
            {
                return this.deliveryPlaceField;
            }
            set
            {
                this.deliveryPlaceField = value;
            }
        }
    }
}

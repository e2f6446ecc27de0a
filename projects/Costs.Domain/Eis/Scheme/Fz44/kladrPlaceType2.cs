namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("kladrPlaceType", Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class kladrPlaceType2 : Costs.Eis.Scheme.Fz44.IGallavoOrKladr
    {

        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private object itemField;

        string deliveryPlaceField;

        kladrPlaceTypeNoKladrForRegionSettlement1 noKladrForRegionSettlementField;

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
        [System.Xml.Serialization.XmlElementAttribute("country", typeof(OKSMRef))]
        [System.Xml.Serialization.XmlElementAttribute("kladr", typeof(kladrType2))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        

        public string deliveryPlace
        {
            get
            {
                return deliveryPlaceField;
            }
            set
            {
                deliveryPlaceField = value;
            }
        }

        public kladrPlaceTypeNoKladrForRegionSettlement1 noKladrForRegionSettlement {
            get {
                return noKladrForRegionSettlementField;
            }
            set {
                noKladrForRegionSettlementField = value;
            }
        }
    }
}

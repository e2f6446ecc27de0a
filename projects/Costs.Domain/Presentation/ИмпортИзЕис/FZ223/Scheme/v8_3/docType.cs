namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using Costs.Eis.Scheme.SchemeInterfaces223;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/223fz/contract/1")]
    public class docType : IdocType
    {
        private long ordinalField;

        private System.DateTime dateField;
        private bool dateFieldSpecified;

        private string codeField;

        private string nameField;

        private string numberField;

        private contractPositionLinkType contractPositionField;

        private okeiProductType okeiField;

        private decimal qtyField;

        /// <remarks/>
        public long ordinal
        {
            get
            {
                return ordinalField;
            }
            set
            {
                ordinalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime date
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public contractPositionLinkType contractPosition
        {
            get
            {
                return contractPositionField;
            }
            set
            {
                contractPositionField = value;
            }
        }

        /// <remarks/>
        public okeiProductType okei
        {
            get
            {
                return okeiField;
            }
            set
            {
                okeiField = value;
            }
        }

        /// <remarks/>
        public decimal qty
        {
            get
            {
                return qtyField;
            }
            set
            {
                qtyField = value;
            }
        }

		public string country_code => "";

		public string country_name => "";

		public decimal? unitprice => null;

	    public string _code => code;

	#region QueryByDoc Fields

	    public string contractPosition_guid => contractPosition?.guid;

		public int? contractPosition_ordinalNumber => null;

		public string contractPosition_name => contractPosition?.name;

	    public string contractPosition_okdp => contractPosition?.Items?.OfType<okdpProductType>().FirstOrDefault()?.code;

	    public string contractPosition_okpd => contractPosition?.Items?.OfType<okpdProductType>().FirstOrDefault()?.code;

	    public string contractPosition_okpd2 => contractPosition?.Items?.OfType<okpd2ProductType>().FirstOrDefault()?.code;
	    public string okei_code => okei?.code;
		public decimal? totalrub =>null;
	#endregion
	}
}

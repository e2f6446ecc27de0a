namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/CPtypes/1")]
    public class cpCommonInfoType {
        
        private string numberField;
        
        private string docNumberField;
        
        private System.DateTime publishDTInEISField;
        
        private bool publishDTInEISFieldSpecified;
        
        private System.DateTime publishDTInEMField;
        
        private bool publishDTInEMFieldSpecified;
        
        private string hrefField;
        
        private System.DateTime docDirectDTField;
        
        private bool docDirectDTFieldSpecified;
        
        private bool contractIsNotPlaceByActField;
        
        private bool contractIsNotPlaceByActFieldSpecified;
        
        private System.DateTime dateReceiptField;
        
        private bool dateReceiptFieldSpecified;
        
        private string differenceTimeField;
        
        private string nameZoneField;
        
        public cpCommonInfoType() {
            this.contractIsNotPlaceByActField = true;
        }

		public string number {
			get {
				return this.numberField;
			}
			set {
				this.numberField = value;
			}
		}

		public string docNumber {
			get {
				return this.docNumberField;
			}
			set {
				this.docNumberField = value;
			}
		}
		
		public System.DateTime publishDTInEIS {
			get {
				return this.publishDTInEISField;
			}
			set {
				this.publishDTInEISField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool publishDTInEISSpecified {
			get {
				return this.publishDTInEISFieldSpecified;
			}
			set {
				this.publishDTInEISFieldSpecified = value;
			}
		}
		
		public System.DateTime publishDTInEM {
			get {
				return this.publishDTInEMField;
			}
			set {
				this.publishDTInEMField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool publishDTInEMSpecified {
			get {
				return this.publishDTInEMFieldSpecified;
			}
			set {
				this.publishDTInEMFieldSpecified = value;
			}
		}
		
		public string href {
			get {
				return this.hrefField;
			}
			set {
				this.hrefField = value;
			}
		}
		
		public System.DateTime docDirectDT {
			get {
				return this.docDirectDTField;
			}
			set {
				this.docDirectDTField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool docDirectDTSpecified {
			get {
				return this.docDirectDTFieldSpecified;
			}
			set {
				this.docDirectDTFieldSpecified = value;
			}
		}
		
		public bool contractIsNotPlaceByAct {
			get {
				return this.contractIsNotPlaceByActField;
			}
			set {
				this.contractIsNotPlaceByActField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool contractIsNotPlaceByActSpecified {
			get {
				return this.contractIsNotPlaceByActFieldSpecified;
			}
			set {
				this.contractIsNotPlaceByActFieldSpecified = value;
			}
		}
		
		public System.DateTime dateReceipt {
			get {
				return this.dateReceiptField;
			}
			set {
				this.dateReceiptField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool dateReceiptSpecified {
			get {
				return this.dateReceiptFieldSpecified;
			}
			set {
				this.dateReceiptFieldSpecified = value;
			}
		}
		
		public string differenceTime {
			get {
				return this.differenceTimeField;
			}
			set {
				this.differenceTimeField = value;
			}
		}
		
		public string nameZone {
			get {
				return this.nameZoneField;
			}
			set {
				this.nameZoneField = value;
			}
		}
	}
}

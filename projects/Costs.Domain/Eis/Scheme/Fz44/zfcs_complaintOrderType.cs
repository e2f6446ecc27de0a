namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_complaintOrderType
    {
        
        private string notificationNumberField;
        
        private zfcs_complaintOrderTypeLots lotsField;
        
        private string orderNameField;
        
        private System.DateTime orderPlacingDateField;
        
        private bool orderPlacingDateFieldSpecified;
        
        private zfcs_placingWayType placingWayField;
        
        public string notificationNumber
        {
            get
            {
                return this.notificationNumberField;
            }
            set
            {
                this.notificationNumberField = value;
            }
        }
        
        public zfcs_complaintOrderTypeLots lots
        {
            get
            {
                return this.lotsField;
            }
            set
            {
                this.lotsField = value;
            }
        }
        
        public string orderName
        {
            get
            {
                return this.orderNameField;
            }
            set
            {
                this.orderNameField = value;
            }
        }
        
        public System.DateTime orderPlacingDate
        {
            get
            {
                return this.orderPlacingDateField;
            }
            set
            {
                this.orderPlacingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderPlacingDateSpecified
        {
            get
            {
                return this.orderPlacingDateFieldSpecified;
            }
            set
            {
                this.orderPlacingDateFieldSpecified = value;
            }
        }
        
        public zfcs_placingWayType placingWay
        {
            get
            {
                return this.placingWayField;
            }
            set
            {
                this.placingWayField = value;
            }
        }
    }
}

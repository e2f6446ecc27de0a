using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Scheme223.Current
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/customerAccredited/1")]
    public partial class customerAccreditedDataType {
        
        private string guidField;
        
        private string fullNameField;
        
        private string innField;
        
        private string kppField;
        
        private electronicPlaceInfoType electronicPlaceInfoField;
        
        private System.DateTime accreditedStartDateField;
        
        private System.DateTime accreditedEndDateField;
        
        private accreditedStatusType accreditedStatusField;
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string inn {
            get {
                return this.innField;
            }
            set {
                this.innField = value;
            }
        }
        
        public string kpp {
            get {
                return this.kppField;
            }
            set {
                this.kppField = value;
            }
        }
        
        public electronicPlaceInfoType electronicPlaceInfo {
            get {
                return this.electronicPlaceInfoField;
            }
            set {
                this.electronicPlaceInfoField = value;
            }
        }
        
        public System.DateTime accreditedStartDate {
            get {
                return this.accreditedStartDateField;
            }
            set {
                this.accreditedStartDateField = value;
            }
        }
        
        public System.DateTime accreditedEndDate {
            get {
                return this.accreditedEndDateField;
            }
            set {
                this.accreditedEndDateField = value;
            }
        }
        
        public accreditedStatusType accreditedStatus {
            get {
                return this.accreditedStatusField;
            }
            set {
                this.accreditedStatusField = value;
            }
        }
    }
}

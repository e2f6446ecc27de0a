namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/223fz/reference/1")]
    public partial class nsiAllList223ItemType {
        
        private string codeField;
        
        private string descriptionField;
        
        private bool actualField;
        
        private bool hiddenField;
        
        private System.DateTime lastModifyDateField;
        
        private bool lastModifyDateFieldSpecified;
        
        private string exportTagField;

        private bool needToUploadToDsField;

        private bool dsIsUnloadingField;

        private bool dsIsIncUnloadingField;

        private int dsDayOfWeekField;

        private int dsHourOfDayField;

        private int dsPeriodInHoursField;


        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool actual {
            get {
                return this.actualField;
            }
            set {
                this.actualField = value;
            }
        }
        
        public bool hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        public System.DateTime lastModifyDate {
            get {
                return this.lastModifyDateField;
            }
            set {
                this.lastModifyDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifyDateSpecified {
            get {
                return this.lastModifyDateFieldSpecified;
            }
            set {
                this.lastModifyDateFieldSpecified = value;
            }
        }
        
        public string exportTag {
            get {
                return this.exportTagField;
            }
            set {
                this.exportTagField = value;
            }
        }

        public bool needToUploadToDs {
            get {
                return this.needToUploadToDsField;
            }
            set {
                this.needToUploadToDsField = value;
            }
        }

        public bool dsIsUnloading {
            get {
                return this.dsIsUnloadingField;
            }
            set {
                this.dsIsUnloadingField = value;
            }
        }

        public bool dsIsIncUnloading {
            get {
                return this.dsIsIncUnloadingField;
            }
            set {
                this.dsIsIncUnloadingField = value;
            }
        }

        public int dsDayOfWeek {
            get {
                return this.dsDayOfWeekField;
            }
            set {
                this.dsDayOfWeekField = value;
            }
        }

        public int dsHourOfDay {
            get {
                return this.dsHourOfDayField;
            }
            set {
                this.dsHourOfDayField = value;
            }
        }

        public int dsPeriodInHours {
            get {
                return this.dsPeriodInHoursField;
            }
            set {
                this.dsPeriodInHoursField = value;
            }
        }
    }
}

namespace Costs.Eis.Scheme.Fz44 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1")]
    public partial class zfcs_unplannedCheckCommonInfoPrintFormType {
        
        private zfcs_organizationInfoType createOrganizationField;
        
        private string createUserField;
        
        private System.DateTime editDateField;
        
        private bool editDateFieldSpecified;
        
        private zfcs_organizationInfoType editOrganizationField;
        
        private string editUserField;
        
        private zfcs_organizationInfoType publishOrganizationField;
        
        private string publishUserField;
        
        public zfcs_organizationInfoType createOrganization {
            get {
                return this.createOrganizationField;
            }
            set {
                this.createOrganizationField = value;
            }
        }
        
        public string createUser {
            get {
                return this.createUserField;
            }
            set {
                this.createUserField = value;
            }
        }
        
        public System.DateTime editDate {
            get {
                return this.editDateField;
            }
            set {
                this.editDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editDateSpecified {
            get {
                return this.editDateFieldSpecified;
            }
            set {
                this.editDateFieldSpecified = value;
            }
        }
        
        public zfcs_organizationInfoType editOrganization {
            get {
                return this.editOrganizationField;
            }
            set {
                this.editOrganizationField = value;
            }
        }
        
        public string editUser {
            get {
                return this.editUserField;
            }
            set {
                this.editUserField = value;
            }
        }
        
        public zfcs_organizationInfoType publishOrganization {
            get {
                return this.publishOrganizationField;
            }
            set {
                this.publishOrganizationField = value;
            }
        }
        
        public string publishUser {
            get {
                return this.publishUserField;
            }
            set {
                this.publishUserField = value;
            }
        }
    }
}

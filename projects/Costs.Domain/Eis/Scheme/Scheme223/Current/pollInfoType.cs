namespace Costs.Eis.Scheme.Scheme223.Current {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/polls/rest/api/1")]
    public class pollInfoType {
        
        private long idField;
        
        private string pollTitleField;
        
        private string pollURLField;
        
        private string pollResultsURLField;
        
        private pollStatusType pollStatusField;
        
        private System.DateTime publishDateField;
        
        private System.DateTime completeDateField;
        
        private bool completeDateFieldSpecified;
        
        private bool showResultsToParticipantsField;
        
        private bool isUserVotedField;
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string pollTitle {
            get {
                return this.pollTitleField;
            }
            set {
                this.pollTitleField = value;
            }
        }
        
        public string pollURL {
            get {
                return this.pollURLField;
            }
            set {
                this.pollURLField = value;
            }
        }
        
        public string pollResultsURL {
            get {
                return this.pollResultsURLField;
            }
            set {
                this.pollResultsURLField = value;
            }
        }
        
        public pollStatusType pollStatus {
            get {
                return this.pollStatusField;
            }
            set {
                this.pollStatusField = value;
            }
        }
        
        public System.DateTime publishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
        
        public System.DateTime completeDate {
            get {
                return this.completeDateField;
            }
            set {
                this.completeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completeDateSpecified {
            get {
                return this.completeDateFieldSpecified;
            }
            set {
                this.completeDateFieldSpecified = value;
            }
        }
        
        public bool showResultsToParticipants {
            get {
                return this.showResultsToParticipantsField;
            }
            set {
                this.showResultsToParticipantsField = value;
            }
        }
        
        public bool isUserVoted {
            get {
                return this.isUserVotedField;
            }
            set {
                this.isUserVotedField = value;
            }
        }
    }
}

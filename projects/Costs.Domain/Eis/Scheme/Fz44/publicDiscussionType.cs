namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class publicDiscussionType {
        
        private object itemField;
        
        private ItemChoiceType78 itemElementNameField;
        
        private publicDiscussionPlaceEnum placeField;
        
        private bool placeFieldSpecified;
        
        [XmlElement("href", typeof(string))]
        [XmlElement("number", typeof(string))]
        [XmlElement("organizationCh5St15", typeof(bool))]
        [XmlElement("publicDiscussion2017", typeof(publicDiscussionTypePublicDiscussion2017))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType78 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public publicDiscussionPlaceEnum place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placeSpecified {
            get {
                return this.placeFieldSpecified;
            }
            set {
                this.placeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class publicDiscussionTypePublicDiscussion2017 {
        
        private publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2 publicDiscussionLargePurchasePhase2Field;
        
        public publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2 publicDiscussionLargePurchasePhase2 {
            get {
                return this.publicDiscussionLargePurchasePhase2Field;
            }
            set {
                this.publicDiscussionLargePurchasePhase2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2 {
        
        private System.DateTime protocolDateField;
        
        private bool protocolDateFieldSpecified;
        
        private System.DateTime protocolPublishDateField;
        
        private bool protocolPublishDateFieldSpecified;
        
        private string publicDiscussionPhase2NumField;
        
        private string hrefPhase2Field;
        
        private publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2Attachment[] attachmentsField;
        
        public System.DateTime protocolDate {
            get {
                return this.protocolDateField;
            }
            set {
                this.protocolDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolDateSpecified {
            get {
                return this.protocolDateFieldSpecified;
            }
            set {
                this.protocolDateFieldSpecified = value;
            }
        }
        
        public System.DateTime protocolPublishDate {
            get {
                return this.protocolPublishDateField;
            }
            set {
                this.protocolPublishDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolPublishDateSpecified {
            get {
                return this.protocolPublishDateFieldSpecified;
            }
            set {
                this.protocolPublishDateFieldSpecified = value;
            }
        }
        
        public string publicDiscussionPhase2Num {
            get {
                return this.publicDiscussionPhase2NumField;
            }
            set {
                this.publicDiscussionPhase2NumField = value;
            }
        }
        
        public string hrefPhase2 {
            get {
                return this.hrefPhase2Field;
            }
            set {
                this.hrefPhase2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attachment", IsNullable=false)]
        public publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2Attachment[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public class publicDiscussionTypePublicDiscussion2017PublicDiscussionLargePurchasePhase2Attachment : attachmentType {
        
        private System.DateTime placingDateField;
        
        private bool placingDateFieldSpecified;
        
        public System.DateTime placingDate {
            get {
                return this.placingDateField;
            }
            set {
                this.placingDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool placingDateSpecified {
            get {
                return this.placingDateFieldSpecified;
            }
            set {
                this.placingDateFieldSpecified = value;
            }
        }
    }
}

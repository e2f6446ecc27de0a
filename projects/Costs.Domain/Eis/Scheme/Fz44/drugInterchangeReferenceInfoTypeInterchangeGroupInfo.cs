namespace Costs.Eis.Scheme.Fz44 {

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/EPtypes/1")]
    public partial class drugInterchangeReferenceInfoTypeInterchangeGroupInfo {
        private string groupCodeField;

        private string groupNameField;

        private drugInterchangeReferenceInfoTypeInterchangeGroupInfoGroupOKEI groupOKEIField;

        /// <remarks/>
        public string groupCode {
            get {
                return this.groupCodeField;
            }
            set {
                this.groupCodeField = value;
            }
        }

        /// <remarks/>
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }

        /// <remarks/>
        public drugInterchangeReferenceInfoTypeInterchangeGroupInfoGroupOKEI groupOKEI {
            get {
                return this.groupOKEIField;
            }
            set {
                this.groupOKEIField = value;
            }
        }

    }
}

using System;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://zakupki.gov.ru/oos/URTypes/1")]
    public partial class rejectDocInfoType
    {

        private string docNumberField;

        private System.DateTime docDateField;

        private attachmentWithDSUidType[] attachmentsInfoField;

        public string docNumber
        {
            get
            {
                return this.docNumberField;
            }
            set
            {
                this.docNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime docDate
        {
            get
            {
                return this.docDateField;
            }
            set
            {
                this.docDateField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("attachmentInfo", Namespace = "http://zakupki.gov.ru/oos/common/1", IsNullable = false)]
        public attachmentWithDSUidType[] attachmentsInfo
        {
            get
            {
                return this.attachmentsInfoField;
            }
            set
            {
                this.attachmentsInfoField = value;
            }
        }
    }


}

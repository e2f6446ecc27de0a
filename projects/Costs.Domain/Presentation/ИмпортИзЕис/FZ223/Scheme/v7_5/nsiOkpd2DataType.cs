using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    [Serializable]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOkpd2DataType
    {
        private string guidField;

        private System.DateTime changeDateTimeField;

        private bool changeDateTimeFieldSpecified;

        private businessStatusType businessStatusField;

        private string codeField;

        private string nameField;

        private string parentCodeField;

        public string guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }

        public System.DateTime changeDateTime
        {
            get
            {
                return this.changeDateTimeField;
            }
            set
            {
                this.changeDateTimeField = value;
            }
        }

        [XmlIgnore()]
        public bool changeDateTimeSpecified
        {
            get
            {
                return this.changeDateTimeFieldSpecified;
            }
            set
            {
                this.changeDateTimeFieldSpecified = value;
            }
        }

        public businessStatusType businessStatus
        {
            get
            {
                return this.businessStatusField;
            }
            set
            {
                this.businessStatusField = value;
            }
        }

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string parentCode
        {
            get
            {
                return this.parentCodeField;
            }
            set
            {
                this.parentCodeField = value;
            }
        }
    }
}

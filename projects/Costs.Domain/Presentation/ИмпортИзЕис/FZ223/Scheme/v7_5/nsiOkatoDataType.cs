using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5
{
    [Serializable]
    [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/223fz/reference/1")]
    public class nsiOkatoDataType
    {
        private string guidField;

        private System.DateTime changeDateTimeField;

        private bool changeDateTimeFieldSpecified;

        private System.DateTime startDateActiveField;

        private bool startDateActiveFieldSpecified;

        private System.DateTime endDateActiveField;

        private bool endDateActiveFieldSpecified;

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

        [XmlElement(DataType = "date")]
        public System.DateTime startDateActive
        {
            get
            {
                return this.startDateActiveField;
            }
            set
            {
                this.startDateActiveField = value;
            }
        }

        [XmlIgnore()]
        public bool startDateActiveSpecified
        {
            get
            {
                return this.startDateActiveFieldSpecified;
            }
            set
            {
                this.startDateActiveFieldSpecified = value;
            }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime endDateActive
        {
            get
            {
                return this.endDateActiveField;
            }
            set
            {
                this.endDateActiveField = value;
            }
        }

        [XmlIgnore()]
        public bool endDateActiveSpecified
        {
            get
            {
                return this.endDateActiveFieldSpecified;
            }
            set
            {
                this.endDateActiveFieldSpecified = value;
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

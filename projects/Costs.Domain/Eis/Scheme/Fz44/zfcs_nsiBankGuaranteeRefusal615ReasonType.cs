using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace Costs.Eis.Scheme.Fz44
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_nsiBankGuaranteeRefusal615ReasonType
    {
        private string codeField;

        private string nameField;

        private bool actualField;

        public string code
        {
            get
            {
                return codeField;
            }
            set
            {
                codeField = value;
            }
        }

        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        public bool actual
        {
            get
            {
                return actualField;
            }
            set
            {
                actualField = value;
            }
        }
    }
}

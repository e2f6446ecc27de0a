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
    public class zfcs_notificationExceptionOrgType
    {
        private string regNumField;

        private string consRegistryNumField;

        private string fullNameField;

        private string iNNField;

        private string kPPField;

        public string regNum
        {
            get
            {
                return regNumField;
            }
            set
            {
                regNumField = value;
            }
        }

        public string consRegistryNum
        {
            get
            {
                return consRegistryNumField;
            }
            set
            {
                consRegistryNumField = value;
            }
        }

        public string fullName
        {
            get
            {
                return fullNameField;
            }
            set
            {
                fullNameField = value;
            }
        }

        public string INN
        {
            get
            {
                return iNNField;
            }
            set
            {
                iNNField = value;
            }
        }

        public string KPP
        {
            get
            {
                return kPPField;
            }
            set
            {
                kPPField = value;
            }
        }
    }
}

using System;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
    public partial class purchaseParentObjects2020TypePurchaseObject
    {
        private long sidField;

        private bool sidFieldSpecified;

        private string externalSidField;

        private object itemField;

        private string nameField;

        private organizationRef[] customersField;

        private string sumField;

        private bool isMedicalProductField;

        private bool isMedicalProductFieldSpecified;

        private productTypeEnumType typeField;

        private bool typeFieldSpecified;

        private productHierarchyTypeEnumType hierarchyTypeField;

        private bool hierarchyTypeFieldSpecified;

        public purchaseParentObjects2020TypePurchaseObject()
        {
            this.isMedicalProductField = true;
            this.hierarchyTypeField = productHierarchyTypeEnumType.P;
        }

        public long sid
        {
            get
            {
                return this.sidField;
            }
            set
            {
                this.sidField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sidSpecified
        {
            get
            {
                return this.sidFieldSpecified;
            }
            set
            {
                this.sidFieldSpecified = value;
            }
        }

        public string externalSid
        {
            get
            {
                return this.externalSidField;
            }
            set
            {
                this.externalSidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(OKPD2Ref))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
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

        [System.Xml.Serialization.XmlArrayItemAttribute("customer", IsNullable = false)]
        public organizationRef[] customers
        {
            get
            {
                return this.customersField;
            }
            set
            {
                this.customersField = value;
            }
        }

        public string sum
        {
            get
            {
                return this.sumField;
            }
            set
            {
                this.sumField = value;
            }
        }

        public bool isMedicalProduct
        {
            get
            {
                return this.isMedicalProductField;
            }
            set
            {
                this.isMedicalProductField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMedicalProductSpecified
        {
            get
            {
                return this.isMedicalProductFieldSpecified;
            }
            set
            {
                this.isMedicalProductFieldSpecified = value;
            }
        }

        public productTypeEnumType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }

        public productHierarchyTypeEnumType hierarchyType
        {
            get
            {
                return this.hierarchyTypeField;
            }
            set
            {
                this.hierarchyTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hierarchyTypeSpecified
        {
            get
            {
                return this.hierarchyTypeFieldSpecified;
            }
            set
            {
                this.hierarchyTypeFieldSpecified = value;
            }
        }
    }
}

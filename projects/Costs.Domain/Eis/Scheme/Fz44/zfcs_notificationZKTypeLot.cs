using System.Diagnostics;
using System.Linq;

namespace Costs.Eis.Scheme.Fz44
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_notificationZKTypeLot : zfcs_lotZKType, ICustomerRegnumsProvider, INotificationFcsLot
    {
        private bool noPublicDiscussionField;

        private bool noPublicDiscussionFieldSpecified;

        private bool mustPublicDiscussionField;

        private bool mustPublicDiscussionFieldSpecified;

        public zfcs_lotZKTypePurchaseObjects purchaseObjects
        {
            get { return Item as zfcs_lotZKTypePurchaseObjects; }
        }

        public zfcs_purchaseDrugPurchaseObjectsInfoType drugPurchaseObjectsInfo
        {
            get { return Item as zfcs_purchaseDrugPurchaseObjectsInfoType; }
        }

        public System.Collections.Generic.IEnumerable<string> CustomerRegnums
        {
            get { return customerRequirements.Select(r => r.customer?.regNum); }
        }

        public int PurchaseObjectsCount => purchaseObjects?.purchaseObject?.Length ?? 0;

        public ICustomerRequirementFcs GetCustomerRequirement(string customerRegnum)
        {
            return CustomerReqUtil.FindRequirement(customerRegnum, customerRequirements);
        }

        /// <remarks/>
        public bool noPublicDiscussion
        {
            get { return this.noPublicDiscussionField; }
            set { this.noPublicDiscussionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noPublicDiscussionSpecified
        {
            get { return this.noPublicDiscussionFieldSpecified; }
            set { this.noPublicDiscussionFieldSpecified = value; }
        }

        /// <remarks/>
        public bool mustPublicDiscussion
        {
            get { return this.mustPublicDiscussionField; }
            set { this.mustPublicDiscussionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mustPublicDiscussionSpecified
        {
            get { return this.mustPublicDiscussionFieldSpecified; }
            set { this.mustPublicDiscussionFieldSpecified = value; }
        }
    }
}

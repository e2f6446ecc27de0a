using JetBrains.Annotations;

namespace Costs.Eis.Scheme.Fz44 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://zakupki.gov.ru/oos/types/1")]
    public class zfcs_purchasePlanPositionTypeCommonInfo {
        
        private string positionNumberField;
        
        private string extNumberField;
        
        private string iKZField;
        
        private int publishYearField;
        
        private string iKUField;
        
        private string purchaseNumberField;
        
        private string tenderPlanPurchaseNumberField;
        
        private object itemField;
        
        private ItemChoiceType45 itemElementNameField;
        
        private zfcs_purchasePlanKVRRefType kVRInfoField;
        
        private string purchaseObjectInfoField;
        
        private zfcs_purchasePlanPositionTypeCommonInfoExecution executionField;
        
        private zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo complexityInfoField;
        
        private bool publicDiscussionField;
        
        private string publicDiscussionPhase1NumField;
        
        private string publicDiscussionPhase1NumLinkField;
        
        private bool positionCanceledField;

        private bool positionCanceledFieldSpecified;

        private zfcs_purchasePlanPositionTypeCommonInfoPositionModification positionModificationField;
        
        private zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatusField;
        
        private bool positionModificationStatusFieldSpecified;
        
        private bool useKTRUField;
        
        /// <remarks/>
        public zfcs_purchasePlanPositionTypeCommonInfo() {
            this.useKTRUField = true;
        }

        [CanBeNull]
        public zfcs_KTRURef KTRUInfo
        {
            get { return Item as zfcs_KTRURef; }
        }

        [CanBeNull]
        public zfcs_purchasePlanOKPD2RefType OKPD2Info
        {
            get { return Item as zfcs_purchasePlanOKPD2RefType; }
        }

        [CanBeNull]
        public zfcs_purchasePlanPositionTypeCommonInfoUndefined undefined
        {
            get { return Item as zfcs_purchasePlanPositionTypeCommonInfoUndefined; }
        }
        
        /// <remarks/>
        public string positionNumber {
            get {
                return this.positionNumberField;
            }
            set {
                this.positionNumberField = value;
            }
        }
        
        /// <remarks/>
        public string extNumber {
            get {
                return this.extNumberField;
            }
            set {
                this.extNumberField = value;
            }
        }
        
        /// <remarks/>
        public string IKZ {
            get {
                return this.iKZField;
            }
            set {
                this.iKZField = value;
            }
        }
        
        /// <remarks/>
        public int publishYear {
            get {
                return this.publishYearField;
            }
            set {
                this.publishYearField = value;
            }
        }
        
        /// <remarks/>
        public string IKU {
            get {
                return this.iKUField;
            }
            set {
                this.iKUField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseNumber {
            get {
                return this.purchaseNumberField;
            }
            set {
                this.purchaseNumberField = value;
            }
        }
        
        /// <remarks/>
        public string tenderPlanPurchaseNumber {
            get {
                return this.tenderPlanPurchaseNumberField;
            }
            set {
                this.tenderPlanPurchaseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTRUInfo", typeof(zfcs_KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("OKPD2Info", typeof(zfcs_purchasePlanOKPD2RefType))]
        [System.Xml.Serialization.XmlElementAttribute("templateKTRUInfo", typeof(zfcs_KTRURef))]
        [System.Xml.Serialization.XmlElementAttribute("undefined", typeof(zfcs_purchasePlanPositionTypeCommonInfoUndefined))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType45 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_purchasePlanKVRRefType KVRInfo {
            get {
                return this.kVRInfoField;
            }
            set {
                this.kVRInfoField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseObjectInfo {
            get {
                return this.purchaseObjectInfoField;
            }
            set {
                this.purchaseObjectInfoField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_purchasePlanPositionTypeCommonInfoExecution execution {
            get {
                return this.executionField;
            }
            set {
                this.executionField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_purchasePlanPositionTypeCommonInfoComplexityInfo complexityInfo {
            get {
                return this.complexityInfoField;
            }
            set {
                this.complexityInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool publicDiscussion {
            get {
                return this.publicDiscussionField;
            }
            set {
                this.publicDiscussionField = value;
            }
        }
        
        /// <remarks/>
        public string publicDiscussionPhase1Num {
            get {
                return this.publicDiscussionPhase1NumField;
            }
            set {
                this.publicDiscussionPhase1NumField = value;
            }
        }
        
        /// <remarks/>
        public string publicDiscussionPhase1NumLink {
            get {
                return this.publicDiscussionPhase1NumLinkField;
            }
            set {
                this.publicDiscussionPhase1NumLinkField = value;
            }
        }
        
        /// <remarks/>
        public bool positionCanceled {
            get {
                return this.positionCanceledField;
            }
            set {
                this.positionCanceledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool positionCanceledSpecified {
            get {
                return this.positionCanceledFieldSpecified;
            }
            set {
                this.positionCanceledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public zfcs_purchasePlanPositionTypeCommonInfoPositionModification positionModification {
            get {
                return this.positionModificationField;
            }
            set {
                this.positionModificationField = value;
            }
        }
        
        /// <remarks/>
        public zfcs_purchasePlanPositionModificationStatusEnum positionModificationStatus {
            get {
                return this.positionModificationStatusField;
            }
            set {
                this.positionModificationStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool positionModificationStatusSpecified {
            get {
                return this.positionModificationStatusFieldSpecified;
            }
            set {
                this.positionModificationStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool useKTRU {
            get {
                return this.useKTRUField;
            }
            set {
                this.useKTRUField = value;
            }
        }
    }
}

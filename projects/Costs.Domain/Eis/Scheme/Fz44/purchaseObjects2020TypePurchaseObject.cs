using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://zakupki.gov.ru/oos/common/1")]
	public class purchaseObjects2020TypePurchaseObject
	{
		private long sidField;
		private bool sidFieldSpecified;
		private string externalSidField;
		private object itemField;
		private string nameField;
		private OKEIRef oKEIField;
		private object item1Field;
		private string priceField;
		private volumeSpecifyingMethodEnum volumeSpecifyingMethodField;
		private bool volumeSpecifyingMethodFieldSpecified;
		private purchaseObjects2020TypePurchaseObjectTrademarkInfo trademarkInfoField;
		private string serviceMarksField;
		private purchaseObjects2020TypePurchaseObjectQuantity quantityField;
		private string sumField;
		private bool isMedicalProductField;
		private bool isMedicalProductFieldSpecified;
		private productTypeEnumType typeField;
		private bool typeFieldSpecified;
		private productHierarchyTypeEnumType hierarchyTypeField;
		private bool hierarchyTypeFieldSpecified;
		private purchaseObjects2020TypePurchaseObjectParentPurchaseObject parentPurchaseObjectField;
		private restrictionsInfoType restrictionsInfoField;
		private bool isSoftwareField;
		private bool isSoftwareFieldSpecified;

		public purchaseObjects2020TypePurchaseObject()
		{
			this.isMedicalProductField = true;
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

		[System.Xml.Serialization.XmlElementAttribute("KTRU", typeof(purchaseObjects2020TypePurchaseObjectKTRU))]
		[System.Xml.Serialization.XmlElementAttribute("OKPD2", typeof(purchaseObjects2020TypePurchaseObjectOKPD2))]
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

		public OKEIRef OKEI
		{
			get
			{
				return this.oKEIField;
			}
			set
			{
				this.oKEIField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("customerQuantities", typeof(purchaseObjects2020TypePurchaseObjectCustomerQuantities))]
		[System.Xml.Serialization.XmlElementAttribute("customerQuantitiesCH", typeof(purchaseObjects2020TypePurchaseObjectCustomerQuantitiesCH))]
		public object Item1
		{
			get
			{
				return this.item1Field;
			}
			set
			{
				this.item1Field = value;
			}
		}

		public string price
		{
			get
			{
				return this.priceField;
			}
			set
			{
				this.priceField = value;
			}
		}

		public volumeSpecifyingMethodEnum volumeSpecifyingMethod
		{
			get
			{
				return this.volumeSpecifyingMethodField;
			}
			set
			{
				this.volumeSpecifyingMethodField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool volumeSpecifyingMethodSpecified
		{
			get
			{
				return this.volumeSpecifyingMethodFieldSpecified;
			}
			set
			{
				this.volumeSpecifyingMethodFieldSpecified = value;
			}
		}

		public purchaseObjects2020TypePurchaseObjectTrademarkInfo trademarkInfo
		{
			get
			{
				return this.trademarkInfoField;
			}
			set
			{
				this.trademarkInfoField = value;
			}
		}

		public string serviceMarks
		{
			get
			{
				return this.serviceMarksField;
			}
			set
			{
				this.serviceMarksField = value;
			}
		}

		public purchaseObjects2020TypePurchaseObjectQuantity quantity
		{
			get
			{
				return this.quantityField;
			}
			set
			{
				this.quantityField = value;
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

		public purchaseObjects2020TypePurchaseObjectParentPurchaseObject parentPurchaseObject
		{
			get
			{
				return this.parentPurchaseObjectField;
			}
			set
			{
				this.parentPurchaseObjectField = value;
			}
		}

		public restrictionsInfoType restrictionsInfo
		{
			get
			{
				return this.restrictionsInfoField;
			}
			set
			{
				this.restrictionsInfoField = value;
			}
		}

		public bool isSoftware
		{
			get
			{
				return this.isSoftwareField;
			}
			set
			{
				this.isSoftwareField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isSoftwareSpecified
		{
			get
			{
				return this.isSoftwareFieldSpecified;
			}
			set
			{
				this.isSoftwareFieldSpecified = value;
			}
		}
	}
}

using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/EATypes/1")]
	[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	public enum acceptanceResultCodeType {
	    
	    /// <remarks/>
	    [System.Xml.Serialization.XmlEnumAttribute("0")]
	    Item0,
	    
	    /// <remarks/>
	    [System.Xml.Serialization.XmlEnumAttribute("1")]
	    Item1,
	    
	    /// <remarks/>
	    [System.Xml.Serialization.XmlEnumAttribute("2")]
	    Item2,
	    
	    /// <remarks/>
	    [System.Xml.Serialization.XmlEnumAttribute("3")]
	    Item3,
	}
}

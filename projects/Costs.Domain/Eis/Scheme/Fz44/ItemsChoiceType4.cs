using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum ItemsChoiceType4 {
    
    /// <remarks/>
    amountsReducedByTaxes,
    
    /// <remarks/>
    currency,
    
    /// <remarks/>
    currencyRate,
    
    /// <remarks/>
    isWithHoldingUnfulfilledClaimsPenalties,
    
    /// <remarks/>
    maxPriceAndPriceFormulaSpecified,
    
    /// <remarks/>
    price,
    
    /// <remarks/>
    priceFormula,
    
    /// <remarks/>
    priceRUR,
    
    /// <remarks/>
    priceType,
    
    /// <remarks/>
    priceVAT,
    
    /// <remarks/>
    priceVATRUR,
    
    /// <remarks/>
    rightToConcludeContractPriceInfo,
    
    /// <remarks/>
    PriceType,
    
    /// <remarks/>
    PriceWithoutVAT,
}
}

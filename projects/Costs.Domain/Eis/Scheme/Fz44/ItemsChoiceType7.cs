using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/types/1", IncludeInSchema=false)]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum ItemsChoiceType7 {
    
    /// <remarks/>
    MNNNormName,
    
    /// <remarks/>
    certificateKeeperName,
    
    /// <remarks/>
    certificateNumber,
    
    /// <remarks/>
    dosageInfo,
    
    /// <remarks/>
    dosageNormName,
    
    /// <remarks/>
    drugChangeInfo,
    
    /// <remarks/>
    drugCode,
    
    /// <remarks/>
    editedCertificateKeeperName,
    
    /// <remarks/>
    editedCertificateNumber,
    
    /// <remarks/>
    editedDosageInfo,
    
    /// <remarks/>
    editedManufacturerInfo,
    
    /// <remarks/>
    editedMedicamentalFormInfo,
    
    /// <remarks/>
    editedPackagingsInfo,
    
    /// <remarks/>
    editedTradeInfo,
    
    /// <remarks/>
    electronicContractExternalTNSid,
    
    /// <remarks/>
    electronicContractTNSid,
    
    /// <remarks/>
    externalSid,
    
    /// <remarks/>
    guid,
    
    /// <remarks/>
    isEdited,
    
    /// <remarks/>
    manufacturerInfo,
    
    /// <remarks/>
    medicamentalFormInfo,
    
    /// <remarks/>
    medicamentalFormNormName,
    
    /// <remarks/>
    packagingsInfo,
    
    /// <remarks/>
    positionTradeNameExternalCode,
    
    /// <remarks/>
    positionTradeNameUsingTextForm,
    
    /// <remarks/>
    registrationNumbersInfo,
    
    /// <remarks/>
    sid,
    
    /// <remarks/>
    tradeInfo,
}
}

/*
 * Describes a procurement preparation and its positions in two forms. The entity form
 * (ProcurementPreparationEntity, ProcurementPreparationPositionEntity) holds version, timestamps
 * and lists of linked market, drug and medical calculations. The flat form
 * (ProcurementPreparationFullModel, ProcurementPreparationPositionModel,
 * ProcurementPreparationLinkedCalculationModel) is used for display. Positions carry selected
 * catalogue characteristics with their values and units, plus user-defined characteristics.
 * Helpers turn stored text into display text: KtruCharValue.ToString builds a range string, and
 * KTRUItemOkei and OKEIItem rewrite unit names into HTML superscript markup.
 */
using System;
using System.Collections.Generic;
using Costs.CompatibilityOkpd2.Models;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Controls.Models
{
    /// <summary>
    /// The display model's Id is a string, while ProcurementPreparationEntity.Id is a long, so
    /// mapping between them has to convert the value.
    /// </summary>
    public class ProcurementPreparationFullModel
    {
        public string Id { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public DateTimeOffset? CreationDate { get; set; }
        public DateTimeOffset? DeliveryDate { get; set; }
        public string DepartmentName { get; set; }
        public decimal? Price { get; set; }
        public string Status { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public string ResponsiblePerson { get; set; }
        public bool CompatibilityManualChanged { get; set; }

        public IReadOnlyList<ProcurementPreparationPositionModel> Positions { get; set; }
        public IReadOnlyList<ProcurementPreparationLinkedCalculationModel> Calculations { get; set; }
    }

    public class ProcurementPreparationPositionModel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public bool IsMedItem { get; set; }
        public bool IsInRadioElectronicList { get; set; }
        public string SelectedOkpdCode { get; set; }
        public bool IsOkpdCodeSelected { get; set; }
        public string ProcurementPreparationId { get; set; }
        public IReadOnlyList<UserAppliedDecision> UserAppliedDecisions { get; set; }
        public decimal? Count { get; set; }
        public PPOkeiItem Okei { get; set; }
        public int? PurchaseNumber { get; set; }
        public PurchaseType? PurchaseType { get; set; }
        public CalculationType? CalculationType { get; set; }
        public string CustomCharsInclusionExplanation { get; set; }
        public IReadOnlyList<ProcurementPreparationPositionCharacteristicModel> SelectedChars { get; set; }
        public IReadOnlyList<ProcurementPreparationPositionCustomCharacteristic> CustomChars { get; set; }
    }
    
    /// <summary>
    /// Unit of measure of a position, identified by a Guid and pointing back to its owning
    /// position.
    /// </summary>
    public class PPOkeiItem
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public ProcurementPreparationPositionEntity Position { get; set; }
        
    }
    
    public class ProcurementPreparationPositionEntity
    {
        public long Id { get; set; }
        public uint Version { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Updated { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public bool IsMedItem { get; set; }
        public bool IsInRadioElectronicList { get; set; }
        public PurchaseType? PurchaseType { get; set; }
        public string SelectedOkpdCode { get; set; }
        public bool IsOkpdCodeSelected { get; set; }
        public long ProcurementPreparationId { get; set; }
        public ProcurementPreparationEntity ProcurementPreparation { get; set; }
        public List<UserAppliedDecision> UserAppliedDecisions { get; set; }
        public PPOkeiItem Okei { get; set; }
        public decimal? Count { get; set; }
        public string CustomCharsInclusionExplanation { get; set; }
        /// <summary>
        /// SelectedChars starts as an empty list, so a new entity can be added to without a null
        /// check. CustomChars and UserAppliedDecisions have no initializer and stay null until set.
        /// </summary>
        public List<ProcurementPreparationPositionCharacteristicModel> SelectedChars { get; set; } =
            new List<ProcurementPreparationPositionCharacteristicModel>();
        public List<ProcurementPreparationPositionCustomCharacteristic> CustomChars { get; set; }
        public int? PurchaseNumber { get; set; }
        public CalculationType? CalculationType { get; set; }
    }
    
    public class ProcurementPreparationEntity
    {
        public long Id { get; set; }
        public uint Version { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Updated { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string ResponsiblePerson { get; set; }
        public DateTimeOffset? CreationDate { get; set; }
        public DateTimeOffset? DeliveryDate { get; set; }
        public string DepartmentName { get; set; }
        public decimal? Price { get; set; }
        public string Status { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public bool CompatibilityManualChanged { get; set; }

        /// <summary>
        /// Each kind of calculation (market, drug, medical) has its own list. The drug and medical
        /// calculation classes point back through ProcurementPreparationId and
        /// ProcurementPreparation.
        /// </summary>
        public List<ProcurementPreparationPositionEntity> Positions { get; set; }
        public List<NMCKCalculation> NmckMarketCalculations { get; set; }
        public List<NmckDrugsCalculation> NmckDrugsCalculations { get; set; }
        public List<NMCKMedCalculation> NmckMedCalculations { get; set; }
        public List<ProcurementPreparationExtraField> ExtraFields { get; set; }
    }

    /// <summary>
    /// A chosen catalogue characteristic: the characteristic itself, the values picked for it, and
    /// an optional instruction.
    /// </summary>
    public class ProcurementPreparationPositionCharacteristicModel
    {
        public KrtuChar Char { get; set; }
        public List<KtruCharValue> Values { get; set; }
        public CharacteristicInstruction? Instruction { get; set; }
    }

    public class KrtuChar
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string NameOnFtp { get; set; }
        public KTRUCharacteristicType? Type { get; set; }
        public KTRUCharacteristicKind? Kind { get; set; }
        public KTRUCharacteristicChoiceType? ChoiceType { get; set; }
        public bool IsRequired { get; set; }
        public List<KtruCharValueGroup> ValueGroups { get; set; }
    }

    public class KtruCharValueGroup
    {
        public KTRUItemOkei Okei { get; set; }
        public List<KtruCharValue> Values { get; set; }
    }

    public class KTRUItemOkei
    {
        public KTRUItemOkei()
        {
        }

        /// <summary>
        /// Copies the display name and OKEI code from a reference-book unit.
        /// </summary>
        public KTRUItemOkei(ЕдиницаИзмерения unit)
        {
            Name = unit.Наименование;
            Code = unit.КодОКЕИ;
        }

        public string Name { get; set; }
        public string Code { get; set; }

        /// <summary>
        /// Rewrites a stored unit name for HTML. ';^' becomes '; ', and '10[2*]' and '10[3*]'
        /// become 100 and 1000. Then each remaining '[' opens a sup element and each '*]' closes
        /// it. The power-of-ten cases must run first, or their '[' would become markup. Example:
        /// 'm[2*]' becomes 'm&lt;sup&gt;2&lt;/sup&gt;'. Replace is called on Name directly, so Name
        /// must be set before this is read.
        /// </summary>
        public string FixedLocalName => Name
            .Replace(";^", "; ")
            .Replace("10[2*]", "100")
            .Replace("10[3*]", "1000")
            .Replace("[", "<sup>")
            .Replace("*]", "</sup>");
    }
    
    public class KtruCharValue
    {
        public string TextDescription { get; set; }
        public decimal? Min { get; set; }
        public string MinInequalitySign { get; set; }
        public decimal? Max { get; set; }
        public string MaxInequalitySign { get; set; }
        public decimal? Val { get; set; }

        /// <summary>
        /// Picks one form: the text description if present, else the single value, else a range
        /// from Min and Max with their signs. The range is joined by ' и ' when both bounds exist.
        /// Example: Min 5 with '&gt;=' and Max 10 with '&lt;' gives '&gt;= 5 и &lt; 10'. With
        /// nothing set it returns an empty string.
        /// </summary>
        public override string ToString()
        {
            if (TextDescription != null) return TextDescription;
            if (Val != null) return Val.ToString();
            var str = "";
            if (Min != null) str += $"{MinInequalitySign} {Min}";
            if (Min != null && Max != null) str += " и ";
            if (Max != null) str += $"{MaxInequalitySign} {Max}";

            return str;
        }
    }
    
    public class ProcurementPreparationPositionCustomCharacteristic
    {
        public string Name { get; set; }
        public ProcurementPreparationPositionCustomCharacteristicType? Type { get; set; }
        public OKEIItem Okei { get; set; }
        public List<ProcurementPreparationPositionCustomCharacteristicValue> Values { get; set; } =
            new List<ProcurementPreparationPositionCustomCharacteristicValue>();
        public CharacteristicInstruction? Instruction { get; set; }
    }
    
    public class ProcurementPreparationPositionCustomCharacteristicValue
    {
        public string PlainTextValue { get; set; }
        public decimal? ConcreteQuantitativeValue { get; set; }
        public decimal? FirstQuantitativeValue { get; set; }
        public ProcurementPreparationPositionCustomCharacteristicEqualitySign? FirstQuantitativeValueSign { get; set; }
        public decimal? SecondQuantitativeValue { get; set; }
        public ProcurementPreparationPositionCustomCharacteristicEqualitySign? SecondQuantitativeValueSign { get; set; }
    }

    /// <summary>
    /// Two groups are equal when they have the same runtime type and equal Id. The hash depends
    /// only on Id, so groups can be used as dictionary keys or de-duplicated by Id.
    /// </summary>
    public class OKEIItemGroup
    {
        public string Id { get; set; }
        public string Name { get; set; }

        protected bool Equals(OKEIItemGroup other)
        {
            return Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((OKEIItemGroup) obj);
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, which matches Equals treating two null Ids as equal.
            return (Id != null ? Id.GetHashCode() : 0) * 397;
        }
    }

    public class OKEIItem
    {
        public OKEIItemGroup Group { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string LocalName { get; set; }

        /// <summary>
        /// Same rewrite as KTRUItemOkei.FixedLocalName, but through fixName, so a null or blank
        /// LocalName yields an empty string.
        /// </summary>
        public string FixedLocalName => fixName(LocalName);

        /// <summary>
        /// Example: Name 'square metre' and LocalName 'm[2*]' give 'square metre
        /// [m&lt;sup&gt;2&lt;/sup&gt;]'. A blank LocalName still leaves the brackets, as in 'square
        /// metre []'.
        /// </summary>
        public string FixedFullName
        {
            get
            {
                var fixedFullName = fixName(Name);
                var fixedLocalName = fixName(LocalName);
                return fixedFullName + " [" + fixedLocalName + "]";
            }
        }

        /// <summary>
        /// Shared by both display properties. It uses the same replacement order as KTRUItemOkei,
        /// and that order matters for the same reason.
        /// </summary>
        private string fixName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }

            name = name.Replace(";^", "; ");
            name = name.Replace("10[2*]", "100");
            name = name.Replace("10[3*]", "1000");
            name = name.Replace("[", "<sup>");
            name = name.Replace("*]", "</sup>");

            return name;
        }
    }
    
    /// <summary>
    /// Flat summary of one linked calculation of any kind, with Type telling which kind it is.
    /// </summary>
    public class ProcurementPreparationLinkedCalculationModel
    {
        public CalculationType Type { get; set; }
        public string Id { get; set; }
        public decimal NmckTotal { get; set; }
        public string CalculationName { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Modified { get; set; }
    }
}

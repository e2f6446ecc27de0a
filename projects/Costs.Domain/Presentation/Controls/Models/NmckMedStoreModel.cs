/*
 * Plain data classes with no logic, holding one calculation as a tree: the store model wraps a
 * calculation, the calculation holds item and column lists, and each item holds propositions that
 * each carry one supply record. The list properties start as empty lists, so a new object can be
 * enumerated or appended to at once. Nothing here links a proposition to a column or checks any
 * value, so that is left to the code that fills or reads these objects.
 */
using Costs.CompatibilityOkpd2.Models;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Controls.Models
{
    public class NmckMedStoreModel
    {
        public NmckMedCalculation Calculation { get; set; }
    }

    public class NmckMedCalculation
    {
        public bool IsTransient { get; set; }
        public string Id { get; set; }
        public long? VersionNumber { get; set; }
        public AggregationFunc AggregationFunc { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Modified { get; set; }
        public decimal NmckTotal { get; set; }
        public string CalculationName { get; set; }
        /// <summary>
        /// Starts as an empty list, but the public setter can still replace it with null.
        /// </summary>
        public List<NmckMedItemDto> NmckMedItems { get; set; } = new List<NmckMedItemDto>();
        public List<NmckMedColumnDto> Columns { get; set; } = new List<NmckMedColumnDto>();
    }

    public class NmckMedColumnDto
    {
        /// <summary>
        /// Only the column's Id is nullable, so a column can carry a Number without having an Id.
        /// </summary>
        public string? Id { get; set; }
        public int Number { get; set; }
        /// <summary>
        /// Название поставщика.
        /// </summary>
        public string Name { get; set; }
    }

    public class NmckMedItemDto
    {
        public string Id { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
        public List<NmckMedPropositionDto> MedPropositions { get; set; } = new List<NmckMedPropositionDto>();
        public string Okpd { get; set; }
        /// <summary>
        /// Count is nullable, so an item can exist with no quantity entered, and readers must
        /// handle null.
        /// </summary>
        public decimal? Count { get; set; }
        public bool ManualInput { get; set; }
        public NmckMedOkeiItemDto Okei { get; set; }
        /// <summary>
        /// VatRate and RecommendedVat are separate nullable values of different types, and nothing
        /// here derives one from the other.
        /// </summary>
        public int? VatRate { get; set; }
        public decimal? RecommendedVat { get; set; }
    }

    public class NmckMedOkeiItemDto
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class NmckMedPropositionDto
    {
        public string Id { get; set; }
        /// <summary>
        /// The explicit default equals the int default, so a proposition that was never given a
        /// column reports 0.
        /// </summary>
        public int ColumnNumber { get; set; } = 0;
        /// <summary>
        /// Коммерческое предложение ПМ, ИМН.
        /// </summary>
        public NmckMedSupplyDto MedSupply { get; set; }
    }

    public class NmckMedSupplyDto
    {
        public int? VATRate { get; set; }
        /// <summary>
        /// PriceWithoutVAT, Price and VATRate are stored independently, and no property computes
        /// one from the others, so they can disagree.
        /// </summary>
        public decimal? PriceWithoutVAT { get; set; }
        public decimal? Quantity { get; set; }
        public string? CustomerRegion { get; set; }

        public string SupplyId { get; set; }
        public string Okpd { get; set; }
        public decimal? Price { get; set; }
        public string? SupplierName { get; set; }
        public string? OkeiName { get; set; }
        public string? OkeiCode { get; set; }
        public string? Region { get; set; }
        public string? RegionCode { get; set; }
        public string? Email { get; set; }
        public string? Phone { get; set; }
        public string? RegNumber { get; set; }

        /// <summary>
        /// Название поставщика.
        /// </summary>
        public string? Name { get; set; }
        public СпособЗакупки? ContractPlacing { get; set; }
        public decimal? IncreasePriceRatioCoeff { get; set; }
        public decimal? IncreasePricePeriodRatioCoeff { get; set; }

        /// <summary>
        /// A plain flag that no setter ties to the coefficient it names.
        /// </summary>
        public bool IsIncreasePricePeriodRatioCoeffEditable { get; set; }
        public DateTimeOffset? ContractDate { get; set; }
    }


}

/*
 * Holds one drug position of a drug price calculation. It carries the values shown in the report
 * view: order, reference price and its type. It holds collections of ceiling-price,
 * market-analysis and specification records, each with a flag saying whether that source is
 * excluded. It also stores VAT, wholesale addition, count, a date range and aggregation choices.
 * NmckDrugsCalculation.Items holds these positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Mirivex.Domain;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsItem
    {
        #region Поля имеющиеся во вьюшке отчета

        public int Order { get; set; }

        public decimal? ReferencePrice { get; set; }

        public ReferencePriceType ReferencePriceType { get; set; }
        #endregion Поля имеющиеся во вьюшке отчета

        #region навигация на доки с данными
        public ICollection<NMCKDrugsCeilingPrice> CeilingPrices { get; set; }

        public NMCKDrugsMaxCeilingPrice MaxCeilingPrice { get; set; }

        public bool CeilingPriceExcluded { get; set; }

        public ICollection<NMCKDrugsProposition> MarketAnalysis { get; set; }

        public bool MarketAnalysisExcluded { get; set; }

        public ICollection<NMCKDrugsSpecification> Specifications { get; set; }

        public bool WeightedPriceExcluded { get; set; }

        public ICollection<NMCKDrugsExcludedSpecification> ExcludedSpecifications { get; set; }
        #endregion навигация на доки с данными

        public DateTimeOffset? FromDate { get; set; }

        public DateTimeOffset? ToDate { get; set; }

        // Ставка НДС
        public decimal? ValueAddedTax { get; set; }

        // Торговая надбавка
        public decimal? WholesaleAddition { get; set; }

        public decimal? Count { get; set; }

        public NMCKDrugInfo DrugInfo { get; set; }

        /// <summary>
        /// Market analysis and ceiling prices each get their own aggregation function, set
        /// independently of each other.
        /// </summary>
        public AggregationFunc MarketAnalysisAggregationFunc { get; set; }

        public AggregationFunc CeilingPricesAggregationFunc { get; set; }

        public long? ProcurementPreparationPositionId { get; set; }

        public RecalculationVersion SingleDrugRecalculationVersion { get; set; }
    }
}

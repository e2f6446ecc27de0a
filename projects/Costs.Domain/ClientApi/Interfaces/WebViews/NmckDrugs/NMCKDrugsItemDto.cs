/*
 * Represents one drug line in an NMCK calculation together with every price source gathered for
 * it: ceiling prices, market offers and contract specifications, each with its own exclusion flag.
 * The chosen ReferencePrice and its ReferencePriceType are stored alongside them.
 */
using System;
using System.Collections.Generic;
using Costs.Presentation.Controls.Models;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsItemDto
    {
        public string Id { get; set; }

        public int Order { get; set; }

        public decimal? ReferencePrice { get; set; }
        
        public ReferencePriceType ReferencePriceType { get; set; }

        public NMCKDrugsMaxCeilingPriceDto MaxCeilingPrice { get; set; }

        public bool CeilingPriceExcluded { get; set; }

        public IList<NMCKDrugsPropositionDto> MarketAnalysis { get; set; }

        public bool MarketAnalysisExcluded { get; set; }

        /// <summary>
        /// Only CeilingPrices starts as an empty list. MarketAnalysis, Specifications and
        /// ExcludedSpecifications stay null until assigned, so readers must check them.
        /// </summary>
        public IList<NMCKDrugsCeilingPriceDto> CeilingPrices { get; set; } = new List<NMCKDrugsCeilingPriceDto>(0);

        public IList<NMCKDrugsSpecificationDto> Specifications { get; set; }

        public IList<NMCKDrugsSpecificationDto> ExcludedSpecifications { get; set; }

        public bool WeightedPriceExcluded { get; set; }
        
        public DateTimeOffset? FromDate { get; set; }
        
        public DateTimeOffset? ToDate { get; set; }
        
        public decimal? ValueAddedTax { get; set; }
        
        public decimal? WholesaleAddition { get; set; }
        
        public decimal? Count { get; set; }
        
        public NMCKDrugInfoDto DrugInfo { get; set; }
        
        /// <summary>
        /// Market offers and ceiling prices each have their own AggregationFunc, so each can be
        /// aggregated differently.
        /// </summary>
        public AggregationFunc MarketAnalysisAggregationFunc { get; set; }
        
        public AggregationFunc CeilingPricesAggregationFunc { get; set; }
    }
}

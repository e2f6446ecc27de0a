/*
 * Extension methods that turn a medical item's propositions into usable prices. CalcedPrice picks
 * and scales each supply's price. The two list methods keep only propositions whose computed price
 * is neither null nor zero, for the aggregation in NmckMedEeoCalculator.
 */
namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;

using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.Controls.Models;
using static System.Math;

public static class NMCKMedItemExtensions
{
    public static decimal[] NonZeroPrices(this NmckMedItemDto data)
    {
        if (data.MedPropositions == null) return new decimal[0];

        var val = data.MedPropositions.Select(x => x.MedSupply!.CalcedPrice()).Where(x => x != null && x != 0).Select(x => x!.Value);
        return val.ToArray();
    }

    public static List<PriceAndQuantity>? NonZeroPricesAndQuantities(this NmckMedItemDto data)
    {
        var prop = data.MedPropositions;
        if (prop == null) return null;
        var normalized = prop.Where(
            x =>
            {
                return x.MedSupply.CalcedPrice() != null && x.MedSupply.CalcedPrice() != 0;
            });
        if (normalized == null) return null;
        // Quantity falls back from the supply's own quantity to the item Count and then to 1, and
        // entries whose quantity ends up zero are dropped.
        return normalized.Select(x => new PriceAndQuantity
        {
            Price = x.MedSupply.CalcedPrice()!.Value,
            Quantity = x.MedSupply?.Quantity ?? data.Count ?? 1.0m
        }).Where(x => x.Quantity != 0).ToList();
    }

    public static decimal? CalcedPrice(this NmckMedSupplyDto dto)
    {
        // PriceWithoutVAT is used when it is set and non-zero; otherwise Price is used.
        var p = dto.PriceWithoutVAT != null && dto.PriceWithoutVAT != 0 ? dto.PriceWithoutVAT : dto.Price;
        if (p == null || p == null) return null;
        p = Round(p.Value, 2, MidpointRounding.AwayFromZero);
        var priceRatio = 1m;
        if (dto.IncreasePriceRatioCoeff != null && dto.IncreasePriceRatioCoeff != 0) priceRatio = dto.IncreasePriceRatioCoeff.Value;
        var periodRatio = 1m;
        if (dto.IncreasePricePeriodRatioCoeff != null && dto.IncreasePricePeriodRatioCoeff != 0) periodRatio = dto.IncreasePricePeriodRatioCoeff.Value;
        // Zero or missing coefficients count as 1. For example, a price of 100.005 first rounds to
        // 100.01; with ratios 1.1 and 1.05 that gives 115.51155, which rounds to 115.51.
        var result = Round(priceRatio * periodRatio * p.Value, 2, MidpointRounding.AwayFromZero);
        return result;
    }
}

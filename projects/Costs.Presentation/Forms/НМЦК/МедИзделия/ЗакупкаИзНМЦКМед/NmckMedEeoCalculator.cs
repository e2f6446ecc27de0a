/*
 * Aggregates an item's non-zero proposition prices by minimum, plain average or quantity-weighted
 * mean, then applies VAT and the item count to get a per-item total. These totals are summed over
 * a list of items, and an overflow in the per-item step yields decimal.MaxValue. It also computes
 * a sample standard deviation and a coefficient of variation for a price list, and checks that
 * coefficient against a 33 percent limit. Amounts are rounded to two decimals with midpoints away
 * from zero, except the coefficient, which uses the default rounding.
 */
namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;

using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.Controls.Models;
using static System.Math;

public static class NmckMedEeoCalculator
{
    /// <summary>
    /// Upper limit, in percent, for the coefficient of variation that IsVariationFactorValid
    /// accepts.
    /// </summary>
    private const int MAX_VARIATION_FACTOR = 33;

    public static decimal? AggregatedPrice(NmckMedItemDto item, AggregationFunc aggFunc)
    {
        // Any AggregationFunc value other than Min, Avg or Mean throws.
        return aggFunc switch
        {
            AggregationFunc.Min => Min(item.NonZeroPrices().ToList()),
            AggregationFunc.Avg => Avg(item.NonZeroPrices().ToList()),
            AggregationFunc.Mean => Mean(item.NonZeroPricesAndQuantities()),
            _ => throw new Exception("Aggregation func not supported"),
        };
    }

    private static decimal? Avg(List<decimal> prices)
    {
        if (!prices.Any()) return null;

        prices = prices.Select(x => Round(x, 2, MidpointRounding.AwayFromZero)).ToList();
        return Round(prices.Average(), 2, MidpointRounding.AwayFromZero);
    }

    public static decimal? Mean(List<PriceAndQuantity> prices)
    {
        if (!prices.Any()) return null;

        var val = prices.Sum(x => x.Price * x.Quantity);
        var count = prices.Sum(x => x.Quantity);
        if (count == 0) return null;
        // Weighted by quantity: prices 10 (qty 2) and 20 (qty 1) give 40 / 3 = 13.33.
        return Round(val / count, 2, MidpointRounding.AwayFromZero);
    }

    public static decimal? Min(List<decimal> prices)
    {
        if (!prices.Any()) return null;
        return Round(prices.Min(), 2, MidpointRounding.AwayFromZero);
    }

    public static decimal? NMCK(NmckMedItemDto nmckItem, AggregationFunc aggFunc, int vatRate)
    {
        try
        {
            var aggVal = AggregatedPrice(nmckItem, aggFunc);
            // vatRate is a percent, so 20 becomes a factor of 1.2. A null aggregate or a null
            // Count becomes 0 through the roundings below, so the result is 0 rather than null.
            var vatCoeff = 1 + vatRate / 100m;
            var v = aggVal * vatCoeff;
            v = Round(v ?? 0, 2, MidpointRounding.AwayFromZero);
            var count = nmckItem.Count;
            var calcPrice = v * count;
            // For example, an aggregate of 99.99 at 20% gives 119.988, which rounds to 119.99;
            // times a Count of 3 that gives 359.97.
            return Round(calcPrice ?? 0, 2, MidpointRounding.AwayFromZero);
        }
        catch (OverflowException)
        {
            return decimal.MaxValue;
        }
    }

    public static decimal? StandardDeviation(List<decimal> prices)
    {
        var mean = Avg(prices);
        if (mean == null) return null;
        if (prices.Count == 1)
            return 0;

        // Sample deviation with n − 1 in the divisor, measured against the rounded average; a
        // single price gives 0.
        return Sqrt(prices.Sum(x => (x - mean.Value) * (x - mean.Value)) / (prices.Count - 1));
    }

    public static decimal? VariationFactor(List<decimal> prices)
    {
        var mean = Avg(prices);
        if (mean == null || mean == 0) return null;
        var std = StandardDeviation(prices);
        if (std == null) return null;
        // Coefficient of variation in percent: prices 90 and 110 give a mean of 100 and a
        // deviation of sqrt(200) ≈ 14.14, so the result is 14.14.
        return Round(std.Value / mean.Value * 100, 2);
    }

    public static bool IsVariationFactorValid(List<decimal> prices)
    {
        var mean = Avg(prices);
        // An empty list, a zero average or a missing deviation all count as valid.
        if (mean == null || mean == 0) return true;
        var std = StandardDeviation(prices);
        if (std == null) return true;
        return Round(std.Value / mean.Value * 100, 2) <= MAX_VARIATION_FACTOR;
    }

    private static decimal Sqrt(decimal value)
    {
        // Starts from the double square root and refines it with two Newton steps in decimal; a
        // zero estimate returns 0 so that nothing is divided by it.
        var x = (decimal)Math.Sqrt((double)value);
        if (x == 0) return 0;
        x = (x + value / x) / 2;
        if (x == 0) return 0;
        return (x + value / x) / 2;
    }

    public static decimal CalculateNMCKSum(
        List<NmckMedItemDto> nmckItems,
        AggregationFunc aggFunc)
    {
        var sum = 0m;
        // Items for which CalculateNMCK returns null add nothing to the sum.
        foreach (NmckMedItemDto dto in nmckItems)
        {
            decimal? nmck = CalculateNMCK(dto, aggFunc);
            if (nmck != null) sum += nmck.Value;
        }
        return sum;
    }

    public static decimal? CalculateNMCK(NmckMedItemDto nmckItem, AggregationFunc aggFunc)
    {
        // Items with no propositions or no Count give null, and a missing VatRate is treated as 0
        // percent.
        if (nmckItem.MedPropositions == null) return null;
        if (nmckItem.Count == null) return null;

        var nmck = NMCK(nmckItem, aggFunc, nmckItem.VatRate ?? 0);
        return nmck;
    }
}

public class PriceAndQuantity
{
    public decimal Price { get; set; }

    public decimal Quantity { get; set; }
}

/*
 * Rounds decimals so that midpoints go away from zero; null stays null.
 */
using System;

namespace Mirivex.Clr.Standard_1_2
{
    public static class DecimalExtensions
    {
        public static decimal? RoundAwayFromZero(this decimal? value, int decimals)
        {
            if (!value.HasValue)
                return null;

            return RoundAwayFromZero(value.Value, decimals);
        }

        public static decimal RoundAwayFromZero(this decimal value, int decimals)
        {
            // At 0 decimals, 2.5 gives 3 and -2.5 gives -3, where default to-even rounding gives 2
            // and -2.
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}

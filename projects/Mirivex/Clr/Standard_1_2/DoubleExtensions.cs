/*
 * Converts a nullable double to decimal and keeps null; NaN or infinity throws OverflowException.
 */
using System;

namespace Mirivex.Clr.Standard_1_2
{
    public static class DoubleExtensions
    {
        public static decimal? ToNullableDecimal(this double? value)
        {
            if (value == null)
                return null;

            return Convert.ToDecimal(value); 
        }

    }
}

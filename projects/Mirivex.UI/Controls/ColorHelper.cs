/*
 * Static color arithmetic. MakeDarker and Offset shift channels and clamp each one to 0..255
 * through Cut255. CreateFromHSV converts hue, saturation and value to an opaque RGB color, and
 * GetRandomPalette uses it to build evenly spaced hues.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Mirivex.Controls
{
    public static class ColorHelper
    {
        public static Color MakeDarker(Color color, int darkShift)
        {
            // Alpha is kept, and each RGB channel is lowered and clamped at 0. For example,
            // (200,30,100) with a shift of 50 gives (150,0,50). A negative shift lightens the
            // color, capped at 255.
            var res1 = Cut255(color.R - darkShift);
            var res2 = Cut255(color.G - darkShift);
            var res3 = Cut255(color.B - darkShift);
            return Color.FromArgb(color.A, res1, res2, res3);
        }

        /// <summary>
        /// Each channel, alpha included, is shifted by its offset and clamped to 0..255.
        /// </summary>
        public static Color Offset(this Color color, int alpha = 0, int red = 0, int green = 0, int blue = 0)
        {
            return Color.FromArgb(Cut255(color.A + alpha), Cut255(color.R + red), Cut255(color.G + green), Cut255(color.B + blue));
        }

        private static int Cut(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }

        private static int Cut100(int value)
        {
            return Cut(value, 0, 100);
        }

        private static int Cut255(int value)
        {
            return Cut(value, 0, 255);
        }

        /// <summary>
        /// Takes hue in degrees, with saturation and value in 0..1, because value is scaled by 255
        /// before being passed to Color.FromArgb, which accepts only 0..255.
        /// </summary>
        public static Color CreateFromHSV(double hue, double saturation, double value)
        {
            // hi is the 60-degree sector and f the fraction within it. For hue 90 with s=1 and
            // v=1, hi is 1 and f is 0.5; q rounds 127.5 to 128, so the result is (128,255,0).
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            var f = hue / 60 - Math.Floor(hue / 60);

            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - (f * saturation)));
            int t = Convert.ToInt32(value * (1 - ((1 - f) * saturation)));

            switch (hi)
            {
                case 0:
                    return Color.FromArgb(255, v, t, p);
                case 1:
                    return Color.FromArgb(255, q, v, p);
                case 2:
                    return Color.FromArgb(255, p, v, t);
                case 3:
                    return Color.FromArgb(255, p, q, v);
                case 4:
                    return Color.FromArgb(255, t, p, v);
                default:
                    return Color.FromArgb(255, v, p, q);
            }
        }

        public static IList<Color> GetRandomPalette(int colorsCount, double fixedSaturation, double fixedValue, double firstHue = 0)
        {
            // Integer division: 7 colors give a step of 51 and hues 0, 51 … 306, while a count of
            // 0 throws DivideByZeroException. The output is fixed for given inputs.
            var step = 360 / colorsCount;
            return Enumerable.Range(0, colorsCount)
                .Select(i => CreateFromHSV((firstHue + i*step)%360, fixedSaturation, fixedValue))
                .ToList();
        }
    }
}

/*
 * Component-wise Point addition and subtraction; DropSpot.MouseDown uses Subtract to compute the
 * grab offset.
 */
using System.Drawing;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal static class Extensions
    {
        public static Point Add(this Point a, Point b)
        {
            return new Point(a.X + b.X, a.Y + b.Y);
        }

        public static Point Subtract(this Point a, Point b)
        {
            return new Point(a.X - b.X, a.Y - b.Y);
        }
    }
}

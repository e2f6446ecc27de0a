/*
 * Mutable struct of three int spacings: Top, Left and BetweenItems.
 */
namespace Costs.Tools
{
    public struct Margins
    {
        public int Top;
        public int Left;
        public int BetweenItems;
    }
}
